// Stand-in for the iTween tweening plug-in for Unity: MoveTo, ScaleTo, ValueTo with delay, time, easing and the
// onUpdate/onComplete callbacks, Hash, Init, Stop. Each tween is an iTween component on the tweened object, advanced
// by its Update (so StandInPlayer.Step drives it). Argument keys are compared case-insensitively; callback values
// are converted to the receiver's parameter type (int/float). Only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each MoveTo, ScaleTo or ValueTo adds its own component. Update waits out the delay, then Begin
/// takes the start values and ends any running tweens of the same kind. Each frame after that
/// applies the eased fraction and sends onupdate, and at the end the component destroys itself and
/// sends oncomplete.
/// </summary>
public class iTween : MonoBehaviour
{
	Dictionary<string, object> args;
	string type;
	float delay, duration, elapsed;
	bool running, unscaled;
	Vector3 from, to;
	float fromValue, toValue;
	Func<float, float> ease;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable h = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			h [args [i]] = args [i + 1];
		return h;
	}

	/// <summary>
	/// This does nothing in this stub, unlike iTween, whose Init prepares the object for its first
	/// tween.
	/// </summary>
	public static void Init (GameObject target)
	{
	}

	public static void Stop (GameObject target)
	{
		foreach (iTween t in target.GetComponents<iTween> ())
			Destroy (t);
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Launch (target, "move", args);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Launch (target, "scale", args);
	}

	public static void ValueTo (GameObject target, Hashtable args)
	{
		Launch (target, "value", args);
	}

	static void Launch (GameObject target, string type, Hashtable hash)
	{
		iTween t = target.AddComponent<iTween> ();
		t.type = type;
		t.args = new Dictionary<string, object> (StringComparer.OrdinalIgnoreCase);
		foreach (DictionaryEntry e in hash)
			t.args [(string)e.Key] = e.Value;
		t.delay = t.Float ("delay", 0);
		t.duration = t.Float ("time", 1);
		t.unscaled = t.args.TryGetValue ("ignoretimescale", out object u) && (bool)u;
		t.ease = Ease (t.args.TryGetValue ("easetype", out object name) ? name.ToString () : "easeOutExpo");
	}

	float Float (string key, float value)
	{
		return args.TryGetValue (key, out object v) ? Convert.ToSingle (v) : value;
	}

	Vector3 Current {
		get {
			if (type == "scale")
				return transform.localScale;
			return args.TryGetValue ("islocal", out object l) && (bool)l ? transform.localPosition : transform.position;
		}
		set {
			if (type == "scale")
				transform.localScale = value;
			else if (args.TryGetValue ("islocal", out object l) && (bool)l)
				transform.localPosition = value;
			else
				transform.position = value;
		}
	}

	// The start values are taken when the delay is over; a tween of the same kind on the object then stops.
	void Begin ()
	{
		running = true;
		foreach (iTween other in GetComponents<iTween> ())
			if (other != this && other.running && other.type == type)
				Destroy (other);
		if (type == "value") {
			fromValue = Float ("from", 0);
			toValue = Float ("to", 0);
			return;
		}
		from = Current;
		to = args.TryGetValue ("scale", out object s) && s is Vector3 v ? v : from;
		to.x = Float ("x", to.x);
		to.y = Float ("y", to.y);
	}

	void Update ()
	{
		elapsed += unscaled ? Time.unscaledDeltaTime : Time.deltaTime;
		if (!running) {
			if (elapsed < delay)
				return;
			elapsed -= delay;
			Begin ();
		}
		float t = duration > 0 ? Math.Min (1, elapsed / duration) : 1;
		float f = t < 1 ? ease (t) : 1;
		object value;
		if (type == "value")
			value = fromValue + (toValue - fromValue) * f;
		else {
			Current = from + (to - from) * f;
			value = null;
		}
		Callback ("onupdate", type == "value" ? value : Arg ("onupdateparams"));
		if (t >= 1) {
			Destroy (this);
			Callback ("oncomplete", Arg ("oncompleteparams"));
		}
	}

	object Arg (string key)
	{
		return args.TryGetValue (key, out object v) ? v : null;
	}

	void Callback (string key, object value)
	{
		if (!args.TryGetValue (key, out object method))
			return;
		GameObject target = Arg (key + "target") as GameObject ?? gameObject;
		foreach (Component c in target.GetComponents<Component> ())
			c.Call ((string)method, new object[] { value }, true, true);
	}

	static Func<float, float> Ease (string name)
	{
		switch (name) {
		case "linear":
			return t => t;
		case "easeInCubic":
			return t => t * t * t;
		case "easeOutCubic":
			return t => (t - 1) * (t - 1) * (t - 1) + 1;
		case "easeInOutCubic":
			return t => t < 0.5f ? 4 * t * t * t : 1 + 4 * (t - 1) * (t - 1) * (t - 1);
		case "easeInExpo":
			return t => (float)Math.Pow (2, 10 * (t - 1));
		case "easeOutElastic":
			return t => t <= 0 ? 0 : (float)(Math.Pow (2, -10 * t) * Math.Sin ((t - 0.075) * 2 * Math.PI / 0.3) + 1);
		default:
			// Any other ease name falls back to easeOutExpo here, while iTween itself has many
			// more curves.
			return t => 1 - (float)Math.Pow (2, -10 * t);
		}
	}
}
