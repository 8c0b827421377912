/*
 * Walks the bottom skeleton sprite across the screen. animate resets it to (-630, -185), waits 0.8
 * seconds and tweens it to (-330, -137) over 0.8 seconds. From 1.6 seconds, when that tween ends,
 * it moves to x 630 over 3 seconds and then calls animDone. Update swaps the frame set by position
 * and starts the coins once per pass, and animDone hides the sprite and resets everything for the
 * next pass.
 */
#pragma warning disable 114

using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class bririvan_skeletonBtmScript : MonoBehaviour
{
	private UISpriteAnimationGHSLstone animScript;

	private bririvan_mainControl mainCon;

	private bririvan_muenzenScript coinScript;

	private bool coinsTriggered;

	private int animState;

	public virtual void Awake()
	{
		animScript = GetComponent("UISpriteAnimationGHSLstone") as UISpriteAnimationGHSLstone;
		mainCon = GameObject.Find("main").GetComponent("bririvan_mainControl") as bririvan_mainControl;
		coinScript = GameObject.Find("muenzen").GetComponent("bririvan_muenzenScript") as bririvan_muenzenScript;
	}

	public virtual void animate()
	{
		(GetComponent(typeof(UISprite)) as UISprite).enabled = true;
		Vector3 position = transform.localPosition;
		position.x = -630;
		transform.localPosition = position;
		position = transform.localPosition;
		position.y = -185;
		transform.localPosition = position;
		iTween.MoveTo(gameObject, new Hash
		{
			{ "delay", 0.8f },
			{ "time", 0.8f },
			{ "x", -330 },
			{ "y", -137 },
			{ "isLocal", true },
			{ "easeType", "linear" }
		});
		iTween.MoveTo(gameObject, new Hash
		{
			{ "delay", 1.6f },
			{ "time", 3 },
			{ "x", 630 },
			{ "isLocal", true },
			{ "easeType", "linear" },
			{ "onComplete", "animDone" },
			{ "onCompleteTarget", gameObject }
		});
		walkCycle();
	}

	public virtual void walkCycle()
	{
		animScript.mIndex = 0;
		animScript.mPlay = true;
	}

	public virtual void stop(string mod)
	{
		walkCycle();
	}

	public virtual void Update()
	{
		// Inside -140..140 the frames switch to skelettB once (state 0→1). Leaving that band
		// switches to skelettA (1→2), and state 2 blocks further swaps until animDone resets it to
		// 0.
		if (!(transform.localPosition.x <= -140f) && !(transform.localPosition.x >= 140f))
		{
			if (animState == 0)
			{
				animScript.mPrefix = "skelettB";
				animScript.RebuildSpriteList();
				animState = 1;
			}
		}
		else if (animState == 1)
		{
			animScript.mPrefix = "skelettA";
			animScript.RebuildSpriteList();
			animState = 2;
		}
		// Coins start in the first frame where x reaches 200.
		if (!coinsTriggered && !(transform.localPosition.x < 200f))
		{
			coinsTriggered = true;
			coinScript.animate();
		}
	}

	public virtual void animDone()
	{
		Vector3 position = transform.localPosition;
		position.x = -630;
		transform.localPosition = position;
		coinsTriggered = false;
		animScript.mPlay = false;
		animScript.mIndex = 0;
		(GetComponent(typeof(UISprite)) as UISprite).enabled = false;
		animState = 0;
	}
}
