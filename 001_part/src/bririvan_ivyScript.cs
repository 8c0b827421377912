/*
 * Wraps one non-sliding sprite animation: animate rebuilds the sprite list and plays it, and stop
 * halts playback and restores the sprite's pixel-perfect size.
 */
using UnityEngine;

[System.Serializable]
public class bririvan_ivyScript : MonoBehaviour {
	private  UISpriteAnimationBRIRIVAN animScript;
	
	public virtual void Start () {
		animScript = GetComponent("UISpriteAnimationBRIRIVAN") as UISpriteAnimationBRIRIVAN;
		animScript.mSliding = false;
	}
	
	public virtual void animate () {
		animScript.RebuildSpriteList();
		animScript.mPlay = true;
	}
	
	public virtual void stop () {
		animScript.mPlay = false;
		animScript.RebuildSpriteList();
		((UISprite)GetComponent(typeof(UISprite))).MakePixelPerfect();
	}
	
}
