/*
 * Turns a matrix into a list of paying winnings by running, for each line of the model, the
 * strategies bound to that line id. BindStrategiesToLineId must be called for every line before
 * generateWinnings; a missing id throws KeyNotFoundException.
 */
using System;
using System.Collections.Generic;

namespace welrara
{
    public class Evaluator
    {
        private SlotModel model;
        private Dictionary<int, Strategy[]> lineIdStrategiesRelations = new Dictionary<int, Strategy[]>();

        public Evaluator(SlotModel model)
        {
            this.model = model;
        }

        public void BindStrategiesToLineId(int lineId, params Strategy[] strategies)
        {
            // Dictionary.Add throws if the same line id is bound twice.
            this.lineIdStrategiesRelations.Add(lineId, strategies);
        }

        public List<Winning> generateWinnings(Matrix matrix, int stakeValue)
        {
            List<Winning> currentWinnings = new List<Winning>();

            foreach (Line line in this.model.lines)
            {
                Strategy[] strategies = this.lineIdStrategiesRelations[line.id];

                foreach (Strategy strategy in strategies)
                {
                    Winning winner = strategy.Run(line, matrix);
                    // The pay-table odds are multiplied by the stake value: odds of 10 at a stake
                    // value of 5 give a winAmount of 50.
                    winner.winAmount = this.GetWinningAmount(winner) * stakeValue;

                    if (winner.IsGainWin())
                    {
                        currentWinnings.Add(winner);
                    }
                }
            }

            return currentWinnings;
        }

        public int GetWinningAmount(Winning winning)
        {
            // Looks up the odds by the first symbol and the number of symbols collected.
            return this.model.payTable.GetOdds(winning.symbols[0], winning.symbols.Count);
        }
    }
}
