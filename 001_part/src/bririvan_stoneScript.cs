/*
 * Swaps a stone sprite between a static image and an animation. animate picks one of two animation
 * atlases held by the main control, based on symbolName, then restarts the frame animation. stop
 * pauses it. resetAnim puts back the static atlas and the sprite named by symbolName. Start must
 * run first, because it caches the main control and the animation component that the other three
 * methods use.
 */
using System;
using UnityEngine;

[Serializable]
public class bririvan_stoneScript : MonoBehaviour
{
	private bririvan_mainControl mainCon;
	private UISpriteAnimationGHSLstone animScript;
	
	public string symbolName;
	
	public new void Start()
	{
		// Looks up the object named "main"; if it is absent, this line throws, and so do all later
		// calls.
		mainCon = GameObject.Find("main").GetComponent("bririvan_mainControl") as bririvan_mainControl;
		animScript = GetComponent("UISpriteAnimationGHSLstone") as UISpriteAnimationGHSLstone;
	}
	
	public new void animate()
	{
		string symbol = symbolName;
		// A symbolName not among these cases leaves the current atlas in place, but the animation
		// is still rebuilt and played below.
		switch(symbol)
		{
		case "1steine_000":
			((UISprite)GetComponent(typeof(UISprite))).atlas = mainCon.stones12350;
			break;
		case "2steine_0010":
			((UISprite)GetComponent(typeof(UISprite))).atlas = mainCon.stones12350;
			break;
		case "3steine_010":
			((UISprite)GetComponent(typeof(UISprite))).atlas = mainCon.stones12350;
			break;
		case "10steine_010":
			((UISprite)GetComponent(typeof(UISprite))).atlas = mainCon.stones10203040;
			break;
		case "20steine_000":
			((UISprite)GetComponent(typeof(UISprite))).atlas = mainCon.stones10203040;
			break;
		case "30steine_000":
			((UISprite)GetComponent(typeof(UISprite))).atlas = mainCon.stones10203040;
			break;
		case "40steine_000":
			((UISprite)GetComponent(typeof(UISprite))).atlas = mainCon.stones10203040;
			break;
		case "50steine_000":
			((UISprite)GetComponent(typeof(UISprite))).atlas = mainCon.stones12350;
			break;
		}
		// The frame list is rebuilt after the atlas swap, so the frames come from the newly
		// assigned atlas.
		animScript.RebuildSpriteList();
		animScript.mPlay = true;
	}
	
	public new void stop()
	{
		animScript.mPlay = false;
	}
	
	public new void resetAnim()
	{
		// The animation is reset before the atlas and sprite are restored.
		animScript.resetAnim();
		((UISprite)GetComponent(typeof(UISprite))).atlas = mainCon.stoneAtlas;
		((UISprite)GetComponent(typeof(UISprite))).spriteName = symbolName;
		((UISprite)GetComponent(typeof(UISprite))).MakePixelPerfect();
	}
}
