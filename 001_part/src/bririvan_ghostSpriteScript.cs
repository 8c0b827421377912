/*
 * Plays a symbol's blast animation, then sends the sprite flying to a corner. setSymbol picks the
 * sprite names and atlas, and animate runs the blast. stop("blast") hands over to flyAway, whose
 * move tween ends by calling stop("fly"), which hides the sprite and clears isInUse. Awake and
 * Start find the "main" control and the "ghostContainer" transform by name.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bririvan_ghostSpriteScript : MonoBehaviour {
	
	private bririvan_mainControl mainCon;
	private  UISpriteAnimationBRIRIVAN animScript;
	private Transform ghostPanel;
	public int id;
	public bool isInUse;
	private int slideFrameNum;
	private UIAtlas blastAnim;
	public string blastName;
	public string ghostName;
	public Vector2[] cornerList;
	
	
	
	public virtual void Awake () {
		mainCon = GameObject.Find("main").GetComponent("bririvan_mainControl") as bririvan_mainControl;
		animScript = GetComponent("UISpriteAnimationBRIRIVAN") as UISpriteAnimationBRIRIVAN;
	}
	
	public virtual void Start () {
		ghostPanel = GameObject.Find("ghostContainer").transform;
	}
	
	public virtual void setID ( int idx ) {
		id = idx;
	}
	
	public virtual int getID () {
		return(id);
	}
	
	/// <summary>
	/// Only nr 11, 12 and 13 are handled, each with 32 slide frames, and the "freegame" mode picks
	/// the _FG blast atlas. Any other value keeps the previous names and atlas, but the atlas is
	/// still reassigned and the sprite list rebuilt.
	/// </summary>
	public virtual void setSymbol ( int nr, string mode ) {
		switch(nr) {
		case 11:
			ghostName = "symDukeani_32";
			blastName = "symDukeani_01";
			if(mainCon.gameMode == "freegame"){
				blastAnim = mainCon.sym_duke_blast_FG;			
			} else {
				blastAnim = mainCon.sym_duke_blast;
			}
			animScript.namePrefix = string.Empty;
			slideFrameNum = 32;
			break;
		
		case 12:
			ghostName = "symEarlani_32";
			blastName = "symEarlani_01";
			if(mainCon.gameMode == "freegame"){
				blastAnim = mainCon.sym_earl_blast_FG;			
			} else {
				blastAnim = mainCon.sym_earl_blast;
			}
			
			animScript.namePrefix = string.Empty;
			slideFrameNum = 32;
			break;
			
		case 13:
			ghostName = "symLordani_32";
			blastName = "symLordani_01";
			if(mainCon.gameMode == "freegame"){
				blastAnim = mainCon.sym_lord_blast_FG;			
			} else {
				blastAnim = mainCon.sym_lord_blast;
			}
			
			animScript.namePrefix = string.Empty;
			slideFrameNum = 32;
			break;
		
		}
		
		((UISprite)GetComponent(typeof(UISprite))).atlas = blastAnim;
		animScript.RebuildSpriteList();
		
		
	}
	
	public virtual void animate () {
		isInUse = true;
		((UISprite)GetComponent(typeof(UISprite))).enabled = true;
		// Alpha goes back to 1 because scaleMe fades it toward 0 during the previous fly-away.
		Color tempColor = ((UIWidget)GetComponent(typeof(UISprite))).color;
		tempColor.a = 1f;
		((UIWidget)GetComponent(typeof(UISprite))).color = tempColor;
		((UISprite)GetComponent(typeof(UISprite))).spriteName = blastName;
		animScript.mSlideFrameNum = slideFrameNum;
		((UISprite)GetComponent(typeof(UISprite))).MakePixelPerfect();
		animScript.mFPS = 30;
		animScript.mSliding = true;
		animScript.mPlay = true;
	}
	
	public virtual void flyAway () {
		((UISprite)GetComponent(typeof(UISprite))).spriteName = ghostName;
		animScript.RebuildSpriteList();
		// The ghost sprite starts at frame slideFrameNum, which is 32 for every handled symbol.
		animScript.mIndex = slideFrameNum;
		((UISprite)GetComponent(typeof(UISprite))).MakePixelPerfect();
		// cornerList is indexed by id, so each id must lie inside this public array.
		float xPos = cornerList[getID()].x;
		float yPos = cornerList[getID()].y;
		iTween.MoveTo(gameObject, new Hashtable(){
			{"time", 0.3f},
			{"x", xPos},
			
			{"y", yPos},
			
			{"easeType", "easeInCubic"}, 
			{"onComplete", "stop"}, 
			{"onCompleteTarget", gameObject}, 
			{"onCompleteParams", "fly"}
		});
		
	
		
		// Runs alongside the 0.3-second move and feeds values from 1 to 5 to scaleMe.
		iTween.ValueTo(gameObject, new Hashtable(){
					{"time", 0.3f},
					
					{"from", 1},
					{"to", 5},
					{"onUpdate", "scaleMe"},
					{"onUpdateTarget", gameObject}
					
		});
		
		mainCon.animateIvy();
	}
	
	/// <summary>
	/// Each update adds to the current scale instead of setting it. For example, val 2 adds 2.84 to
	/// x and 2 to y and sets alpha to 0.6; at val 5 alpha reaches 0. Updates are skipped while
	/// mainCon.paused is set.
	/// </summary>
	public virtual void scaleMe ( int val ) {
		if (!mainCon.paused) {
			Vector3 tempScale = transform.localScale;
			tempScale.x = tempScale.x + 1.42f * val;
			transform.localScale = tempScale;
			tempScale = transform.localScale;
			tempScale.y = tempScale.y + val;
			transform.localScale = tempScale;
			Color tempColor = ((UIWidget)GetComponent(typeof(UISprite))).color;
			tempColor.a = 1f - (val * 0.2f);
			((UIWidget)GetComponent(typeof(UISprite))).color = tempColor;
		}
	}
	
	/// <summary>
	/// Any value other than "blast" resets the frame index, marks the sprite free for reuse and
	/// hides it.
	/// </summary>
	public virtual void stop ( string para ) {
		
		if (para == "blast") {
			flyAway();
		} else {
			((UISprite)GetComponent(typeof(UISprite))).MakePixelPerfect();
			animScript.mIndex = 0;
			isInUse = false;
			((UISprite)GetComponent(typeof(UISprite))).enabled = false;
		}
	}

}
