// Stand-in for the NGUI user-interface plug-in for Unity (2.x API): widgets, sprites, labels, panels. Plain holders
// with no drawing; only the members the project calls.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int depth;
	public Material material;

	public Transform cachedTransform {
		get { return transform; }
	}

	// In units of the widget's scale: (1, 1) for pictures.
	public virtual Vector2 relativeSize {
		get { return new Vector2 (1, 1); }
	}

	public void MakePixelPerfect ()
	{
	}

	public void MarkAsChanged ()
	{
	}
}

public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName;
}

public class UISlicedSprite : UISprite
{
	public bool fillCenter = true;
}

public class UITexture : UIWidget
{
}

// Printed size in units of the font size (the label's scale): characters are half as wide as a line is high;
// lineWidth (in scaled units, 0 = none) wraps at spaces.
public class UILabel : UIWidget
{
	public string text = "";
	public int lineWidth;

	public override Vector2 relativeSize {
		get {
			int max = lineWidth > 0 ? Math.Max (1, (int)(lineWidth / transform.localScale.x / 0.5f)) : int.MaxValue;
			List<string> lines = new List<string> ();
			foreach (string paragraph in (text ?? "").Split ('\n')) {
				string line = "";
				foreach (string word in paragraph.Split (' ')) {
					if (line.Length > 0 && line.Length + 1 + word.Length > max) {
						lines.Add (line);
						line = word;
					} else
						line = line.Length > 0 ? line + " " + word : word;
				}
				lines.Add (line);
			}
			int longest = 0;
			foreach (string l in lines)
				longest = Math.Max (longest, l.Length);
			return new Vector2 (longest * 0.5f, lines.Count);
		}
	}
}

// A blank placeholder atlas: it holds no sprites.
public class UIAtlas : MonoBehaviour
{
	public List<string> GetListOfSprites ()
	{
		return new List<string> ();
	}
}

public class UIPanel : MonoBehaviour
{
	public Vector4 clipRange;
}

// Sends functionName (with this object as argument) to target, or to itself, when the UI camera delivers the trigger.
public class UIButtonMessage : MonoBehaviour
{
	public enum Trigger
	{
		OnClick,
		OnPress,
		OnRelease
	}

	public GameObject target;
	public string functionName;
	public Trigger trigger = Trigger.OnClick;

	void OnClick ()
	{
		if (trigger == Trigger.OnClick)
			Send ();
	}

	void OnPress (bool isPressed)
	{
		if (isPressed ? trigger == Trigger.OnPress : trigger == Trigger.OnRelease)
			Send ();
	}

	void Send ()
	{
		(target ?? gameObject).SendMessage (functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}

public class UIAnchor : MonoBehaviour
{
}

// Moves the object's localPosition towards target while enabled, then disables itself.
public class SpringPosition : MonoBehaviour
{
	public Vector3 target;

	void Update ()
	{
		Vector3 d = target - transform.localPosition;
		transform.localPosition += d * Math.Min (1, 10 * Time.deltaTime);
		if ((target - transform.localPosition).magnitude < 0.01f) {
			transform.localPosition = target;
			enabled = false;
		}
	}
}

public static class NGUITools
{
	// Sends the message to every active object (no receiver needed).
	public static void Broadcast (string funcName)
	{
		foreach (GameObject go in GameObject.all.ToArray ())
			if (go.activeInHierarchy)
				go.SendMessage (funcName, SendMessageOptions.DontRequireReceiver);
	}
}
