// The default mode: the kiosk. Loads scene KIOSK, runs its frames and reads one command a line from stdin, as a user
// would give it (the UI camera delivering taps to the object named):
//   tap NAME, hold NAME SECONDS, swipe left|right|up|down, drag NAME DX (a slider), key Escape|Menu, yes, no,
//   pause, resume, wait SECONDS, show, quit. Once a game's level is loaded, its own commands apply.
// NAME is an object's name, e.g. "teaser 0"; of several objects with that name, the one nearest the camera
// that can be hit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class KioskStart
{
	public static int Run (string[] args, TextReader input, TextWriter output)
	{
		Boot ();
		output.Write (Show ());
		string line;
		while ((line = input.ReadLine ()) != null)
			try {
				if (!Execute (line, output))
					break;
			} catch (Exception e) when (e is ArgumentException || e is FormatException) {
				output.WriteLine (e.Message);
			}
		// the program closes: the running level is destroyed and stores its game state
		StandInPlayer.Reset ();
		return 0;
	}

	public static void Boot ()
	{
		StandInPlayer.Reset ();
		KioskScene.Register ();
		BririvanScene.Register ();
		Application.LoadLevel ("KIOSK");
		StandInPlayer.Run (4);
	}

	// Runs one command; false when the program ends (quit, or the kiosk quit). While a game's level runs, the
	// commands are the level's (see BririvanStart).
	public static bool Execute (string line, TextWriter output)
	{
		string[] w = line.Trim ().Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return true;
		if (Application.loadedLevelName == BririvanScene.Name && w [0] != "quit") {
			if (!BririvanStart.Command (line.Trim (), output))
				output.WriteLine ("unknown command: " + line.Trim ());
			return true;
		}
		string rest = string.Join (" ", w, 1, w.Length - 1);
		switch (w [0]) {
		case "tap":
			Tap (rest);
			break;
		case "hold":
			Hold (string.Join (" ", w, 1, w.Length - 2), Number (w [w.Length - 1]));
			break;
		case "swipe":
			Swipe (rest);
			break;
		case "drag":
			Find (string.Join (" ", w, 1, w.Length - 2)).SendMessage ("OnDrag", new Vector2 (Number (w [w.Length - 1]), 0));
			StandInPlayer.Run (0.5f);
			break;
		case "key":
			StandInPlayer.PressKey ((KeyCode)Enum.Parse (typeof(KeyCode), rest, true));
			StandInPlayer.Run (0.5f);
			break;
		case "yes":
		case "no":
			Tap ("dialog_" + w [0] + "BTN");
			break;
		case "pause":
		case "resume":
			foreach (GameObject go in GameObject.all.ToArray ())
				if (go.activeInHierarchy)
					go.SendMessage ("OnApplicationPause", w [0] == "pause", SendMessageOptions.DontRequireReceiver);
			StandInPlayer.Run (2);
			break;
		case "wait":
			StandInPlayer.Run (Number (rest));
			break;
		case "show":
			output.Write (Show ());
			break;
		case "quit":
			return false;
		default:
			output.WriteLine ("unknown command: " + line.Trim ());
			break;
		}
		if (Application.quitRequested)
			output.WriteLine ("the kiosk quit");
		return !Application.quitRequested;
	}

	static float Number (string s)
	{
		return float.Parse (s, CultureInfo.InvariantCulture);
	}

	// The object of that name nearest the camera that can be hit (active, with an enabled collider).
	public static GameObject Find (string name)
	{
		GameObject found = null;
		float best = float.MaxValue;
		foreach (GameObject go in GameObject.all)
			if (go.name == name && go.activeInHierarchy && go.GetComponent<BoxCollider> () is BoxCollider c && c.enabled) {
				float d = (go.transform.position - Camera.main.transform.position).magnitude;
				if (d < best) {
					best = d;
					found = go;
				}
			}
		if (found == null)
			throw new ArgumentException ("no object named " + name + " that can be hit");
		return found;
	}

	// A press and release on the object, then the click as the UI camera delivers it on release.
	public static void Tap (string name)
	{
		GameObject go = Find (name);
		StandInPlayer.Click (StandInPlayer.ScreenPoint (go.transform.position));
		StandInPlayer.Step (1f / 30);
		go.SendMessage ("OnPress", true, SendMessageOptions.DontRequireReceiver);
		StandInPlayer.Step (1f / 30);
		go.SendMessage ("OnPress", false, SendMessageOptions.DontRequireReceiver);
		go.SendMessage ("OnClick", SendMessageOptions.DontRequireReceiver);
		StandInPlayer.Run (1);
	}

	public static void Hold (string name, float seconds)
	{
		GameObject go = Find (name);
		StandInPlayer.MouseDown (StandInPlayer.ScreenPoint (go.transform.position));
		StandInPlayer.Step (1f / 30);
		go.SendMessage ("OnPress", true, SendMessageOptions.DontRequireReceiver);
		StandInPlayer.Run (seconds);
		StandInPlayer.MouseUp ();
		StandInPlayer.Step (1f / 30);
		go.SendMessage ("OnPress", false, SendMessageOptions.DontRequireReceiver);
		StandInPlayer.Run (0.5f);
	}

	// A drag across the screen: left shows the next page, up scrolls the page down.
	public static void Swipe (string direction)
	{
		Vector3 from = new Vector3 (480, 320, 0), by;
		switch (direction) {
		case "left":
			by = new Vector3 (-400, 0, 0);
			break;
		case "right":
			by = new Vector3 (400, 0, 0);
			break;
		case "up":
			by = new Vector3 (0, 300, 0);
			break;
		case "down":
			by = new Vector3 (0, -300, 0);
			break;
		default:
			throw new ArgumentException ("swipe left, right, up or down");
		}
		StandInPlayer.MouseDown (from);
		StandInPlayer.Step (1f / 30);
		for (int i = 1; i <= 5; i++) {
			StandInPlayer.MouseMove (from + by * (i / 5f));
			StandInPlayer.Step (1f / 30);
		}
		StandInPlayer.MouseUp ();
		StandInPlayer.Run (1);
	}

	// What the screen shows: the front box's page and teasers, the detail view, the dialog, the settings.
	public static string Show ()
	{
		StringWriter o = new StringWriter ();
		if (Application.loadedLevelName != "KIOSK")
			return "level " + Application.loadedLevelName + ": " + BririvanStart.Show () + "\n";
		mainControl main = GameObject.Find ("main").GetComponent<mainControl> ();
		int page = (int)main.PmScript.CurrentPage.x;
		GameObject box = GameObject.Find ("box_" + page);
		if (GameObject.Find ("BgBusySymbol") != null)
			o.WriteLine ("busy");
		if (box != null) {
			menuBoxScript m = box.GetComponent<menuBoxScript> ();
			GUIgroupScript g = m.guiGroup.GetComponent<GUIgroupScript> ();
			o.WriteLine ("page " + page + " " + m.headline.text + (m.noConnectSym.activeSelf ? " (no connection)" : "") + ", scroll " + Mathf.Round (g.scrollGroup.localPosition.y));
			List<Transform> teasers = new List<Transform> ();
			foreach (Transform t in g.scrollGroup)
				if (t.localPosition.y < 1000)
					teasers.Add (t);
			teasers.Sort ((a, b) => b.localPosition.y.CompareTo (a.localPosition.y));
			foreach (Transform t in teasers)
				o.WriteLine ("  " + t.name + ": " + Texts (t.gameObject));
		}
		detailGUIscript detail = GameObject.Find ("detailView").GetComponent<detailGUIscript> ();
		if (detail.activated) {
			detailContentBox c = detail.contentBox.GetComponent<detailContentBox> ();
			o.WriteLine ("detail (" + (detail.textMode ? "text" : "picture") + "): " + Texts (detail.contentBox));
			detailLinkScript link = c.linkBox.GetComponent<detailLinkScript> ();
			if (link.boxLabel.enabled)
				o.WriteLine ("  link: " + link.boxLabel.text + " -> " + link.getTarget ());
		}
		DialogBoxScript dialog = main.DialogBoxObj;
		if (dialog.isActive)
			o.WriteLine ("dialog: " + dialog.text.Replace ("\n", " / "));
		if (main.SettingsBackButton.activeSelf) {
			o.Write ("settings:");
			foreach (string name in new[] { "BTN_push_on", "BTN_push_off", "BTN_ResetGames", "BTN_RestoreInAppPurchases" })
				o.Write (" " + name + (GameObject.Find (name).GetComponent<settingsButtonScript> ().isToggled ? " on," : " off,"));
			o.WriteLine (" volume " + GameObject.Find ("volumeSlider").GetComponent<settingsSliderScript> ().value.ToString ("0.00", CultureInfo.InvariantCulture));
		}
		return o.ToString ();
	}

	// The texts of the object's shown labels, its shown markers (sprites such as buy, busy, loadBar) and pictures.
	static string Texts (GameObject go)
	{
		List<string> texts = new List<string> ();
		foreach (Component c in go.GetComponentsInChildren (typeof(UIWidget)))
			if (c is UILabel l && l.enabled && l.text != string.Empty && !l.name.EndsWith ("Tester"))
				texts.Add (l.text.Replace ("\n", " "));
			else if ((c.GetType () == typeof(UISprite) || c is UITexture && ((UIWidget)c).material?.mainTexture != null)
				&& ((UIWidget)c).enabled && c.transform.parent == go.transform)
				texts.Add ("[" + c.name + (c.name == "loadBar" ? " " + c.transform.localScale.x : "") + "]");
		return string.Join (" | ", texts);
	}
}
