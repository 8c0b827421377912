/// <summary>
/// Plays the frames 0 .. FrameCount-1 of the object's sprite once, FramesPerSecond per second.
/// </summary>
public class SpriteFrameAniScript : UnityEngine.MonoBehaviour {

  // public members //

  public int FrameCount = 1;
  public float FramesPerSecond = 25;


  // public member functions //

  public void Run() {

    StopCoroutine("RunCoR");
    StartCoroutine("RunCoR");
  }


  // member functions //

  private System.Collections.IEnumerator RunCoR() {

    SpriteScript sprite = GetComponent<SpriteScript>();
    for (int i = 0; i < FrameCount; i++) {
      sprite.FrameNr = i;
      yield return new UnityEngine.WaitForSeconds(1 / FramesPerSecond);
    }
  }
}
