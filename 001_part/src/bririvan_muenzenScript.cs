/*
 * Shows the coin sprite and restarts its animation from frame 0 when animate is called; stop hides
 * the sprite and does not read its mod argument.
 */
#pragma warning disable 114

using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class bririvan_muenzenScript : MonoBehaviour
{
	private UISpriteAnimationGHSLstone animScript;

	private bririvan_mainControl mainCon;

	public virtual void Awake()
	{
		animScript = GetComponent("UISpriteAnimationGHSLstone") as UISpriteAnimationGHSLstone;
		mainCon = GameObject.Find("main").GetComponent("bririvan_mainControl") as bririvan_mainControl;
	}

	public virtual void animate()
	{
		(GetComponent(typeof(UISprite)) as UISprite).enabled = true;
		animScript.mIndex = 0;
		animScript.mPlay = true;
	}

	public virtual void stop(string mod)
	{
		Debug.Log("muenzen stop");
		(GetComponent(typeof(UISprite)) as UISprite).enabled = false;
	}
}
