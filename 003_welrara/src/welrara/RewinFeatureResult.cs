/*
 * A single rewin feature result: a round number and a win amount, with the amount reported as the
 * total win.
 */
namespace welrara
{

    public class RewinFeatureResult : GameResult{
        public int winAmount;
        public int round;

        public RewinFeatureResult(int round,int winAmount) : base("RewinFeatureResult")
        {
            this.winAmount = winAmount;
            this.round = round;
        }

        public override int GetTotalWin()
        {
            return winAmount;
        }

        /// <summary>
        /// Any amount above 0 gives GREEN and anything else gives RED, e.g. round 2 with amount 0
        /// yields "[RED,2]".
        /// </summary>
        public override string GetHistoryString()
        {
            string color = string.Empty;
            if (winAmount > 0)
            {
                color = "GREEN";
            }
            else
            {
                color = "RED";
            }
            return "[" + color + "," + round + "]";
        }

    }
}
