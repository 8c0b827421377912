using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Frame animation of the UISprite on the same object over the atlas sprites named mPrefix...
/// At the end of a pass it stops and sends "stop" to the object's scripts.
/// </summary>
public class UISpriteAnimationGHSLstone : MonoBehaviour
{
	public int mFPS = 30;
	public bool mPlay;
	public int mIndex;
	public string mPrefix = "";

	private UISprite mSprite;
	private List<string> mSpriteNames = new List<string>();
	private float mDelta;

	public void RebuildSpriteList()
	{
		if (mSprite == null) mSprite = GetComponent<UISprite>();
		mSpriteNames = UISpriteAnimationBRIRIVAN.SpriteNames(mSprite, mPrefix);
	}

	/// <summary>
	/// Stops and rewinds to the first frame.
	/// </summary>
	public void resetAnim()
	{
		mPlay = false;
		mIndex = 0;
		mDelta = 0;
	}

	void Update()
	{
		if (!mPlay) return;
		mDelta += Time.deltaTime;
		float rate = 1f / mFPS;
		while (mPlay && mDelta >= rate)
		{
			mDelta -= rate;
			if (mIndex < mSpriteNames.Count) mSprite.spriteName = mSpriteNames[mIndex];
			mIndex++;
			if (mIndex >= mSpriteNames.Count)
			{
				resetAnim();
				SendMessage("stop", "end");
			}
		}
	}
}
