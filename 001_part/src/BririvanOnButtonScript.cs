/// <summary>
/// A button of the D&B (or of a screen shown on it). A press goes to the D&B, which sends
/// OnButton(this) to its ButtonMsgReceivingObject; releases send nothing.
/// </summary>
public class BririvanOnButtonScript : UnityEngine.MonoBehaviour {

  // public members //

  public string ButtonName;

  public bool ButtonPressedFlag { get { return mButtonPressedFlag; } }

  // true while the D&B lights this button
  public bool LitFlag;


  // member functions //

  /// <summary>
  /// A mouse press counts when this button's collider is the nearest one under the pointer.
  /// </summary>
  private void Update() {

    if (UnityEngine.Input.GetMouseButtonDown(0)) {
      UnityEngine.RaycastHit[] hits = UnityEngine.Physics.RaycastAll(
        UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition), float.MaxValue);
      if ((hits.Length > 0) && (hits[0].collider.gameObject == gameObject)) {
        mButtonPressedFlag = true;
        welrara.BririvanDandBScript.OnButtonPressed(this);
      }
    } else if (!UnityEngine.Input.GetMouseButton(0)) {
      mButtonPressedFlag = false;
    }
  }


  // member variables //

  private bool mButtonPressedFlag;
}
