namespace welrara
{
    public class DTCSlotModel : SlotModel
    {
        /// <summary>
        /// Passes matrixWidth 3 and matrixHeight 4 to SlotModel. That constructor then runs
        /// BuildReels, BuildLines, BuildEvaluator and BuildPayTable in that order.
        /// </summary>
        public DTCSlotModel() : base(3,4)
        {
        }

        protected override System.Collections.Generic.List<Reel> BuildReels()
        {
            System.Collections.Generic.List<Reel> reels = new System.Collections.Generic.List<Reel>();

            // Reel indices 0, 1 and 2 match the x coordinates used by the lines. The strips hold
            // 48, 48 and 56 symbols, with MERKURSUN appearing once, twice and three times
            // respectively.
            Reel one = new Reel(0);
            one.SetSymbols(new Symbol[] { DTCSymbols.MERKURSUN, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.SEVEN, DTCSymbols.LEMON, DTCSymbols.LEMON, DTCSymbols.LEMON, DTCSymbols.LEMON, DTCSymbols.RHOMB, DTCSymbols.RHOMB, DTCSymbols.PLUM, DTCSymbols.PLUM, DTCSymbols.PLUM, DTCSymbols.PLUM, DTCSymbols.RHOMB, DTCSymbols.SEVEN, DTCSymbols.RHOMB, DTCSymbols.ORANGE, DTCSymbols.ORANGE, DTCSymbols.ORANGE, DTCSymbols.ORANGE, DTCSymbols.BELL, DTCSymbols.BELL, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.SEVEN, DTCSymbols.LEMON, DTCSymbols.LEMON, DTCSymbols.LEMON, DTCSymbols.LEMON, DTCSymbols.RHOMB, DTCSymbols.RHOMB, DTCSymbols.PLUM, DTCSymbols.PLUM, DTCSymbols.PLUM, DTCSymbols.PLUM, DTCSymbols.RHOMB, DTCSymbols.BELL, DTCSymbols.RHOMB, DTCSymbols.ORANGE, DTCSymbols.ORANGE, DTCSymbols.ORANGE, DTCSymbols.ORANGE, DTCSymbols.BELL });

            Reel two = new Reel(1);
            two.SetSymbols(new Symbol[] { DTCSymbols.SEVEN, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.LEMON, DTCSymbols.MERKURSUN, DTCSymbols.LEMON, DTCSymbols.LEMON, DTCSymbols.LEMON, DTCSymbols.RHOMB, DTCSymbols.RHOMB, DTCSymbols.PLUM, DTCSymbols.PLUM, DTCSymbols.PLUM, DTCSymbols.PLUM, DTCSymbols.RHOMB, DTCSymbols.SEVEN, DTCSymbols.RHOMB, DTCSymbols.ORANGE, DTCSymbols.ORANGE, DTCSymbols.ORANGE, DTCSymbols.ORANGE, DTCSymbols.BELL, DTCSymbols.CHERRY, DTCSymbols.BELL, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.LEMON, DTCSymbols.MERKURSUN, DTCSymbols.LEMON, DTCSymbols.LEMON, DTCSymbols.LEMON, DTCSymbols.RHOMB, DTCSymbols.PLUM, DTCSymbols.RHOMB, DTCSymbols.PLUM, DTCSymbols.PLUM, DTCSymbols.PLUM, DTCSymbols.SEVEN, DTCSymbols.RHOMB, DTCSymbols.ORANGE, DTCSymbols.RHOMB, DTCSymbols.ORANGE, DTCSymbols.ORANGE, DTCSymbols.ORANGE, DTCSymbols.BELL, DTCSymbols.CHERRY });

            Reel three = new Reel(2);
            three.SetSymbols(new Symbol[] { DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.SEVEN, DTCSymbols.CHERRY, DTCSymbols.LEMON, DTCSymbols.LEMON, DTCSymbols.LEMON, DTCSymbols.LEMON, DTCSymbols.RHOMB, DTCSymbols.LEMON, DTCSymbols.RHOMB, DTCSymbols.PLUM, DTCSymbols.MERKURSUN, DTCSymbols.PLUM, DTCSymbols.PLUM, DTCSymbols.PLUM, DTCSymbols.PLUM, DTCSymbols.RHOMB, DTCSymbols.ORANGE, DTCSymbols.ORANGE, DTCSymbols.ORANGE, DTCSymbols.ORANGE, DTCSymbols.SEVEN, DTCSymbols.BELL, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.SEVEN, DTCSymbols.LEMON, DTCSymbols.LEMON, DTCSymbols.LEMON, DTCSymbols.LEMON, DTCSymbols.RHOMB, DTCSymbols.MERKURSUN, DTCSymbols.RHOMB, DTCSymbols.PLUM, DTCSymbols.PLUM, DTCSymbols.PLUM, DTCSymbols.RHOMB, DTCSymbols.SEVEN, DTCSymbols.RHOMB, DTCSymbols.ORANGE, DTCSymbols.ORANGE, DTCSymbols.ORANGE, DTCSymbols.ORANGE, DTCSymbols.BELL, DTCSymbols.RHOMB, DTCSymbols.LEMON, DTCSymbols.RHOMB, DTCSymbols.PLUM, DTCSymbols.MERKURSUN, DTCSymbols.PLUM, DTCSymbols.BELL });

            reels.Add(one);
            reels.Add(two);
            reels.Add(three);
            return reels;
        }

        protected override System.Collections.Generic.List<Line> BuildLines()
        {
            // This set uses only rows 0–2 of each reel, with ids 1–5, matching the ids bound in
            // BuildEvaluator.
            return LinesFactory.createLineSet(LinesFactory.LineSetType.Common3Reels5LinesWithoutScatter);
        }

        protected override Evaluator BuildEvaluator()
        {
            // Runs inside the base constructor after reels and lines are set but before
            // BuildPayTable, so the model handed to Evaluator has payTable still null at this
            // point.
            Evaluator evaluator = new Evaluator(this);
            // A single strategy instance is shared by all five line ids.
            Strategy left = new LeftStrategy();
            evaluator.BindStrategiesToLineId(1, left);
            evaluator.BindStrategiesToLineId(2, left);
            evaluator.BindStrategiesToLineId(3, left);
            evaluator.BindStrategiesToLineId(4, left);
            evaluator.BindStrategiesToLineId(5, left);
            return evaluator;

        }

        protected override PayTable BuildPayTable()
        {
            // Every group only defines odds for an occurrence of 3; PayGroup.GetOdds returns 0 for
            // any other count.
            PayGroup rhomb = new PayGroup(DTCSymbols.RHOMB);
            rhomb.AddOdds(3, 5);

            // LEMON, CHERRY, ORANGE and PLUM share one group, so a table lookup for any of them
            // returns this group and its odds of 40.
            PayGroup cherry = new PayGroup(DTCSymbols.LEMON, DTCSymbols.CHERRY, DTCSymbols.ORANGE, DTCSymbols.PLUM);
            cherry.AddOdds(3, 40);

            PayGroup bell = new PayGroup(DTCSymbols.BELL);
            bell.AddOdds(3, 60);

            PayGroup seven = new PayGroup(DTCSymbols.SEVEN);
            seven.AddOdds(3, 200);

            PayGroup scatter = new PayGroup(DTCSymbols.MERKURSUN);
            scatter.AddOdds(3, 750);

            // PayTable returns the first group containing a symbol, so order only matters if
            // groups overlap. Here they do not.
            return new PayTable(rhomb, bell, cherry, seven, scatter);
        }

        public override int GetNumberOfBettableLines()
        {
            // Matches the five line ids created by BuildLines.
            return 5;
        }
    }
}
