/*
 * Keeps a 52-card deck split by colour into separate red and black draw stacks, each with its own
 * discard pile and its own list of cards in play. The parameterless Draw picks a colour with a
 * coin flip and then draws from that colour's stack, refilling it from that colour's discard pile
 * when it runs dry. Discard moves cards from the in-play list to the pile of their colour, and
 * Reset returns both to the stack. Draws and shuffles all use the single Random field.
 */
using System;
using System.Collections.Generic;

namespace welrara
{
	public class BlackRedCardDeck
	{
		private List<Card> blackCardStack = new List<Card>();
		private List<Card> redCardStack = new List<Card>();

		private List<Card> blackDiscardPile = new List<Card>();
		private List<Card> redDiscardPile = new List<Card>();

		private List<Card> blackInGameCards = new List<Card>();
		private List<Card> redInGameCards = new List<Card>();

		// need random to decide, if take black or red card
		private Random random = new Random ();

		private BlackRedCardDeck (){
		}

		public static BlackRedCardDeck Build52CardDeck ()
		{
			BlackRedCardDeck cardDeck = new BlackRedCardDeck ();
			// Suit JOKER matches neither colour branch and rank JOKER is skipped, so 4 suits times
			// 13 ranks give 26 red and 26 black cards.
			foreach (Card.CSuit suit in Enum.GetValues(typeof(Card.CSuit))) {
				foreach (Card.CRank rank in Enum.GetValues(typeof(Card.CRank))) {
					// no Joker cards
					if (rank != Card.CRank.JOKER) {
						if (suit == Card.CSuit.DIAMONDS || suit == Card.CSuit.HEARTS) {
							cardDeck.redCardStack.Add (new Card (suit, rank));					
						} else if ((suit == Card.CSuit.SPADES || suit == Card.CSuit.CLUBS)) {
							cardDeck.blackCardStack.Add (new Card (suit, rank));					
						}
					}
				}
			}
			cardDeck.Shuffle ();
			return cardDeck;
		}

		public Card Draw ()
		{
			// Next(2) returns 0 or 1, so each colour has even odds however many cards of each
			// remain; if the chosen colour's stack and discard pile are both empty, the call
			// throws.
			int blackRedRandom = random.Next (2);
			if (blackRedRandom == 0) {
				return Draw (Card.CColor.RED);
			} else {
				return Draw (Card.CColor.BLACK);		
			}
		}

		public Card Draw (Card.CColor cardColor)
		{
			List<Card> cardStack = cardColor == Card.CColor.RED ? redCardStack : blackCardStack;
			List<Card> inGameCards = cardColor == Card.CColor.RED ? redInGameCards : blackInGameCards;

			// The top of the stack is the last list element, so removing it needs no shifting of
			// the others.
			int topCard = cardStack.Count - 1;
			if (topCard == -1) {
				this.MixDiscardIntoStack (cardColor);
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
				// Removal matches by suit and rank through Card.Equals; a card of any other colour
				// is neither removed nor added to a pile.
				if (cards [i].Color == Card.CColor.RED) {
					redInGameCards.Remove (cards [i]);
					redDiscardPile.Add (cards [i]);
				} else if (cards [i].Color == Card.CColor.BLACK) {
					blackInGameCards.Remove (cards [i]);
					blackDiscardPile.Add (cards [i]);
				}
			}
		}

		public void Reset ()
		{
			Reset (Card.CColor.BLACK);
			Reset (Card.CColor.RED);
		}

		public void Reset (Card.CColor cardColor)
		{
			List<Card> cardStack = cardColor == Card.CColor.RED ? redCardStack : blackCardStack;
			List<Card> discardPile = cardColor == Card.CColor.RED ? redDiscardPile : blackDiscardPile;
			List<Card> inGameCards = cardColor == Card.CColor.RED ? redInGameCards : blackInGameCards;

			// Cards still in play return to the stack as well, so they can be drawn again while a
			// Hand still holds them.
			cardStack.AddRange (discardPile);
			cardStack.AddRange (inGameCards);
			discardPile.Clear ();
			inGameCards.Clear ();
			// Shuffle without an argument reorders both colours, not just the one being reset;
			// MixDiscardIntoStack below does the same.
			Shuffle ();
		}

		public void MixDiscardIntoStack ()
		{		
			MixDiscardIntoStack (Card.CColor.RED);
			MixDiscardIntoStack (Card.CColor.BLACK);
		}

		public void MixDiscardIntoStack (Card.CColor cardColor)
		{
			
			List<Card> cardStack = cardColor == Card.CColor.RED ? redCardStack : blackCardStack;
			List<Card> discardPile = cardColor == Card.CColor.RED ? redDiscardPile : blackDiscardPile;

			cardStack.AddRange (discardPile);
			discardPile.Clear ();
			Shuffle ();
		}

		public void Shuffle ()
		{
			Shuffle (Card.CColor.RED);
			Shuffle (Card.CColor.BLACK);
		}

		public void Shuffle (Card.CColor cardColor)
		{
			List<Card> cardStack = cardColor == Card.CColor.RED ? redCardStack : blackCardStack;

			List<Card> resultStack = new List<Card> ();
			// The count is captured first because cardStack shrinks on each pass; picking
			// uniformly from whatever remains yields a random order, for example 26 picks from 26,
			// 25, down to 1 card.
			int tmpMax = cardStack.Count;
			for (int i = 0; i < tmpMax; i++) {
				int nextRandom = random.Next (cardStack.Count);
				resultStack.Add (cardStack [nextRandom]);
				cardStack.RemoveAt (nextRandom);
			}
			// The shuffled cards go back into the same list object, so the colour selections in
			// the other methods still point at the live stack.
			cardStack.AddRange (resultStack);
		}

		public override string ToString ()
		{
			string description = string.Empty;
			// The size shows the red count, then the black count, for example size=26/26 for a
			// fresh deck.
			description += string.Format ("[BlackRedCardDeck (size={0}/{1}): RedCards:{2}", 
				redCardStack.Count, blackCardStack.Count, "[");
			for (int i = 0; i < redCardStack.Count; i++) {
				description += redCardStack [i].ToString ();
				if (i < redCardStack.Count - 1) {
					description += ", ";
				}
			}
			description += string.Format ("], ");
			description += "BlackCards:[";
			for (int i = 0; i < blackCardStack.Count; i++) {
				description += blackCardStack [i].ToString ();
				if (i < blackCardStack.Count - 1) {
					description += ", ";
				}
			}
			description += string.Format ("]]");
			return description;
		}
	}
}
