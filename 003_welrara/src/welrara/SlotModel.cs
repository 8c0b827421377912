/*
 * Base for slot configurations. Subclasses supply reels, lines, evaluator, pay table and the
 * bettable line count. The constructor calls the four builders in the order reels, lines,
 * evaluator, pay table, before the subclass constructor body runs. A builder can rely on earlier
 * fields being set, but payTable is still null while BuildEvaluator runs.
 */
namespace welrara
{
    public abstract class SlotModel
    {
        public int matrixWidth;
        public int matrixHeight;
        public System.Collections.Generic.List<Reel> reels;
        public System.Collections.Generic.List<Line> lines;
        public Evaluator evaluator;
        public PayTable payTable;

        protected abstract System.Collections.Generic.List<Reel> BuildReels();
        protected abstract System.Collections.Generic.List<Line> BuildLines();
        protected abstract Evaluator BuildEvaluator();
        protected abstract PayTable BuildPayTable();
        public abstract int GetNumberOfBettableLines();

        public SlotModel(int matrixWidth, int matrixHeight)
        {
            this.matrixHeight = matrixHeight;
            this.matrixWidth = matrixWidth;
            reels = BuildReels();
            lines = BuildLines();
            evaluator = BuildEvaluator();
            payTable = BuildPayTable();
        }
    }
}
