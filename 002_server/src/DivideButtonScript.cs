/// <summary>
/// The divide button of the gamble screen. A disabled button shows frame 1 of its sprite; Tip plays
/// the "Tip" animation, and IsTipActiveFlag is true while it runs.
/// </summary>
public class DivideButtonScript : UnityEngine.MonoBehaviour {

  // public members //

  public bool IsEnabledFlag { get { return mEnabledFlag; } }

  public bool IsTipActiveFlag { get { return GetComponent<UnityEngine.Animation>().isPlaying; } }


  // public member functions //

  public void Enable(bool enableFlag) {

    mEnabledFlag = enableFlag;
    GetComponent<SpriteScript>().FrameNr = enableFlag ? 0 : 1;
  }

  public void Tip() {

    GetComponent<UnityEngine.Animation>().Play("Tip");
  }


  // member variables //

  private bool mEnabledFlag;
}
