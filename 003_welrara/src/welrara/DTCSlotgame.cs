/*
 * Sets up one slot game on the shared Slotgame base: its model, credit meter, per-line stake and
 * fixed test reels. After each spin, HasTriggeredBonusgame checks the result and prepares the
 * single rewinFeature instance with it. GetBonusGame then returns that same instance, so the check
 * has to run before the feature is fetched. Any test mode without its own reel set is reset to
 * NORMAL and handed to the base class.
 */
using System;

namespace welrara
{
    public class DTCSlotgame : Slotgame
    {
        /// <summary>
        /// One instance is reused for every spin; each trigger initializes it again with that
        /// spin's result.
        /// </summary>
        public RewinFeature rewinFeature = new RewinFeature();

        public DTCSlotgame() : base() { }

        override protected SlotModel BuildModel()
        {
            return new DTCSlotModel();
        }

        /// <summary>
        /// Integer division, so any remainder is dropped: a stake of 50 over 10 bettable lines
        /// gives 5, and a stake of 5 gives 0. If the model reports zero lines, this throws
        /// DivideByZeroException.
        /// </summary>
        override protected int CalculatePayTableDependantStakeValue()
        {
            return Slotgame.creditMeter.Stake / Slotgame.model.GetNumberOfBettableLines();
        }

        override protected CreditMeter InstanciateCreditMeter()
        {
            // The values the credit meter can offer as stakes, including a zero stake.
            int[] stakeSteps = { 0, 5, 10, 20, 50, 100, 200 };

            CreditMeter creditMeter = CreditMeter.getInstance(stakeSteps, unlimitedMoney, initialCredits);

            return creditMeter;
        }

        protected internal override bool HasTriggeredBonusgame(SlotResult result)
        {
            bool hasTriggeredBonusGame = false;

            // The trigger needs exactly five winnings; zero, four or six always return false.
            if (result.winnings.Count == 5)
            {
                Symbol firstSymbol = result.winnings[0].winningSubject;

                hasTriggeredBonusGame = true;

                // Every winning is compared with the first one, and one mismatch clears the flag.
                // For example, five CHERRY winnings trigger the bonus, but four CHERRY and one
                // PLUM do not.
                for (int i = 1; i < result.winnings.Count; i++)
                {
                    if (!result.winnings[i].winningSubject.Equals(firstSymbol))
                    {
                        hasTriggeredBonusGame = false;
                    }
                }
            }

            if (hasTriggeredBonusGame)
            {
                // This must happen before GetBonusGame is called so the feature holds the result
                // that triggered it.
                this.rewinFeature.Initialize(result);
            }

            return hasTriggeredBonusGame;
        }

        protected internal override BonusGame GetBonusGame()
        {
            return this.rewinFeature;
        }

        override protected Matrix GenerateWintestMatrix()
        {
            Matrix matrix = new Matrix(model.matrixWidth, model.matrixHeight);

            // The reels have different lengths (7, 10 and 13 symbols), so each SetReelSymbolsAt
            // call fills one reel.
            if (mode == Slotgame.Mode.WINTEST_FEATURE || mode == Slotgame.Mode.WINTEST_FREEGAMES)
            {
                matrix.SetReelSymbolsAt(0, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY);
                matrix.SetReelSymbolsAt(1, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY);
                matrix.SetReelSymbolsAt(2, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY);
            }
            else if (mode == Slotgame.Mode.WINTEST_WIN)
            {
                // The first three positions repeat CHERRY, MERKURSUN, PLUM on all three reels, and
                // reel 2 differs from the others at position 3 with ORANGE.
                matrix.SetReelSymbolsAt(0, DTCSymbols.CHERRY, DTCSymbols.MERKURSUN, DTCSymbols.PLUM, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY);
                matrix.SetReelSymbolsAt(1, DTCSymbols.CHERRY, DTCSymbols.MERKURSUN, DTCSymbols.PLUM, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY);
                matrix.SetReelSymbolsAt(2, DTCSymbols.CHERRY, DTCSymbols.MERKURSUN, DTCSymbols.PLUM, DTCSymbols.ORANGE, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY);
            }
            else if (mode == Slotgame.Mode.WINTEST_LOSS)
            {
                matrix.SetReelSymbolsAt(0, DTCSymbols.CHERRY, DTCSymbols.PLUM, DTCSymbols.PLUM, DTCSymbols.LEMON, DTCSymbols.LEMON, DTCSymbols.CHERRY, DTCSymbols.CHERRY);
                matrix.SetReelSymbolsAt(1, DTCSymbols.LEMON, DTCSymbols.PLUM, DTCSymbols.PLUM, DTCSymbols.LEMON, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.LEMON, DTCSymbols.LEMON);
                matrix.SetReelSymbolsAt(2, DTCSymbols.ORANGE, DTCSymbols.ORANGE, DTCSymbols.ORANGE, DTCSymbols.ORANGE, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.CHERRY, DTCSymbols.ORANGE, DTCSymbols.ORANGE, DTCSymbols.ORANGE, DTCSymbols.ORANGE, DTCSymbols.ORANGE);
            }
            else
            {
                // Resetting the mode means later calls use normal behaviour until a test mode is
                // set again.
                mode = Slotgame.Mode.NORMAL;
                return base.GenerateWintestMatrix();
            }

            return matrix;
        }
    }
}
