/*
 * Plays the skeleton sprite animation at a horizontal spot chosen from mainCon.slideCounter. When
 * the animation reaches frame 17 it calls animateStones once with that counter. stop hides the
 * sprite and clears the flags, so the next animate can trigger the stones again.
 */
#pragma warning disable 114

using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class bririvan_skeletonScript : MonoBehaviour
{
	private UISpriteAnimationBRIRIVAN animScript;

	private bririvan_mainControl mainCon;

	public bool isPlaying;

	public bool stoneTriggered;

	public int currentFrame;

	public virtual void Awake()
	{
		animScript = GetComponent("UISpriteAnimationBRIRIVAN") as UISpriteAnimationBRIRIVAN;
		mainCon = GameObject.Find("main").GetComponent("bririvan_mainControl") as bririvan_mainControl;
	}

	public virtual void Update()
	{
		if (isPlaying && !stoneTriggered && animScript.mIndex >= 17)
		{
			mainCon.animateStones(mainCon.slideCounter);
			stoneTriggered = true;
		}
	}

	public virtual void animate()
	{
		int slideCounter = mainCon.slideCounter;
		Vector3 position = transform.localPosition;
		// Counters 0 to 3 use fixed positions. Larger ones step 20 to the left per count from
		// -420, e.g. 4 gives -420 + 3 × -20 = -480.
		if (slideCounter == 0)
		{
			position.x = -412;
		}
		else if (slideCounter == 1)
		{
			position.x = -424;
		}
		else if (slideCounter == 2)
		{
			position.x = -440;
		}
		else if (slideCounter == 3)
		{
			position.x = -450;
		}
		else
		{
			position.x = -420 + (mainCon.slideCounter - 1) * -20;
		}
		transform.localPosition = position;
		// Above 8 the skeleton is only moved: it is not shown or played, and isPlaying is not set
		// here.
		if (mainCon.slideCounter <= 8)
		{
			animScript.RebuildSpriteList();
			(GetComponent(typeof(UISprite)) as UISprite).enabled = true;
			animScript.mPlay = true;
			isPlaying = true;
		}
	}

	public virtual void stop()
	{
		isPlaying = false;
		animScript.mPlay = false;
		animScript.RebuildSpriteList();
		(GetComponent(typeof(UISprite)) as UISprite).MakePixelPerfect();
		stoneTriggered = false;
		(GetComponent(typeof(UISprite)) as UISprite).enabled = false;
	}
}
