/*
 * Shows the card row of the black/red risk game and animates each newly drawn card. Awake builds
 * one hidden card object per card in the current result, laid out in a diagonal row, and places a
 * 'NewCard' anchor on the last slot. ShowCards reveals the cards one by one. ShowResult reads the
 * latest result: on a win it appends the drawn card and drops the oldest, and on a loss it only
 * turns the card at the anchor. Callers poll IsShowingCards and IsShowingResult until each
 * coroutine ends.
 */
using System.Collections;
using System.Collections.Generic;

using welrara;

public class CardsScript : UnityEngine.MonoBehaviour {

  // public members //

  public UnityEngine.GameObject CardPrefab;


  // public member functions //

  public bool IsShowingCards { get { return mShowingCards; } }

  public void ShowCards() {

    StartCoroutine("ShowCardsCoR");
  }

  public bool IsShowingResult { get { return mShowingResult; } }
  public void ShowResult() {

    StartCoroutine("ShowResultCoR");
  }


  // member functions //

  private void Awake() {

    mTransAni = GetComponent<TransformAnimationScript>();

    // create temporary 'active card' game object //
    mNewCardGameObject = new UnityEngine.GameObject("NewCard");
    // Parented beside the card row rather than under it, so moving the row in AnimateWin does not
    // carry the anchor along.
    mNewCardGameObject.transform.parent = transform.parent;
    mNewCardGameObject.transform.localRotation = UnityEngine.Quaternion.identity;


    // initialize drawn cards //
    UnityEngine.Vector3 next_card_pos = UnityEngine.Vector3.zero;

    // Each card sits one step of (45, 10, -2) from the previous one; three cards land at (0,0,0),
    // (45,10,-2) and (90,20,-4).
    foreach (Card card in Slotgame.blackRedRiskGame.CurrentResult.cards) {
      CardScript cs = InstantiateCard(card, true);

      cs.transform.localPosition = next_card_pos;
      cs.VisibleFlag = false;
      mCardScriptList.Add(cs);

      // update next_card_pos //
      next_card_pos.x += 45;
      next_card_pos.y += 10;
      next_card_pos.z -= 2;
    }

    // set 'new card' game object position //
    next_card_pos.x -= 45;
    // After the loop the position is one step past the last card. Undoing x and y but not z puts
    // the anchor on the last card's slot but 2 units nearer, e.g. (90,20,-6) for three cards.
    next_card_pos.y -= 10;

    // Adds the row's own offset because the anchor lives in the parent's space.
    mNewCardGameObject.transform.localPosition = transform.localPosition + next_card_pos;
  }

  private CardScript InstantiateCard(Card card, bool showFlag) {

    UnityEngine.GameObject go = UnityEngine.Object.Instantiate(CardPrefab);

    go.transform.parent = transform;
    go.transform.localRotation = UnityEngine.Quaternion.identity;

    CardScript cs = go.GetComponent<CardScript>();
    cs.Set(card.Suit, card.Rank, showFlag);

    return cs;
  }

  private IEnumerator ShowCardsCoR() {

    mShowingCards = true;
    foreach (CardScript cs in mCardScriptList) {
      cs.VisibleFlag = true;
      BririvanSoundsScript.Play("BrRgTable");
      yield return new UnityEngine.WaitForSeconds(0.1f);
    }
    mShowingCards = false;
  }

  private IEnumerator ShowResultCoR() {

    mShowingResult = true;
    BlackRedResult br_result = Slotgame.blackRedRiskGame.CurrentResult;

    // INITIAL and DIVIDE states animate no card; otherwise the last card in the result is the one
    // just drawn.
    if ((br_result.blackRedState != BlackRedResult.BlackRedState.INITIAL) && (br_result.blackRedState != BlackRedResult.BlackRedState.DIVIDE)) {

      switch (br_result.blackRedState != BlackRedResult.BlackRedState.LOSS) {
        case true:
          yield return StartCoroutine(AnimateWin(br_result.cards[br_result.cards.Count - 1]));
          break;
        case false:
          yield return StartCoroutine(AnimateLoss(br_result.cards[br_result.cards.Count - 1]));
          break;
      }
    }
    mShowingResult = false;
  }

  private IEnumerator AnimateLoss(Card newCard) {

    BririvanSoundsScript.Play("BrRgMove");

    // create new card //
    CardScript cs = InstantiateCard(newCard, false);
    cs.transform.parent = mNewCardGameObject.transform;
    cs.transform.localPosition = UnityEngine.Vector3.zero;

    // show drawn card -> start animation //
    cs.ShowCard(false);
    while (cs.IsShowing) {
      yield return null;
    }

    BririvanSoundsScript.Play("BrRgNeg");
  }

  private IEnumerator AnimateWin(Card newCard) {

    BririvanSoundsScript.Play("BrRgMove");

    // save current card's position //
    UnityEngine.Vector3 cur_pos = transform.localPosition;

    // create new card //
    CardScript cs = InstantiateCard(newCard, false);
    cs.transform.parent = mNewCardGameObject.transform;
    cs.transform.localPosition = UnityEngine.Vector3.zero;

    // show drawn card -> start animation //
    cs.ShowCard(true);

    // Gives the transform animation a target one card step back from the saved row position, so
    // the row can shift while the new card turns.
    mTransAni.MoveTo = new UnityEngine.Vector3(cur_pos.x - 45, cur_pos.y - 10, cur_pos.z);

    while (cs.IsShowing) {
      yield return null;
    }

    // The new card joins the row, then each card takes its predecessor's position: with A, B, C
    // and new D, D takes C's slot, C takes B's, B takes A's, and A is removed, keeping the row
    // length.
    cs.transform.parent = transform;
    mCardScriptList.Add(cs);

    // switch all cards //
    for (int i = mCardScriptList.Count - 1; i >= 1; i--) {
      mCardScriptList[i].transform.localPosition = mCardScriptList[i - 1].transform.localPosition;
    }
    // remove first card //
    UnityEngine.Object.Destroy(mCardScriptList[0].gameObject);
    // The row is then put back at the saved position, so the anchor placed in Awake still matches
    // the last slot.
    mCardScriptList.RemoveAt(0);
    // reset position //
    transform.localPosition = cur_pos;

    BririvanSoundsScript.Play("BrRgPos");
  }


  /* member variables */

  private bool mShowingResult = false;
  private bool mShowingCards = false;

  private TransformAnimationScript mTransAni;
  private UnityEngine.GameObject mNewCardGameObject;


  /* script member */
  private List<CardScript> mCardScriptList = new List<CardScript>();
}
