/*
 * Runs one black/red risk round as a Unity scene overlay. Awake takes over the main camera's
 * culling mask and the button message target, and Start launches MainCoR. MainCoR fades in and
 * deals the card row through CardsScript. It then loops: it waits for a button press recorded by
 * OnButton, dispatches the matching state-machine command, refreshes the shared risk result and
 * shows the outcome. The loop ends on collect, timeout, loss or peak; MainCoR then dispatches
 * COLLECT, fades out, restores the camera mask and message target and deactivates the parent
 * object. Only one instance may be registered at a time.
 */
using System.Collections;
using welrara;

public class BlackRedRiskScript : UnityEngine.MonoBehaviour {

  // public members //

  public UnityEngine.GameObject DivideButton;
  public UnityEngine.GameObject PeakDigits;
  public UnityEngine.GameObject WinDigits;
  public UnityEngine.GameObject StakeDigits;
  public UnityEngine.GameObject AniPeak;
  public UnityEngine.GameObject AniLogo;

  public UnityEngine.GameObject Cards;
  public UnityEngine.Vector2 CardsPosition;


  // member functions //

  private void Awake() {

    // A second instance throws, but running Awake again on the registered instance is allowed.
    if (msSingleton != null) {
      if (msSingleton != this) {
        throw new UnityEngine.UnityException("BlackRedRiskScript is a Singleton");
      }
    } else {
      msSingleton = this;
    }

    // position game object //

    transform.parent.transform.localPosition = BririvanDandBScript.GetTransform().localPosition;
    transform.parent.transform.localRotation = BririvanDandBScript.GetTransform().localRotation;
    // The previous mask is kept so MainCoR can restore it when the round ends; until then the main
    // camera draws only Default, this object's own layer and Displays&Buttons.
    mMemCullingMask = UnityEngine.Camera.main.cullingMask;
    UnityEngine.Camera.main.cullingMask = BririvanLayerManagerScript.GetLayerValue("Default") +
      (1 << gameObject.layer) + BririvanLayerManagerScript.GetLayerValue("Displays&Buttons");


    // save message container //

    mMemButtonMsgReceivingObject = BririvanDandBScript.ButtonMsgReceivingObject;
    // From here on, button presses reach OnButton on this object; the old receiver is put back at
    // the end of MainCoR.
    BririvanDandBScript.ButtonMsgReceivingObject = gameObject;

    // get reel-digit script //

    mDivideButtonScript = DivideButton.GetComponent<DivideButtonScript>();
    mPeakDigits = BririvanSpriteDigitsScript.Find(PeakDigits);
    mWinDigits = BririvanSpriteDigitsScript.Find(WinDigits);
    mStakeDigits = BririvanSpriteDigitsScript.Find(StakeDigits);


    mAniLogo = AniLogo.GetComponent<SpriteFrameAniScript>();
    mAniPeak = AniPeak.GetComponent<SpriteFrameAniScript>();

    // obtain cards script
    mCardsScript = Cards.GetComponent<CardsScript>();
    mCardsScript.transform.localPosition = new UnityEngine.Vector3(CardsPosition.x, CardsPosition.y, -5);

    CreateLeftMargin();
  }
  private void Start() {

    // Buttons stay dark until the first waiting loop in MainCoR lights them.
    BririvanDandBScript.UnlightButtons();
    // Offset 10 stays on the peak digits until SubPeakAniCoR sets it to 0 for the peak animation.
    mPeakDigits.SetFrameOffset(10);

    StartCoroutine("MainCoR");
  }

  private void CreateLeftMargin() {

    // create left margin texture and material //

    mLeftMarginTex = new UnityEngine.Texture2D(64, 64, UnityEngine.TextureFormat.RGB24, false);
    mLeftMarginTex.wrapMode = UnityEngine.TextureWrapMode.Clamp;
    UnityEngine.Color[] col_ar = new UnityEngine.Color[64 * 64];
    for (int i = 0; i < (64 * 64); i++) {
      col_ar[i] = new UnityEngine.Color(0, 0, 0, 1);
    }
    mLeftMarginTex.SetPixels(col_ar);
    mLeftMarginTex.Apply();

    mLeftMarginMat = new UnityEngine.Material(UnityEngine.Shader.Find("Transparent/Diffuse"));
    mLeftMarginMat.mainTexture = mLeftMarginTex;

    // create left margin //

    mLeftMargin = new UnityEngine.GameObject("LeftMargin");

    mLeftMargin.transform.parent = transform;
    mLeftMargin.transform.localRotation = UnityEngine.Quaternion.identity;
    mLeftMargin.transform.localPosition = new UnityEngine.Vector3(-402, 300, -90);
    // Same layer as this object, so it passes the culling mask set in Awake.
    mLeftMargin.layer = gameObject.layer;

    mLeftMarginSprite = mLeftMargin.AddComponent<SpriteScript>();
    mLeftMarginSprite.GetComponent<UnityEngine.Renderer>().material = mLeftMarginMat;
    mLeftMarginSprite.TexWidth = 100;
    mLeftMarginSprite.TexHeight = 457;
    mLeftMarginSprite.PixelPerfectFlag = false;
    mLeftMarginSprite.Origin = SpriteScript.Origins.ORIGIN_TOPRIGHT;
  }
  private System.Collections.IEnumerator MainCoR() {

    BririvanSoundsScript.Play("BrRgLoop", true);

    // get result from server //

    BlackRedResult br_result = Slotgame.blackRedRiskGame.CurrentResult;

    mPeakDigits.Value = 14000;
    mWinDigits.Value = br_result.nextWinSum;
    mStakeDigits.Value = Slotgame.creditMeter.Winning;

    // The divide button is only usable when the state machine offers a SOFTKEY command.
    if (Slotgame.stateMachine.GetCommandByButton(Command.Button.SOFTKEY) != null) {
      mDivideButtonScript.Enable(true);
    } else {
      mDivideButtonScript.Enable(false);
    }


    BririvanCrossFadeScript.FadeIn();
    while (BririvanCrossFadeScript.IsFadingFlag) {
      yield return null;
    }


    mCardsScript.ShowCards();
    while (mCardsScript.IsShowingCards) {
      yield return null;
    }


    Command selected_response = null;
    bool collected_flag = false;
    do {
      // wait for a new button click //

      BririvanDandBScript.LightActiveButtons();

      // Waits until the tip animation from an earlier Divide press has ended.
      while (mDivideButtonScript.IsTipActiveFlag) {
        yield return null;
      }

      // Re-checked each round because the last dispatched command can change which commands are
      // available.
      if (Slotgame.stateMachine.GetCommandByButton(Command.Button.SOFTKEY) != null) {
        mDivideButtonScript.Enable(true);
      } else {
        mDivideButtonScript.Enable(false);
      }

      selected_response = null;
      // reset variable before 'button-pressed-loop'
      mPressedButton = EnumPressedButtons.NONE;

      // Polls every 0.1 s, and Screen presses do not end the wait. If nothing else is pressed
      // within 300 polls, mPressedButton stays NONE or SCREEN and the default case below collects
      // the win.
      int cnt = 0;
      while (cnt < 300) { // (300) = 30 seconds
        if ((mPressedButton == EnumPressedButtons.NONE) || (mPressedButton == EnumPressedButtons.SCREEN)) {
          yield return new UnityEngine.WaitForSeconds(0.1f);
        } else {
          break;
        }
        cnt++;
      }


      // Start, a timeout or a leftover Screen press collects. Left and Right take the command
      // bound to that button. Divide plays the tip and takes the SOFTKEY command.
      switch (mPressedButton) {
        case EnumPressedButtons.START:

          collected_flag = true;
          break;

        case EnumPressedButtons.LEFT:

          selected_response = Slotgame.stateMachine.GetCommandByButton(Command.Button.LEFT);
          break;

        case EnumPressedButtons.RIGHT:

          selected_response = Slotgame.stateMachine.GetCommandByButton(Command.Button.RIGHT);
          break;

        case EnumPressedButtons.DIVIDE:

          mDivideButtonScript.Tip();
          selected_response = Slotgame.stateMachine.GetCommandByButton(Command.Button.SOFTKEY);
          BririvanSoundsScript.Play("BrRgDivide");
          break;

        default:

          collected_flag = true;
          break;
      }

      BririvanDandBScript.UnlightButtons();
      mPressedButton = EnumPressedButtons.NONE;


      // br_result must be refreshed here, because the loop condition reads its state
      // (loss, peak).
      if (collected_flag == false) {
        // Dispatching advances the game, after which CurrentResult holds the new state and cards.
        Slotgame.DispatchCommand(selected_response);
        br_result = Slotgame.blackRedRiskGame.CurrentResult;


        // Runs alongside the code below; its end is awaited after the branch.
        mCardsScript.ShowResult();
        BririvanDandBScript.WinningDigits.Value = Slotgame.creditMeter.Winning;

        // if the button press took us into a peak phase
        if (br_result.blackRedState == BlackRedResult.BlackRedState.PEAK) {
          // Waits for the whole peak phase, which a Screen press can cut short.
          yield return StartCoroutine("PeakAniCoR");
        } else {
          mWinDigits.Value = br_result.nextWinSum;
          mStakeDigits.Value = br_result.nextStake;
        }
      }


      while (mCardsScript.IsShowingResult) {
        yield return null;
      }

    } while ((collected_flag == false) && (br_result.blackRedState != BlackRedResult.BlackRedState.PEAK) && (br_result.blackRedState != BlackRedResult.BlackRedState.LOSS));


    // On a peak, PeakAniCoR has already stopped the loop sound and left the peak win sound
    // playing.
    if (br_result.blackRedState != BlackRedResult.BlackRedState.PEAK) {
      BririvanSoundsScript.Stop("BrRgLoop");
      BririvanSoundsScript.Play("BrRgLoopEnd");
    }

    // get next result from server //
    Slotgame.DispatchCommand(new Command(Command.Type.COLLECT, Command.Button.START));
    // COLLECT was dispatched just above on every exit path, including loss and peak; the buttons
    // are unlit because none are read after this.
    BririvanDandBScript.UnlightButtons();

    // When the round ended by loss or peak rather than a collect, the outcome stays on screen for
    // one more second before the fade.
    if (collected_flag == false) {
      yield return new UnityEngine.WaitForSeconds(1.0f);
    }

    BririvanCrossFadeScript.FadeOut();
    while (BririvanCrossFadeScript.IsFadingFlag) {
      yield return null;
    }

    // inactivate game //
    UnityEngine.Camera.main.cullingMask = mMemCullingMask;
    // Restores the message receiver saved in Awake, right after the culling mask.
    BririvanDandBScript.ButtonMsgReceivingObject = mMemButtonMsgReceivingObject;
    // Deactivating the parent hides the whole overlay and also stops this object's running
    // coroutines, so no code may follow this line.
    transform.parent.gameObject.SetActive(false);
  }

  /// <summary>
  /// Plays the peak win sound and waits for it to end or for a Screen press, while SubPeakAniCoR
  /// runs the animations alongside.
  /// </summary>
  private System.Collections.IEnumerator PeakAniCoR() {

    // reset mPressedButton to prevent peak-game end //
    mPressedButton = EnumPressedButtons.NONE;

    BririvanSoundsScript.Stop("BrRgLoop");
    BririvanSoundsScript.Play("BrRgPeakWin");

    // disable divide-button
    mDivideButtonScript.Enable(false);

    // start sub-coroutine with sub-abortable ani-sequence //
    StartCoroutine("SubPeakAniCoR");
    // The sound's length sets how long the peak phase lasts. When the loop ends, the sub-coroutine
    // is stopped by name, so a Screen press before the 6.5 s mark means the logo animation never
    // starts.
    while (BririvanSoundsScript.IsPlaying("BrRgPeakWin")) {

      if (mPressedButton == EnumPressedButtons.SCREEN) {

        BririvanSoundsScript.Stop("BrRgPeakWin", 0.5f);
        break; // while
      }

      yield return null;
    }

    // stop sub-coroutine. Ani stops as well
    StopCoroutine("SubPeakAniCoR");
  }

  /// <summary>
  /// The peak animation starts at once, the logo animation only after the wait.
  /// </summary>
  private System.Collections.IEnumerator SubPeakAniCoR() {

    // start animation //
    mAniPeak.GetComponent<UnityEngine.Renderer>().enabled = true;
    mPeakDigits.SetFrameOffset(0);
    mAniPeak.Run();

    yield return new UnityEngine.WaitForSeconds(6.5f); // sound 'BrRgPeakWin' lasts 6.5 seconds

    mAniLogo.GetComponent<UnityEngine.Renderer>().enabled = true;
    mAniLogo.Run();
  }

  /// <summary>
  /// Only press events are recorded; a later press overwrites one the coroutines have not read yet,
  /// and unknown button names are ignored.
  /// </summary>
  private void OnButton(BririvanOnButtonScript button) {

    if (button.ButtonPressedFlag) {
      switch (button.ButtonName) {
        case "Start":
          mPressedButton = EnumPressedButtons.START;
          break;
        case "Left":
          mPressedButton = EnumPressedButtons.LEFT;
          break;
        case "Right":
          mPressedButton = EnumPressedButtons.RIGHT;
          break;
        case "Divide":
          // A Divide press while the button is disabled is dropped.
          if (mDivideButtonScript.IsEnabledFlag) {
            mPressedButton = EnumPressedButtons.DIVIDE;
          }
          break;
        case "Screen":
          mPressedButton = EnumPressedButtons.SCREEN;
          break;
        default:
          break;
      }
    }
  }

  private void OnDestroy() {

    // The texture and material were created with new in CreateLeftMargin and are not freed with
    // the game object.
    UnityEngine.Object.Destroy(mLeftMarginMat);
    UnityEngine.Object.Destroy(mLeftMarginTex);

    // Only the registered instance clears the slot, so destroying a rejected duplicate does not
    // unregister the live one.
    if (msSingleton == this) {
      msSingleton = null;
    }
  }


  // member variables //

  private enum EnumPressedButtons : int {
    NONE, START, LEFT, RIGHT, DIVIDE, SCREEN
  }

  static private BlackRedRiskScript msSingleton;

  private int mMemCullingMask;
  private UnityEngine.GameObject mMemButtonMsgReceivingObject;

  private CardsScript mCardsScript;

  private UnityEngine.Texture2D mLeftMarginTex;
  private UnityEngine.Material mLeftMarginMat;
  private SpriteScript mLeftMarginSprite;
  private UnityEngine.GameObject mLeftMargin;


  // members for scripts //

  private DivideButtonScript mDivideButtonScript;
  private BririvanSpriteDigitsScript mPeakDigits;
  private BririvanSpriteDigitsScript mWinDigits;
  private BririvanSpriteDigitsScript mStakeDigits;

  private SpriteFrameAniScript mAniPeak;
  private SpriteFrameAniScript mAniLogo;

  /// <summary>
  /// Written by OnButton, then read and reset to NONE by MainCoR and PeakAniCoR.
  /// </summary>
  private EnumPressedButtons mPressedButton;
}
