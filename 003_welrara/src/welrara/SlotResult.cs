/*
 * A spin result: the matrix shown plus the winnings found on it. The winnings list stays null
 * until the first AddWinning call, so the total, the text and the history all treat null as no
 * winnings.
 */
namespace welrara
{
    public class SlotResult : GameResult
    {

        public Matrix matrix;
        public System.Collections.Generic.List<Winning> winnings;

        public SlotResult(Matrix matrix) : base("SlotResult")
        {
            this.matrix = matrix;
        }

        /// <summary>
        /// Creates the list lazily on the first win; duplicates are kept.
        /// </summary>
        public void AddWinning(Winning winning)
        {
            if (winnings == null)
            {
                winnings = new System.Collections.Generic.List<Winning>();
            }

            winnings.Add(winning);
        }

        /// <summary>
        /// Sums winAmount over all winnings; this is 0 when none were added.
        /// </summary>
        public override int GetTotalWin()
        {
            int dummy = 0;
            if (winnings != null)
            {
                foreach (Winning winning in winnings)
                {
                    dummy += winning.winAmount;
                }
            }
            return dummy;
        }

        public override string ToString()
        {
            return string.Format("[Result: matrix={0}, winnings={1}]", matrix, WinningsToString());
        }

        /// <summary>
        /// With no winnings this gives "[ ]".
        /// </summary>
        private string WinningsToString()
        {
            string dummy = "[ ";
            if (winnings != null)
            {
                foreach (Winning w in winnings)
                {
                    dummy += w.ToString() + " ";
                }
            }
            dummy += "]";
            return dummy;
        }

        public override string GetHistoryString()
        {
            string history = string.Empty;
            if (winnings == null)
            {
                return history;
            }
            for (int i = 0; i < winnings.Count; i++)
            {
                history += "[" + winnings[i].lineId + "," + winnings[i].winningSubject + "," + winnings[i].symbols.Count + "]";
                if (i < winnings.Count - 1)
                {
                    history += ",";
                }
            }
            return history;
        }
    }
}
