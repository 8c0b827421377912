/*
 * Maps a symbol to odds by finding its PayGroup and then asking that group for an occurrence
 * count.
 */
namespace welrara
{
    public class PayTable
    {
        private System.Collections.Generic.List<PayGroup> payGroups;

        public PayTable(params PayGroup[] payGroups)
        {
            this.payGroups = new System.Collections.Generic.List<PayGroup>(payGroups);
        }

        public void AddPayGroup(PayGroup payGroup)
        {
            payGroups.Add(payGroup);
        }

        /// <summary>
        /// Throws through GetPayGroupFor when no group holds the symbol. Otherwise it returns that
        /// group's odds, or 0.
        /// </summary>
        public int GetOdds(Symbol symbol, int occurrence)
        {
            PayGroup payGroup = GetPayGroupFor(symbol);
            return payGroup.GetOdds(occurrence);
        }

        /// <summary>
        /// Groups are checked in list order and the first match wins, so if a symbol were in two
        /// groups the earlier group would decide.
        /// </summary>
        private PayGroup GetPayGroupFor(Symbol symbol)
        {
            foreach (PayGroup payGroup in payGroups)
            {
                if (payGroup.ContainsSymbol(symbol))
                {
                    return payGroup;
                }
            }
            throw new System.ArgumentException("There exists no PayGroup for " + symbol);
        }
    }
}
