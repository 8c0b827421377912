namespace welrara {

  /// <summary>
  /// The displays and buttons (D&B) under the reels: stake, credits and winning digits, the
  /// buttons and the drop-down menu with the autostart switches. A button press comes here and is
  /// sent on as OnButton to ButtonMsgReceivingObject; the menu's own switches stay here.
  /// </summary>
  public class BririvanDandBScript : UnityEngine.MonoBehaviour {

    // public members //

    public UnityEngine.GameObject Stake;
    public UnityEngine.GameObject Credits;
    public UnityEngine.GameObject Winning;
    public SpriteScript Background;
    public UnityEngine.GameObject DropDownMenu;
    public UnityEngine.GameObject HighscoreHint;
    public BririvanOnButtonScript[] Buttons;
    // the game control object that receives OnButton and OnDropDownMenuOpen
    public UnityEngine.GameObject ReceivingObject;

    public static BririvanSpriteDigitsScript StakeDigits;
    public static BririvanSpriteDigitsScript CreditsDigits;
    public static BririvanSpriteDigitsScript WinningDigits;
    public static SpriteScript DandBBackgroundSprite;

    public static UnityEngine.GameObject ButtonMsgReceivingObject;

    public static bool IsCreditsDigitsActive { get { return msSingleton.Credits.activeSelf; } }
    public static bool IsDropDownMenuOpen { get { return msSingleton.DropDownMenu.activeSelf; } }
    public static bool IsAutostartActive { get { return msSingleton.mAutostartFlag; } }
    public static bool IsAutostartUntilWinningActive { get { return msSingleton.mAutostartUntilWinningFlag; } }


    // public member functions //

    public static UnityEngine.Transform GetTransform() {

      return msSingleton.transform;
    }

    public static void UnlightButtons() {

      foreach (BririvanOnButtonScript button in msSingleton.Buttons) {
        button.LitFlag = false;
      }
    }

    /// <summary>
    /// Lights the buttons that are enabled.
    /// </summary>
    public static void LightActiveButtons() {

      foreach (BririvanOnButtonScript button in msSingleton.Buttons) {
        button.LitFlag = button.enabled;
      }
    }

    /// <summary>
    /// A disabled menu is closed and does not open.
    /// </summary>
    public static void EnableDropDownMenu(bool enableFlag) {

      msSingleton.mMenuEnabledFlag = enableFlag;
      if (!enableFlag && IsDropDownMenuOpen) {
        ToggleDropDownMenu();
      }
    }

    public static void ToggleDropDownMenu() {

      bool open_flag = !IsDropDownMenuOpen;
      if (open_flag && !msSingleton.mMenuEnabledFlag) {
        return;
      }
      msSingleton.DropDownMenu.SetActive(open_flag);
      ButtonMsgReceivingObject.SendMessage("OnDropDownMenuOpen", open_flag);
    }

    /// <summary>
    /// The credits and the winning digits share one place: true shows the credits.
    /// </summary>
    public static void ToggleCreditsWinningDisp(bool creditsFlag) {

      msSingleton.Credits.SetActive(creditsFlag);
      msSingleton.Winning.SetActive(!creditsFlag);
    }

    public static void ShowHighscoreHint(bool showFlag) {

      msSingleton.HighscoreHint.SetActive(showFlag);
    }

    /// <summary>
    /// Called by a pressed button.
    /// </summary>
    public static void OnButtonPressed(BririvanOnButtonScript button) {

      switch (button.ButtonName) {
        case "Autostart":
          msSingleton.mAutostartFlag = !msSingleton.mAutostartFlag;
          break;
        case "AutostartUntilWinning":
          msSingleton.mAutostartUntilWinningFlag = !msSingleton.mAutostartUntilWinningFlag;
          break;
        default:
          // Start outside a win ends the autostart modes: the menu stays disabled while they run.
          if ((button.ButtonName == "Start") && (Slotgame.currentGameState != Slotgame.GameState.Win)) {
            msSingleton.mAutostartFlag = false;
            msSingleton.mAutostartUntilWinningFlag = false;
          }
          ButtonMsgReceivingObject.SendMessage("OnButton", button);
          break;
      }
    }


    // member functions //

    private void Awake() {

      msSingleton = this;
      StakeDigits = BririvanSpriteDigitsScript.Find(Stake);
      CreditsDigits = BririvanSpriteDigitsScript.Find(Credits);
      WinningDigits = BririvanSpriteDigitsScript.Find(Winning);
      DandBBackgroundSprite = Background;
      ButtonMsgReceivingObject = ReceivingObject;
    }


    // member variables //

    static private BririvanDandBScript msSingleton;

    private bool mMenuEnabledFlag;
    private bool mAutostartFlag;
    private bool mAutostartUntilWinningFlag;
  }
}
