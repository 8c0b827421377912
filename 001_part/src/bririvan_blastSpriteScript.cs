/*
 * Runs one symbol's blast animation on its own sprite. setSymbol has to come first: it picks the
 * atlas, first frame and frame prefix for a symbol and loads them into the attached
 * UISpriteAnimationBRIRIVAN. It picks the "_FG" atlas while mainCon.gameMode is "freegame". blast
 * shifts the sprite by a small offset, plays the frames at 25 fps and, for objects with nr below
 * 11, tweens them 272 units down. stop("blast") takes the offset back, stops the animation,
 * restores the first frame, hides the sprite and clears isInUse. Nothing in this class sets
 * isInUse to true.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bririvan_blastSpriteScript : MonoBehaviour
{
//internal
	private UISpriteAnimationBRIRIVAN animScript;
	private bririvan_mainControl mainCon;
	
//vars
	private int nr;
	private int id;
	/// <summary>
	/// Only stop clears this flag.
	/// </summary>
	public bool isInUse;
	
	private UIAtlas symbolSlide;
	/// <summary>
	/// Added to y in blast and taken away in stop, so the two calls cancel out. Every symbol case
	/// sets it to -2.
	/// </summary>
	private int blastAnimYoffset;
	private int frameNum;
	private int slideFrameNum;
	private UIAtlas symbolAtlas;
	private string symbolName;
	private string aniPrefix;
////////////////////////////////////////////
public void Awake()
{
	animScript = GetComponent( "UISpriteAnimationBRIRIVAN" ) as UISpriteAnimationBRIRIVAN;
	mainCon = GameObject.Find( "main" ).GetComponent( "bririvan_mainControl" ) as bririvan_mainControl;
}
////////////////////////////////////////////
public void Start ()
{
	( GetComponent ( typeof ( UISprite ) ) as UISprite ).enabled = false;
}
////////////////////////////////////////////
public void setNR ( int nrx )
{
	nr = nrx;
}
////////////////////////////////////////////
public int getNR ()
{
	return nr;
}
////////////////////////////////////////////
public void setID ( int idx )
{
	id = idx;
}
////////////////////////////////////////////
public int getID ()
{
	return id;
}
////////////////////////////////////////////
public void setSymbol ( int nr, string mode )
{
	( GetComponent ( typeof ( UISprite ) ) as UISprite ).enabled = false;

	// The parameter nr here is the symbol number 1 to 10 and hides the nr field set by setNR.
	// Numbers share an atlas in pairs: 1 and 2, 3 and 4, 5 and 6, 7 and 8, 9 and 10. Any other
	// value matches no case, and the symbol fields keep whatever they held before.
	switch ( nr )
	{
		case 1:
			symbolName = "symSchlossani_00";
			if ( mainCon.gameMode == "freegame" )	symbolSlide = mainCon.sym_schloss_uhr_blast_FG;
			else									symbolSlide = mainCon.sym_schloss_uhr_blast;
			aniPrefix = "symSchlossani";
			slideFrameNum = 17;
			blastAnimYoffset = -2;
		break;
		
		case 2:
			symbolName = "symUhrani_00";
			if ( mainCon.gameMode == "freegame" )	symbolSlide = mainCon.sym_schloss_uhr_blast_FG;
			else									symbolSlide = mainCon.sym_schloss_uhr_blast;
			aniPrefix = "symUhrani";
			slideFrameNum = 17;
			blastAnimYoffset = -2;
		break;
		
		case 3:
			symbolName = "symBuchani_00";
			if ( mainCon.gameMode == "freegame" )	symbolSlide = mainCon.sym_buch_leuchter_blast_FG;
			else									symbolSlide = mainCon.sym_buch_leuchter_blast;
			aniPrefix = "symBuchani";
			slideFrameNum = 17;
			blastAnimYoffset = -2;
		break;
		
		case 4:
			symbolName = "symLeuchterani_00";
			if ( mainCon.gameMode == "freegame" )	symbolSlide = mainCon.sym_buch_leuchter_blast_FG;
			else									symbolSlide = mainCon.sym_buch_leuchter_blast;
			aniPrefix = "symLeuchterani";
			slideFrameNum = 17;
			blastAnimYoffset = -2;
		break;
		
		case 5:
			symbolName = "symAani_00";
			if ( mainCon.gameMode == "freegame" )	symbolSlide = mainCon.sym_a_k_blast_FG;
			else									symbolSlide = mainCon.sym_a_k_blast;
			aniPrefix = "symAani";
			slideFrameNum = 17;
			blastAnimYoffset = -2;
		break;
		
		case 6:
			symbolName = "symKani_00";
			if ( mainCon.gameMode == "freegame" )	symbolSlide = mainCon.sym_a_k_blast_FG;
			else									symbolSlide = mainCon.sym_a_k_blast;
			aniPrefix = "symKani";
			slideFrameNum = 17;
			blastAnimYoffset = -2;
		break;
		
		case 7:
			symbolName = "symQani_00";
			if ( mainCon.gameMode == "freegame" )	symbolSlide = mainCon.sym_j_q_blast_FG;
			else									symbolSlide = mainCon.sym_j_q_blast;
			aniPrefix = "symQani";
			slideFrameNum = 17;
			blastAnimYoffset = -2;
		break;
		
		case 8:
			symbolName = "symJani_00";
			if ( mainCon.gameMode == "freegame" )	symbolSlide = mainCon.sym_j_q_blast_FG;
			else									symbolSlide = mainCon.sym_j_q_blast;
			aniPrefix = "symJani";
			slideFrameNum = 17;
			blastAnimYoffset = -2;
		break;
		
		case 9:
			symbolName = "sym10ani_00";
			if ( mainCon.gameMode == "freegame" )	symbolSlide = mainCon.sym_9_10_blast_FG;
			else									symbolSlide = mainCon.sym_9_10_blast;
			aniPrefix = "sym10ani";
			slideFrameNum = 17;
			blastAnimYoffset = -2;
		break;
		
		case 10:
			symbolName = "sym9ani_00";
			if ( mainCon.gameMode == "freegame" )	symbolSlide =  mainCon.sym_9_10_blast_FG;
			else									symbolSlide = mainCon.sym_9_10_blast;
			aniPrefix = "sym9ani";
			slideFrameNum = 17;
			blastAnimYoffset = -2;
		break;
	}

	( GetComponent ( typeof ( UISprite ) ) as UISprite ).enabled = true;	
	animScript.mFrameNum = frameNum;
	animScript.mSlideFrameNum = slideFrameNum;
	// This broadcast goes out before the atlas and sprite name below are changed.
	NGUITools.Broadcast ( "MarkAsChanged");
	( GetComponent ( typeof ( UISprite ) ) as UISprite ).atlas = symbolSlide;
	( GetComponent ( typeof ( UISprite ) ) as UISprite ).spriteName = symbolName;
	animScript.namePrefix = aniPrefix;
	( GetComponent ( typeof ( UISprite ) ) as UISprite ).MakePixelPerfect();
	// Runs after the atlas and namePrefix are set, so the rebuilt list sees the new values.
	animScript.RebuildSpriteList();
}
////////////////////////////////////////////	
public void blast()
{
	// Each blast restarts from frame 0 at 25 frames per second with sliding on.
	animScript.mFPS = 25;
	animScript.mIndex = 0;
	animScript.mSliding = true;
	
	// With the offset of -2, a sprite at y = 100 moves to y = 98 before the animation starts.
	float temp1 = transform.localPosition.y + blastAnimYoffset;
	Vector3 temp = transform.localPosition;
	float temp2 = temp1;
	temp.y = temp2;
	transform.localPosition = temp;
	animScript.mPlay = true;
	
	// Only objects whose nr is below 11 drop. After a 0.1 s delay they move 272 units down over
	// 0.5 s, so y 98 ends at -174.
	if ( getNR() < 11 )
	{
		int goToY = (int)( transform.localPosition.y - 272 );
		iTween.MoveTo (	gameObject, new Hashtable { { "time", 0.5f }, { "delay", 0.1f }, { "y", goToY }, { "isLocal", true }, { "easeType", "easeInCubic" } } );
	}
}
////////////////////////////////////////////
public void stop ( string mode )
{
	// Any mode other than "blast" does nothing.
	if ( mode == "blast" )
	{
		// Taking away the -2 offset moves the sprite 2 units up again. The 272-unit drop from
		// blast stays as it is.
		float temp1 = transform.localPosition.y - blastAnimYoffset;
		Vector3 temp = transform.localPosition;
		float temp2 = temp1;
		temp.y = temp2;
		transform.localPosition = temp;	
		
		animScript.mSliding = false;
		animScript.mPlay = false;
		( GetComponent ( typeof ( UISprite ) ) as UISprite ).spriteName = symbolName;
		( GetComponent ( typeof ( UISprite ) ) as UISprite ).MakePixelPerfect();
		( GetComponent ( typeof ( UISprite ) ) as UISprite ).enabled = false;
		// Clearing the flag marks this sprite as free for its next use.
		isInUse = false;
	}
}
////////////////////////////////////////////
}
