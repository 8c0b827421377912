/// <summary>
/// A sprite: frame FrameNr of the material's texture on a TexWidth x TexHeight quad placed by its
/// Origin. It brings its own Renderer.
/// </summary>
public class SpriteScript : UnityEngine.MonoBehaviour {

  // public members //

  public enum Origins : int {
    ORIGIN_CENTER, ORIGIN_TOPLEFT, ORIGIN_TOPRIGHT, ORIGIN_BOTTOMLEFT, ORIGIN_BOTTOMRIGHT
  }

  public int FrameNr;
  public int TexWidth;
  public int TexHeight;
  public bool PixelPerfectFlag = true;
  public Origins Origin = Origins.ORIGIN_CENTER;


  // member functions //

  private void Awake() {

    if (GetComponent<UnityEngine.Renderer>() == null) {
      gameObject.AddComponent<UnityEngine.MeshRenderer>();
    }
  }
}
