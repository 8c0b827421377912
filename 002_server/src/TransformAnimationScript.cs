/// <summary>
/// Setting MoveTo moves localPosition there in a straight line over Duration seconds.
/// </summary>
public class TransformAnimationScript : UnityEngine.MonoBehaviour {

  // public members //

  public float Duration = 0.3f;

  public UnityEngine.Vector3 MoveTo {
    set {
      mFrom = transform.localPosition;
      mTo = value;
      mTime = 0;
      mMovingFlag = true;
      Advance(0);
    }
  }


  // member functions //

  private void Update() {

    if (mMovingFlag) {
      Advance(UnityEngine.Time.deltaTime);
    }
  }

  // A Duration of 0 puts the object there at once.
  private void Advance(float deltaTime) {

    mTime += deltaTime;
    mMovingFlag = mTime < Duration;
    transform.localPosition = mMovingFlag ? mFrom + (mTo - mFrom) * (mTime / Duration) : mTo;
  }


  // member variables //

  private UnityEngine.Vector3 mFrom;
  private UnityEngine.Vector3 mTo;
  private float mTime;
  private bool mMovingFlag;
}
