/*
 * Snapshot of one black/red risk round: the round number, the current and next stake and win sums,
 * the cards drawn so far and the round's state. It can only be built through CreateResult.
 * GetTotalWin reports winSum, and the history text shows just the most recent card.
 */
namespace welrara
{
    public class BlackRedResult : GameResult
    {
        public int blackRedRound;
        public int winSum;
        public int nextStake;
        public int nextWinSum;
        public System.Collections.Generic.List<Card> cards;
        public BlackRedState blackRedState;

        /// <summary>
        /// Private, so every instance comes from CreateResult with all fields assigned.
        /// </summary>
        private BlackRedResult() : base("BlackRedResult")
        {

        }

        public static BlackRedResult CreateResult(int round, int winSum, int nextStake, int nextWinSum, System.Collections.Generic.List<Card> cards, BlackRedState state)
        {
            BlackRedResult result = new BlackRedResult();
            result.blackRedRound = round;
            result.winSum = winSum;
            result.nextStake = nextStake;
            result.nextWinSum = nextWinSum;
            result.cards = cards;
            result.blackRedState = state;
            return result;
        }

        public override int GetTotalWin()
        {
            return winSum;
        }

        public override string ToString()
        {
            return string.Format("[BlackRedResult: blackRedRound={0}, winSum={1}, cardAmount={2}, state={3}]", blackRedRound, winSum, cards.Count, blackRedState);
        }

        /// <summary>
        /// Takes the last element of cards; an empty list gives "[null]", and one card gives that
        /// card's text in brackets.
        /// </summary>
        public override string GetHistoryString()
        {
            string cardString = cards.Count > 0 ? cards[cards.Count - 1].ToString() : "null";
            return "[" + cardString + "]";
        }

        public enum BlackRedState
        {

            INITIAL, NORMAL, DIVIDE, LOSS, PEAK
        }
    }
}
