using System;
using UnityEngine;

/// <summary>
/// A settings switch. Its state shows as the toggled sprite; the buttons under one parent form a
/// radio group for toggleOthers. A press goes to mainControl.UIbuttonClicked, which decides.
/// </summary>
[Serializable]
public class settingsButtonScript : MonoBehaviour
{
	public bool isToggled;
	public UIWidget toggledSprite;
	public float clickTime = 0.3f;
	
	private mainControl mainCon;
	
	public void Start()
	{
		mainCon = GameObject.Find("main").GetComponent("mainControl") as mainControl;
	}
	
	public void OnClick()
	{
		mainCon.UIbuttonClicked(gameObject);
	}
	
	public void toggle(bool para)
	{
		isToggled = para;
		toggledSprite.enabled = para;
	}
	
	/// <summary>
	/// Sets the other switches under the same parent to the opposite state.
	/// </summary>
	public void toggleOthers(bool para)
	{
		foreach (Component other in transform.parent.GetComponentsInChildren(typeof(settingsButtonScript)))
			if (other != this)
				(other as settingsButtonScript).toggle(!para);
	}
	
	/// <summary>
	/// Shows para for clickTime seconds as the answer to a press, then the state before.
	/// </summary>
	public void toogleClick(bool para)
	{
		bool before = isToggled;
		toggle(para);
		Invoke(before ? "toggleOn" : "toggleOff", clickTime);
	}
	
	public void toggleOn()
	{
		toggle(true);
	}
	
	public void toggleOff()
	{
		toggle(false);
	}
}
