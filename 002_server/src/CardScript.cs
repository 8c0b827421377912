using System.Collections.Generic;
using welrara;

/// <summary>
/// One card. It holds a sprite per suit and shows the one for the current suit, with the rank as
/// its frame.
/// </summary>
public class CardScript : UnityEngine.MonoBehaviour {

  // public members //

  public UnityEngine.GameObject Diamonds;
  public UnityEngine.GameObject Hearts;
  public UnityEngine.GameObject Spades;
  public UnityEngine.GameObject Clubs;

  public UnityEngine.Animation CardRotation;



  // member functions //

  public void Set(Card.CSuit suit, Card.CRank rank, bool showCardFlag) {

    // set current visible card, the previous suit's sprite off //

    if (mCurrentCard != null) {
      mCurrentCard.GetComponent<UnityEngine.Renderer>().enabled = false;
    }
    mCurrentCard = mSuitList[suit];
    // The frame index is the rank's enum value, so the sprite frames must follow CRank order.
    mCurrentCard.FrameNr = (int)rank;
    // Takes the current visibility flag, so a card hidden before Set stays hidden.
    mCurrentCard.GetComponent<UnityEngine.Renderer>().enabled = mVisibleFlag;

    if (showCardFlag == true) {

      // set correct start rotation to show card and fade out effect //

      CardRotation["CardRotationMove Animation"].time = 1000;
      CardRotation["CardRotationMove Animation"].enabled = true;
      CardRotation.Sample();

      CardRotation["CardRotationMove Animation"].enabled = false;
    }
  }
  public void ShowCard(bool winFlag) {

    // start card animation with different speed //

    CardRotation["CardRotation Animation"].speed = 1.0f;
    CardRotation["CardRotationMove Animation"].speed = 1.0f;
    if (winFlag == true) {
      CardRotation.Play("CardRotation Animation");
    } else {
      CardRotation.Play("CardRotationMove Animation");
    }
  }


  public bool IsShowing { get { return CardRotation.isPlaying; } }

  public bool VisibleFlag {
    get { return mVisibleFlag; }
    set {
      mVisibleFlag = value;
      if (mCurrentCard != null) {
        mCurrentCard.GetComponent<UnityEngine.Renderer>().enabled = value;
      }
    }
  }


  private void Awake() {

    // Set reads this map, so it must be filled before Set is called.
    mSuitList.Add(Card.CSuit.DIAMONDS, Diamonds.GetComponent<SpriteScript>());
    mSuitList.Add(Card.CSuit.HEARTS, Hearts.GetComponent<SpriteScript>());
    mSuitList.Add(Card.CSuit.SPADES, Spades.GetComponent<SpriteScript>());    
    mSuitList.Add(Card.CSuit.CLUBS, Clubs.GetComponent<SpriteScript>());

    // set all renderer to false //
    foreach (KeyValuePair<Card.CSuit, SpriteScript> kvp in mSuitList) {
      kvp.Value.GetComponent<UnityEngine.Renderer>().enabled = false;
    }
  }


  /* member variables */

  private SpriteScript mCurrentCard;

  private SortedList<Card.CSuit, SpriteScript> mSuitList = new SortedList<Card.CSuit, SpriteScript>();

  private bool mVisibleFlag = true;
}
