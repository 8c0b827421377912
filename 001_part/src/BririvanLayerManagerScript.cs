/// <summary>
/// The project's named layers. GetLayerValue gives a layer's bit (1 << layer) for a camera's
/// cullingMask.
/// </summary>
public static class BririvanLayerManagerScript {

  // index = layer number: Unity's built-in layers 0-5, then the game's own
  static private readonly string[] msLayerNames = {
    "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Displays&Buttons"
  };

  public static int GetLayerValue(string layerName) {

    return 1 << System.Array.IndexOf(msLayerNames, layerName);
  }
}
