using System.Collections.Generic;

namespace welrara
{
	/// <summary>
	/// Black/red gamble on a pending win: a right colour doubles the win (capped at PEAK), a wrong
	/// one loses it. The hand shows the last HAND_CARDS cards; a card that leaves it goes back to
	/// the deck's discard pile, so the deck never runs out.
	/// </summary>
	public class BlackRedRiskGame
	{
		public const int PEAK = 14000;
		public const int HAND_CARDS = 4;
		public const int MIN_DIVIDE_WIN = 2;

		private BlackRedCardDeck deck = BlackRedCardDeck.Build52CardDeck ();
		private Hand hand;
		private BlackRedResult currentResult;

		public BlackRedRiskGame (Slotgame game)
		{
		}

		public BlackRedResult CurrentResult {
			get { return currentResult; }
		}

		public BlackRedResult Start (int win)
		{
			if (hand != null) {
				deck.Discard (hand.Cards.ToArray ());
			}
			hand = deck.GenerateHand (HAND_CARDS);
			return SetResult (0, win, new List<Card> (hand.Cards), BlackRedResult.BlackRedState.INITIAL);
		}

		/// <summary>
		/// Draws one card; its colour is chosen 50/50 by Slotgame.rng.
		/// </summary>
		public BlackRedResult Risk (Card.CColor color)
		{
			int round = currentResult.blackRedRound + 1;
			Card card = deck.Draw (Slotgame.rng.Next (2) == 0 ? Card.CColor.RED : Card.CColor.BLACK);
			if (card.Color != color) {
				List<Card> cards = new List<Card> (hand.Cards);
				cards.Add (card);
				deck.Discard (card);
				return SetResult (round, 0, cards, BlackRedResult.BlackRedState.LOSS);
			}
			deck.Discard (hand.AddTailAndRemoveHead (card));
			int win = System.Math.Min (2 * currentResult.winSum, PEAK);
			return SetResult (round, win, new List<Card> (hand.Cards), win == PEAK ? BlackRedResult.BlackRedState.PEAK : BlackRedResult.BlackRedState.NORMAL);
		}

		/// <summary>
		/// Keeps the larger half of the win at risk; the caller books the other half.
		/// </summary>
		public BlackRedResult Divide ()
		{
			int rest = currentResult.winSum - currentResult.winSum / 2;
			return SetResult (currentResult.blackRedRound, rest, new List<Card> (hand.Cards), BlackRedResult.BlackRedState.DIVIDE);
		}

		private BlackRedResult SetResult (int round, int win, List<Card> cards, BlackRedResult.BlackRedState state)
		{
			currentResult = BlackRedResult.CreateResult (round, win, win, System.Math.Min (2 * win, PEAK), cards, state);
			return currentResult;
		}
	}
}
