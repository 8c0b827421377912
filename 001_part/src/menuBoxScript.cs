using System;
using UnityEngine;

/// <summary>
/// One box of the carousel: its headline, its page (the child GUIgroup) and the two scroll arrows,
/// whose colliders are tagged topArrowBTN and btmArrowBTN.
/// </summary>
[Serializable]
public class menuBoxScript : MonoBehaviour
{
	public int ID;
	public UILabel headline;
	public GameObject topArrow;
	public GameObject btmArrow;
	public GameObject noConnectSym;
	public GameObject guiGroup;
	
	private GUIgroupScript mGroupScript;
	
	public void setHeadLine(string tx)
	{
		headline.text = tx;
	}
	
	public void setID(int val)
	{
		ID = val;
	}
	
	public int getID()
	{
		return ID;
	}
	
	public void setGuiGroup(GameObject group)
	{
		guiGroup = group;
		mGroupScript = group.GetComponent("GUIgroupScript") as GUIgroupScript;
	}
	
	/// <summary>
	/// Must come before the page's Start: the page ID picks its scroll offset and pager page.
	/// </summary>
	public void setGroupID(int val)
	{
		mGroupScript.setID(val);
	}
	
	public void showNoConnectSym(bool para)
	{
		noConnectSym.SetActive(para);
	}
	
	public void scrollContents(int para)
	{
		mGroupScript.scrollContents(para);
	}
	
	public void activateTeasers(bool para)
	{
		mGroupScript.activateTeasers(para);
	}
	
	public void show()
	{
		headline.enabled = true;
	}
	
	public void hide()
	{
		headline.enabled = false;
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
