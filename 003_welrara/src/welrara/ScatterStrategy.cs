/*
 * Gives every line the same Winning: BELL, typed StrategyType.Left, with no symbols or positions
 * added.
 */
namespace welrara
{
    public class ScatterStrategy : Strategy
    {
        public const StrategyType strategyType = StrategyType.Left;

        public ScatterStrategy()
        {
        }

        public Winning Run(Line line, Matrix matrix)
        {
            return new Winning(line.id, DTCSymbols.BELL, StrategyType.Left);
        }
    }
}
