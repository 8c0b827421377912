/// <summary>
/// A number shown on digit sprites (DigitSprites, lowest digit first): each digit sprite shows the
/// frame digit + frame offset, leading zeros are hidden. SetValue can count up to the new value.
/// </summary>
public class BririvanSpriteDigitsScript : UnityEngine.MonoBehaviour {

  // public members //

  public SpriteScript[] DigitSprites;

  // seconds a count-up takes
  public float CountTime = 1.0f;

  public float AniSoundVolume { set { mAniSoundVolume = value; } }

  public bool IsAnimatingFlag { get { return mAnimatingFlag; } }

  /// <summary>
  /// Shows the value at once and ends a running count-up.
  /// </summary>
  public long Value {
    get { return mValue; }
    set {
      if (mAnimatingFlag) {
        StopCoroutine("CountCoR");
        mCountSound.Stop();
        mAnimatingFlag = false;
      }
      mValue = value;
      Show(mValue);
    }
  }


  // public member functions //

  public static BririvanSpriteDigitsScript Find(UnityEngine.GameObject digitsObject) {

    return digitsObject.GetComponent<BririvanSpriteDigitsScript>();
  }

  public void SetFrameOffset(int frameOffset) {

    mFrameOffset = frameOffset;
    Show(mShownValue);
  }

  /// <summary>
  /// With animateFlag the display counts from the shown value up to the new one over CountTime,
  /// with the count sound (the object's AudioSource); IsAnimatingFlag is true meanwhile.
  /// </summary>
  public void SetValue(long value, bool animateFlag) {

    if (animateFlag) {
      mFromValue = mShownValue;
      Value = value;
      Show(mFromValue);
      mAnimatingFlag = true;
      StartCoroutine("CountCoR");
    } else {
      Value = value;
    }
  }


  // member functions //

  private void Awake() {

    mCountSound = GetComponent<UnityEngine.AudioSource>();
  }

  private System.Collections.IEnumerator CountCoR() {

    mCountSound.volume = mAniSoundVolume;
    mCountSound.Play();
    for (float t = 0; t < CountTime; t += UnityEngine.Time.deltaTime) {
      Show(mFromValue + (long)((mValue - mFromValue) * (t / CountTime)));
      yield return null;
    }
    Show(mValue);
    mCountSound.Stop();
    mAnimatingFlag = false;
  }

  private void Show(long value) {

    mShownValue = value;
    long rest = value;
    for (int i = 0; i < DigitSprites.Length; i++) {
      DigitSprites[i].FrameNr = (int)(rest % 10) + mFrameOffset;
      DigitSprites[i].GetComponent<UnityEngine.Renderer>().enabled = (i == 0) || (rest > 0);
      rest /= 10;
    }
  }


  // member variables //

  private long mValue;
  private long mShownValue;
  private long mFromValue;
  private int mFrameOffset;
  private bool mAnimatingFlag;
  private float mAniSoundVolume = 1.0f;
  private UnityEngine.AudioSource mCountSound;
}
