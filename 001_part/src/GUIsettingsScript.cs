/*
 * Stores an ID for a settings entry and, in callHome, reports a click to the mainControl on the
 * scene object named "main".
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public class GUIsettingsScript : MonoBehaviour
{
	private mainControl mainCon;
	private GUIgroupScript parentScript;
	
	[HideInInspector]public int ID;

	public GameObject parentGroup;

	public UIWidget bgBox;
	
	public virtual void  Start()
	{
        mainCon = (mainControl)GameObject.Find("main").GetComponent("mainControl");
        parentScript = parentGroup.GetComponent("GUIgroupSettingsScript") as GUIgroupScript;
	}
	
	public virtual void  setID( int val )
	{
        ID = val;
	}
	
	public virtual int getID()
	{
        return ID;
	}
	
	public virtual void  callHome()
	{
        // The message carries an Array of the fixed value 99 followed by this entry's ID.
        mainCon.SendMessage("teaserClicked", new Array( new object[] { 99, getID() } ));
	}
	
	public virtual void Main()
	{
	}

}
