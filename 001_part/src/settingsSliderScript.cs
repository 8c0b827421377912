using System;
using UnityEngine;

/// <summary>
/// A 0..1 slider: a drag moves its thumb along width units and tells mainControl the new value.
/// </summary>
[Serializable]
public class settingsSliderScript : MonoBehaviour
{
	public Transform thumb;
	public float width = 300;
	public float value;
	
	private mainControl mainCon;
	
	public void Start()
	{
		mainCon = GameObject.Find("main").GetComponent("mainControl") as mainControl;
	}
	
	public void setSliderVal(float val)
	{
		value = Math.Clamp(val, 0, 1);
		Vector3 pos = thumb.localPosition;
		pos.x = value * width;
		thumb.localPosition = pos;
	}
	
	public void OnDrag(Vector2 delta)
	{
		setSliderVal(value + delta.x / width);
		mainCon.UIsliderChanged(gameObject.name, value);
	}
}
