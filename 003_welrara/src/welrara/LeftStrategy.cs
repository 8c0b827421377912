/*
 * Collects the run of symbols on a line, starting from the first position, and returns it as a
 * Winning marked StrategyType.Scatter.
 */
using System.Collections.Generic;

namespace welrara
{
    public class LeftStrategy : Strategy
    {
        public const StrategyType strategyType = StrategyType.Scatter;

        public LeftStrategy()
        {
        }

        public Winning Run(Line line, Matrix matrix)
        {
            List<Point2D> linePositions = line.linePositions;
            Symbol symbol = matrix.GetSymbolAt(linePositions[0]);

            Winning winning = new Winning(line.id, symbol, StrategyType.Scatter);
            winning.AddSymbolWithPoint(symbol, linePositions[0]);

            for (int i = 1; i < line.linePositions.Count; i++)
            {
                Symbol nextSymbol = matrix.GetSymbolAt(linePositions[i]);

                // Each symbol is matched against the first symbol, not the one before it. On a
                // line reading A A B A, the loop stops at B and collects two symbols.
                if (nextSymbol.Matches(symbol))
                {
                    winning.AddSymbolWithPoint(nextSymbol, linePositions[i]);
                }
                else
                {
                    break;
                }
            }

            return winning;
        }
    }
}
