using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Frame animation of the UISprite on the same object. While mPlay is set it advances mIndex at
/// mFPS; after the last frame (mSlideFrameNum when sliding, else mFrameNum) it stops, rewinds and
/// sends "stop" with "blast" (sliding) or "norm" to the object's scripts.
/// </summary>
public class UISpriteAnimationBRIRIVAN : MonoBehaviour
{
	public int mFPS = 30;
	public bool mPlay;
	public bool mSliding;
	public int mIndex;
	public int mFrameNum;
	public int mSlideFrameNum;
	public string namePrefix = "";

	private UISprite mSprite;
	private List<string> mSpriteNames = new List<string>();
	private float mDelta;

	/// <summary>
	/// The frames are the sprites of the current atlas whose names start with namePrefix, sorted.
	/// </summary>
	public void RebuildSpriteList()
	{
		if (mSprite == null) mSprite = GetComponent<UISprite>();
		mSpriteNames = SpriteNames(mSprite, namePrefix);
	}

	/// <summary>
	/// The sprites of the sprite's current atlas whose names start with prefix, sorted.
	/// </summary>
	public static List<string> SpriteNames(UISprite sprite, string prefix)
	{
		List<string> names = new List<string>();
		if (sprite.atlas != null)
		{
			foreach (string spriteName in sprite.atlas.GetListOfSprites())
			{
				if (spriteName.StartsWith(prefix)) names.Add(spriteName);
			}
		}
		names.Sort();
		return names;
	}

	void Update()
	{
		if (!mPlay) return;
		mDelta += Time.deltaTime;
		float rate = 1f / mFPS;
		while (mPlay && mDelta >= rate)
		{
			mDelta -= rate;
			mIndex++;
			if (mIndex >= (mSliding ? mSlideFrameNum : mFrameNum))
			{
				mPlay = false;
				mIndex = 0;
				mDelta = 0;
				SendMessage("stop", mSliding ? "blast" : "norm");
			}
			else if (mIndex < mSpriteNames.Count)
			{
				mSprite.spriteName = mSpriteNames[mIndex];
			}
		}
	}
}
