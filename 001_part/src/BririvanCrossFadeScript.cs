/// <summary>
/// A black cover over the whole screen. FadeOut covers the screen, FadeIn uncovers it; each takes
/// FadeTime seconds, and IsFadingFlag is true until it is done.
/// </summary>
public class BririvanCrossFadeScript : UnityEngine.MonoBehaviour {

  // public members //

  public float FadeTime = 0.5f;

  public static bool IsFadingFlag { get { return msFadingFlag; } }


  // public member functions //

  public static void FadeIn() {

    msSingleton.StartCoroutine(msSingleton.FadeCoR(false));
  }

  public static void FadeOut() {

    msSingleton.StartCoroutine(msSingleton.FadeCoR(true));
  }


  // member functions //

  private void Awake() {

    msSingleton = this;
    mRenderer = GetComponent<UnityEngine.Renderer>();
  }

  private System.Collections.IEnumerator FadeCoR(bool coverFlag) {

    msFadingFlag = true;
    mRenderer.enabled = true;
    yield return new UnityEngine.WaitForSeconds(FadeTime);
    // after a fade out the cover stays until the next fade in
    mRenderer.enabled = coverFlag;
    msFadingFlag = false;
  }


  // member variables //

  static private BririvanCrossFadeScript msSingleton;
  static private bool msFadingFlag;

  private UnityEngine.Renderer mRenderer;
}
