/*
 * Drives one looping firework sprite. It starts at a random on-screen spot, and animate plays it
 * after a delay set by timeOffset. stop hides it and, while reanimate is true, moves it and plays
 * it again.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class bririvan_fireworksElement : MonoBehaviour {
	
	private UISpriteAnimationBRIRIVAN animScript;
	private bririvan_mainControl mainCon;
	public bool reanimate = true;
	public int timeOffset;
	
	
	public virtual void Awake () {
		animScript = GetComponent("UISpriteAnimationBRIRIVAN") as UISpriteAnimationBRIRIVAN;
		mainCon = GameObject.Find("main").GetComponent("bririvan_mainControl") as bririvan_mainControl;
	}
	
	public virtual void Start () {
		randomizePosition();
	}
	
	public virtual void randomizePosition () {
		// Integer math keeps an 80-pixel margin. On an 800-pixel-wide screen x comes from
		// Random.Range(-320, 320), whose int upper bound is excluded.
		int tempW = UnityEngine.Random.Range(Screen.width/-2 + 80, (Screen.width/2 - 80));
		int tempH = UnityEngine.Random.Range(Screen.height/-2 + 80, (Screen.height/2 - 80));
		transform.localPosition = new Vector3(tempW, tempH, 0);
		animScript.enabled = true;
	}
	
	public virtual IEnumerator animate () {
		animScript.enabled = true;
		// Staggers the elements: a timeOffset of 3 waits 0.3 seconds before the animation restarts
		// at frame 0.
		yield return new WaitForSeconds(timeOffset * 0.1F);
		animScript.RebuildSpriteList();
		animScript.mIndex = 0;
		animScript.mSliding = false;
		((UISprite)GetComponent(typeof(UISprite))).enabled = true;
		animScript.mPlay = true;
	}
	
	public virtual void stop ( string mode ) {
		((UISprite)GetComponent(typeof(UISprite))).enabled = false;
		animScript.mSliding = false;
		animScript.mPlay = false;
		animScript.RebuildSpriteList();
		((UISprite)GetComponent(typeof(UISprite))).MakePixelPerfect();
		
		
		if (reanimate) {
			randomizePosition();
			StartCoroutine(animate());
		} else {
			animScript.enabled = false;
		}
		
	}
	
}
