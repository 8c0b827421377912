using System;
using UnityEngine;

/// <summary>
/// Opening and closing the detail view: its camera shows it, and activated tells mainControl that
/// it covers the carousel.
/// </summary>
public partial class detailGUIscript
{
	public void showView()
	{
		Vector3 pos = contentBox.transform.localPosition;
		pos.y = scrollPanel.clipRange.w / 2f;
		contentBox.transform.localPosition = pos;
		cam.enabled = true;
		activated = true;
	}
	
	public void hideView()
	{
		cam.enabled = false;
		activated = false;
	}
	
	/// <summary>
	/// The close button: hides the view, clears it and brings the settings buttons back.
	/// </summary>
	public void close()
	{
		hideView();
		eraseContent();
		mainCon.settingsBox.GetComponent("menuBoxSettingsScript").SendMessage("showHideSettingsButtons", "all");
	}
}
