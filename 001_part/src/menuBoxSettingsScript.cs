using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The settings page: slides up into view while the carousel slides away, and swaps the settings
/// button for the back button.
/// </summary>
[Serializable]
public class menuBoxSettingsScript : MonoBehaviour
{
	public GameObject topArrow;
	public GameObject btmArrow;
	public GUIgroupSettingsScript groupScript;
	
	private mainControl mainCon;
	
	public void Start()
	{
		mainCon = GameObject.Find("main").GetComponent("mainControl") as mainControl;
	}
	
	public void show()
	{
		iTween.Stop(gameObject);
		iTween.MoveTo(gameObject, new Hashtable{ {"delay", 0.4f}, {"time", 1}, {"y", -0.45f}, {"easeType", "easeOutExpo"} });
		mainCon.SettingsButton.SetActive(false);
		mainCon.SettingsBackButton.SetActive(true);
	}
	
	public void hide()
	{
		iTween.Stop(gameObject);
		iTween.MoveTo(gameObject, new Hashtable{ {"time", 0.6f}, {"y", -5}, {"easeType", "easeInExpo"} });
		mainCon.SettingsBackButton.SetActive(false);
		mainCon.SettingsButton.SetActive(true);
	}
	
	/// <summary>
	/// "none" hides the settings and Facebook buttons (while the detail view is open); any other
	/// value shows them again.
	/// </summary>
	public void showHideSettingsButtons(string which)
	{
		bool showFlag = which != "none";
		mainCon.SettingsButton.SetActive(showFlag);
		mainCon.FacebookButton.SetActive(showFlag);
	}
	
	public void scrollContents(int para)
	{
		groupScript.scrollContents(para);
	}
	
	public void showTopArrow()
	{
		topArrow.SetActive(true);
	}
	
	public void hideTopArrow()
	{
		topArrow.SetActive(false);
	}
	
	public void showBtmArrow()
	{
		btmArrow.SetActive(true);
	}
	
	public void hideBtmArrow()
	{
		btmArrow.SetActive(false);
	}
}
