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

  private void OnMouseDown() {

    mButtonPressedFlag = true;
    welrara.BririvanDandBScript.OnButtonPressed(this);
  }

  private void OnMouseUp() {

    mButtonPressedFlag = false;
  }


  // member variables //

  private bool mButtonPressedFlag;
}
