/*
 * A set of symbols that share one odds table, keyed by occurrence count.
 */
namespace welrara
{
    public class PayGroup
    {
        private System.Collections.Generic.List<Symbol> associatedSymbols;
        private System.Collections.Generic.Dictionary<int, int> oddsTable = new System.Collections.Generic.Dictionary<int, int>();

        public PayGroup(params Symbol[] symbols)
        {
            associatedSymbols = new System.Collections.Generic.List<Symbol>(symbols);
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if that occurrence already has odds.
        /// </summary>
        public void AddOdds(int occurrence, int odds)
        {
            oddsTable.Add(occurrence, odds);
        }

        /// <summary>
        /// Occurrence counts that were never configured pay 0; for example, GetOdds(2) on a group
        /// that only has odds for 3 returns 0.
        /// </summary>
        public int GetOdds(int occurrence)
        {
            if (oddsTable.ContainsKey(occurrence))
            {
                return oddsTable[occurrence];
            }
            else
            {
                return 0;
            }
        }

        public bool ContainsSymbol(Symbol symbol)
        {
            return associatedSymbols.Contains(symbol);
        }
    }
}
