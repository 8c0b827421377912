/*
 * Models playing cards, a single-stack deck and a hand. Card derives its colour from its suit and
 * compares by suit and rank, which the deck's List.Remove calls rely on. CardDeck moves cards
 * between a draw stack, a list of cards in play and a discard pile: Draw takes from the stack,
 * Discard sends cards to the pile, and MixDiscardIntoStack or Reset bring them back before
 * reshuffling. Hand is an ordered list that a deck fills through GenerateHand.
 */
using System;
using System.Collections.Generic;

namespace welrara
{
	public class Card
	{
		public enum CSuit
		{
			DIAMONDS = 0,
			HEARTS = 1,
			SPADES = 2,
			CLUBS = 3,
			JOKER = 4
		}

		public enum CColor
		{
			RED = 0,
			BLACK = 1,
			JOKER = 2
		}

		public enum CRank
		{
			TWO = 0,
			THREE = 1,
			FOUR = 2,
			FIVE = 3,
			SIX = 4,
			SEVEN = 5,
			EIGHT = 6,
			NINE = 7,
			TEN = 8,
			JACK = 9,
			QUEEN = 10,
			KING = 11,
			ACE = 12,
			JOKER = 13
		}

		private CSuit suit;
		private CRank rank;
		private CColor color;

		public Card (CSuit suit, CRank rank)
		{
			this.suit = suit;
			this.rank = rank;
			// Suit alone sets the colour: the JOKER suit gives JOKER colour, DIAMONDS and HEARTS
			// give red, and anything else gives black.
			if (suit == CSuit.JOKER) {
				this.color = CColor.JOKER;
			} else if (suit == CSuit.DIAMONDS || suit == CSuit.HEARTS) {
				this.color = CColor.RED;
			} else {
				this.color = CColor.BLACK;
			}
		}

		public CSuit Suit {
			get { return suit; }
		}

		public CRank Rank {
			get { return rank; }
		}

		public CColor Color {
			get { return color; }
		}

		public override bool Equals (object obj)
		{
			if (obj == null) {
				return false;
			}
			if (object.ReferenceEquals (this, obj)) {
				return true;
			}
			// This is an exact type check, so an instance of a subclass never equals a Card.
			if (obj.GetType () != typeof(Card)) {
				return false;
			}
			Card card = (Card)obj;
			return suit == card.suit && rank == card.rank;
		}

		public override int GetHashCode ()
		{
			// XOR of the two enum hashes: equal cards get equal codes, but distinct cards can
			// share one, for example HEARTS (1) with THREE (1) and DIAMONDS (0) with TWO (0) both
			// give 0.
			return suit.GetHashCode () ^ rank.GetHashCode ();
		}

		public override string ToString ()
		{
			return string.Format ("[Card: {0} of {1}]", rank, suit);
		}
	}

	public class CardDeck
	{
		private List<Card> cardStack;
		private List<Card> discardPile;
		private List<Card> inGameCards;

		private CardDeck (){
			this.cardStack = new List<Card> ();
			this.discardPile = new List<Card> ();
			this.inGameCards = new List<Card> ();
		}

		public static CardDeck Build52CardDeck ()
		{
			CardDeck cardDeck = new CardDeck ();
			foreach (Card.CSuit suit in Enum.GetValues(typeof(Card.CSuit))) {
				foreach (Card.CRank rank in Enum.GetValues(typeof(Card.CRank))) {
					// no Joker cards
					if (suit != Card.CSuit.JOKER && rank != Card.CRank.JOKER) {
						cardDeck.cardStack.Add (new Card (suit, rank));
					}
				}
			}
			cardDeck.Shuffle ();
			return cardDeck;
		}

		public Card Draw ()
		{
			int topCard = cardStack.Count - 1;
			if (topCard == -1) {
				MixDiscardIntoStack ();
				topCard = cardStack.Count - 1;
				if (topCard == -1) {
					throw new Exception ("All cards seem to be in play, cannot draw more cards from stack, even after mixing discard pile into stack!");
				}
			}
			Card card = cardStack [topCard];	
			cardStack.RemoveAt (topCard);
			inGameCards.Add (card);
			return card;
		}

		public Hand GenerateHand (int handCardCount)
		{
			Hand hand = new Hand ();
			for (int i = 0; i < handCardCount; i++) {
				hand.AddCards (Draw ());
			}
			return hand;
		}

		public void Discard (params Card[] cards)
		{
			for (int i = 0; i < cards.Length; i++) {
				// Every given card goes to the discard pile, even one that was not in play.
				inGameCards.Remove (cards [i]);
			}
			discardPile.AddRange (cards);
		}

		public void Reset ()
		{
			cardStack.AddRange (discardPile);
			cardStack.AddRange (inGameCards);
			discardPile.Clear ();
			inGameCards.Clear ();
			Shuffle ();
		}

		public void MixDiscardIntoStack ()
		{
			cardStack.AddRange (discardPile);
			discardPile.Clear ();
			Shuffle ();
		}

		/// <summary>
		/// Returns the live list, but Shuffle replaces it with a new list, so a reference taken
		/// before a shuffle no longer tracks the deck.
		/// </summary>
		public List<Card> CardStack {
			get { return cardStack; }
		}

		public void Shuffle ()
		{
			Random random = new Random ();
			List<Card> resultStack = new List<Card> ();
			int tmpMax = cardStack.Count;
			// Each pass moves a uniformly chosen remaining card into resultStack, producing a
			// random order.
			for (int i = 0; i < tmpMax; i++) {
				int nextRandom = random.Next (cardStack.Count);
				resultStack.Add (cardStack [nextRandom]);
				cardStack.RemoveAt (nextRandom);
			}
			cardStack = resultStack;
		}

		public override string ToString ()
		{
			string description = string.Empty;
			description += string.Format ("[CardDeck (size={0}): Cards:{1}", cardStack.Count, "[");
			for (int i = 0; i < cardStack.Count; i++) {
				description += cardStack [i].ToString ();
				if (i < cardStack.Count - 1) {
					description += ", ";
				}
			}
			description += string.Format ("]]");
			return description;
		}
	}

	public class Hand
	{
		private List<Card> handCards;

		public Hand (params Card[] cards)
		{
			this.handCards = new List<Card> ();
			this.handCards.AddRange (cards);
		}

		public void AddCards (params Card[] cards)
		{
			this.handCards.AddRange (cards);
		}

		public Card AddTailAndRemoveHead (Card card)
		{
			// The oldest card sits at index 0; on an empty hand this index throws
			// ArgumentOutOfRangeException.
			Card returnCard = handCards [0];
			handCards.RemoveAt (0);
			handCards.Add (card);
			return returnCard;
		}

		public int CardCount {
			get { return handCards.Count; }
		}

		/// <summary>
		/// Returns the live list, so changes made by callers alter the hand itself.
		/// </summary>
		public List<Card> Cards {
			get { return handCards; }
		}

		public override string ToString ()
		{
			string hand = string.Empty;
			hand += string.Format ("[Hand (cardCount={0}): Cards:{1}", CardCount, "[");
			for (int i = 0; i < handCards.Count; i++) {
				hand += handCards [i].ToString ();
				if (i < handCards.Count - 1) {
					hand += ", ";
				}
			}
			hand += string.Format ("]]");
			return hand;
		}
	}
}
