/*
 * Drives the detail panel's link button. It holds a target string and a label text. show and hide
 * toggle both the background and the label. callLink sends the target to the main control's
 * linkClicked. detailContentBox configures the button by message.
 */
using System;
using UnityEngine;

[Serializable]
public class detailLinkScript : MonoBehaviour
{
	private mainControl mainCon;
	private string targetUrl;
	public UISlicedSprite boxBG;
	public UILabel boxLabel;
	
	public detailLinkScript()
	{
		targetUrl = string.Empty;
	}
	
	public new void Start()
	{
		// callLink depends on this lookup, so Start must have run before a click.
		mainCon = GameObject.Find("main").GetComponent("mainControl") as mainControl;
	}
	
	public new void show()
	{
		((Behaviour)boxBG).enabled = true;
		((Behaviour)boxLabel).enabled = true;
	}
	
	public new void hide()
	{
		((Behaviour)boxBG).enabled = false;
		((Behaviour)boxLabel).enabled = false;
	}
	
	public new void setText(string tx)
	{
		boxLabel.text = tx;
	}
	
	public new void setTarget(string url)
	{
		targetUrl = url;
	}
	
	public new string getTarget()
	{
		return targetUrl;
	}
	
	public new void setSize(int val)
	{
		int width = val;
		Vector3 localScale = ((Component)boxBG).transform.localScale;
		localScale.x = width;
		((Component)boxBG).transform.localScale = localScale;
		// The label wraps 75 units narrower than the box; for example, width 334 gives line width
		// 259.
		boxLabel.lineWidth = val - 75;
	}
	
	public new void callLink()
	{
		((Component)mainCon).SendMessage("linkClicked", getTarget());
	}
}
