/*
 * Drives one symbol sprite on a slot reel. setSymbol turns a symbol number from 1 to 13 into a
 * still sprite name, a still atlas, an animation atlas and a frame count, all taken from the
 * shared main control. While a round runs, Update moves a sprite that has fallen below the view
 * back up by 680 local units. It then draws the next strip entry through the per-reel indexes and
 * counters held on main control and reports the result with stepSymbolList. animate, stop and
 * blast then switch the sprite between its still frame, its animation and a pooled blast or ghost
 * object.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class bririvan_spriteScript : MonoBehaviour
{
	/// <summary>
	/// Frame animator on the same object; setSymbol sets its prefix and frame count, animate and
	/// stop turn playback on and off.
	/// </summary>
	private UISpriteAnimationBRIRIVAN animScript;
	/// <summary>
	/// Found through the object named "main"; holds the atlases, reel strips, strip indexes and
	/// counters that every symbol sprite reads and advances.
	/// </summary>
	private bririvan_mainControl mainCon;
	private AudioSource FXaudio;
	public bool willAnimate;
	/// <summary>
	/// Symbol number from 1 to 13; it sets the animation speed and decides between blast (below 11)
	/// and ghost (above 10).
	/// </summary>
	private int nr;
	/// <summary>
	/// Strip position the symbol was drawn from, set by Update as the advanced index minus one.
	/// </summary>
	private int id;
	/// <summary>
	/// Reel from 0 to 4; it selects which strips, index and counter Update uses.
	/// </summary>
	private int parentReel;
	public UnityScript.Lang.Array patternNum = new UnityScript.Lang.Array();
	private UIAtlas symbolAnim;
	/// <summary>
	/// Local y shift used while a symbol above 10 animates; only cases 11 to 13 of setSymbol assign
	/// it (17), so other symbols keep whatever value it already held.
	/// </summary>
	public int blastAnimYoffset;
	private int frameNum;
	private UIAtlas symbolAtlas;
	private string symbolName;
	private Transform myTransform;
	/// <summary>
	/// True while the animation shift is in place; animate sets it once, and setSymbol and
	/// stop("norm") undo the shift and clear it.
	/// </summary>
	public bool blastAnimOffsetApplied;

	/// <summary>
	/// Caches the components the other methods use, so it must run before setSymbol or any other
	/// call. If "main" or "FXaudio" is not in the scene, GameObject.Find returns null and the
	/// chained GetComponent throws.
	/// </summary>
	public virtual void Awake()
	{
		animScript = GetComponent( "UISpriteAnimationBRIRIVAN" ) as UISpriteAnimationBRIRIVAN;
		mainCon = GameObject.Find( "main" ).GetComponent( "bririvan_mainControl" ) as bririvan_mainControl;
		FXaudio = (AudioSource)GameObject.Find( "FXaudio" ).GetComponent( typeof( AudioSource ) );
		myTransform = transform;
	}

	public virtual void Start()
	{
	}

	public virtual void setNR( int nrx )
	{
		nr = nrx;
	}

	public virtual int getNR()
	{
		return nr;
	}

	public virtual void setID( int idx )
	{
		id = idx;
	}

	public virtual int getID()
	{
		return id;
	}

	/// <summary>
	/// The parameter named id only sets parentReel; the id field is left alone.
	/// </summary>
	public virtual void setReel( int id )
	{
		parentReel = id;
	}

	public virtual int getReel()
	{
		return parentReel;
	}

	/// <summary>
	/// Sets the still sprite name "&lt;prefix&gt;_00", the still atlas, the animation atlas, the
	/// animator prefix and the frame count for a symbol number. For example, setSymbol(3,
	/// "freegame") gives "symBuchani_00", sym_buch_leuchter_anim_FG and symUncompressed_FG with 24
	/// frames. Cases 11 to 13 use the same atlases in both modes, have 12 frames and set the
	/// 17-unit shift. Numbers outside 1 to 13 match no case, so the previous atlases and frames are
	/// reused.
	/// </summary>
	public virtual void setSymbol( int nr, string gameMod )
	{
		int num = nr;
		switch( num )
		{
		case 1:
			((UISprite)GetComponent( typeof( UISprite ) )).spriteName = "symSchlossani_00";
			if( gameMod == "freegame" )
			{
				symbolAnim = mainCon.sym_schloss_uhr_anim_FG;
				symbolAtlas = mainCon.symUncompressed_FG;
			}
			else
			{
				symbolAnim = mainCon.sym_schloss_uhr_anim;
				symbolAtlas = mainCon.symUncompressed;
			}
			animScript.namePrefix = "symSchlossani";
			frameNum = 24;
			break;
		case 2:
			((UISprite)GetComponent( typeof( UISprite ) )).spriteName = "symUhrani_00";
			if( gameMod == "freegame" )
			{
				symbolAnim = mainCon.sym_schloss_uhr_anim_FG;
				symbolAtlas = mainCon.symUncompressed_FG;
			}
			else
			{
				symbolAnim = mainCon.sym_schloss_uhr_anim;
				symbolAtlas = mainCon.symUncompressed;
			}
			animScript.namePrefix = "symUhrani";
			frameNum = 24;
			break;
		case 3:
			((UISprite)GetComponent( typeof( UISprite ) )).spriteName = "symBuchani_00";
			if( gameMod == "freegame" )
			{
				symbolAnim = mainCon.sym_buch_leuchter_anim_FG;
				symbolAtlas = mainCon.symUncompressed_FG;
			}
			else
			{
				symbolAnim = mainCon.sym_buch_leuchter_anim;
				symbolAtlas = mainCon.symUncompressed;
			}
			animScript.namePrefix = "symBuchani";
			frameNum = 24;
			break;
		case 4:
			((UISprite)GetComponent( typeof( UISprite ) )).spriteName = "symLeuchterani_00";
			if( gameMod == "freegame" )
			{
				symbolAnim = mainCon.sym_buch_leuchter_anim_FG;
				symbolAtlas = mainCon.symUncompressed_FG;
			}
			else
			{
				symbolAnim = mainCon.sym_buch_leuchter_anim;
				symbolAtlas = mainCon.symUncompressed;
			}
			animScript.namePrefix = "symLeuchterani";
			frameNum = 24;
			break;
		case 5:
			((UISprite)GetComponent( typeof( UISprite ) )).spriteName = "symAani_00";
			if( gameMod == "freegame" )
			{
				symbolAnim = mainCon.sym_a_k_anim_FG;
				symbolAtlas = mainCon.symUncompressed_FG;
			}
			else
			{
				symbolAnim = mainCon.sym_a_k_anim;
				symbolAtlas = mainCon.symUncompressed;
			}
			animScript.namePrefix = "symAani";
			frameNum = 24;
			break;
		case 6:
			((UISprite)GetComponent( typeof( UISprite ) )).spriteName = "symKani_00";
			if( gameMod == "freegame" )
			{
				symbolAnim = mainCon.sym_a_k_anim_FG;
				symbolAtlas = mainCon.symUncompressed_FG;
			}
			else
			{
				symbolAnim = mainCon.sym_a_k_anim;
				symbolAtlas = mainCon.symUncompressed;
			}
			animScript.namePrefix = "symKani";
			frameNum = 24;
			break;
		case 7:
			((UISprite)GetComponent( typeof( UISprite ) )).spriteName = "symQani_00";
			if( gameMod == "freegame" )
			{
				symbolAnim = mainCon.sym_j_q_anim_FG;
				symbolAtlas = mainCon.symUncompressed_FG;
			}
			else
			{
				symbolAnim = mainCon.sym_j_q_anim;
				symbolAtlas = mainCon.symUncompressed;
			}
			animScript.namePrefix = "symQani";
			frameNum = 24;
			break;
		case 8:
			((UISprite)GetComponent( typeof( UISprite ) )).spriteName = "symJani_00";
			if( gameMod == "freegame" )
			{
				symbolAnim = mainCon.sym_j_q_anim_FG;
				symbolAtlas = mainCon.symUncompressed_FG;
			}
			else
			{
				symbolAnim = mainCon.sym_j_q_anim;
				symbolAtlas = mainCon.symUncompressed;
			}
			animScript.namePrefix = "symJani";
			frameNum = 24;
			break;
		case 9:
			((UISprite)GetComponent( typeof( UISprite ) )).spriteName = "sym10ani_00";
			if( gameMod == "freegame" )
			{
				symbolAnim = mainCon.sym_9_10_anim_FG;
				symbolAtlas = mainCon.symUncompressed_FG;
			}
			else
			{
				symbolAnim = mainCon.sym_9_10_anim;
				symbolAtlas = mainCon.symUncompressed;
			}
			animScript.namePrefix = "sym10ani_";
			frameNum = 24;
			break;
		case 10:
			((UISprite)GetComponent( typeof( UISprite ) )).spriteName = "sym9ani_00";
			if( gameMod == "freegame" )
			{
				symbolAnim = mainCon.sym_9_10_anim_FG;
				symbolAtlas = mainCon.symUncompressed_FG;
			}
			else
			{
				symbolAnim = mainCon.sym_9_10_anim;
				symbolAtlas = mainCon.symUncompressed;
			}
			animScript.namePrefix = "sym9ani";
			frameNum = 24;
			break;
		case 11:
			((UISprite)GetComponent( typeof( UISprite ) )).spriteName = "symDukeani_00";
			if( gameMod == "freegame" )
			{
				symbolAtlas = mainCon.symUncompressed;
				symbolAnim = mainCon.wildcards_anim;
			}
			else
			{
				symbolAnim = mainCon.wildcards_anim;
				symbolAtlas = mainCon.symUncompressed;
			}
			animScript.namePrefix = "symDukeani_";
			frameNum = 12;
			blastAnimYoffset = 17;
			break;
		case 12:
			((UISprite)GetComponent( typeof( UISprite ) )).spriteName = "symEarlani_00";
			if( gameMod == "freegame" )
			{
				symbolAtlas = mainCon.symUncompressed;
				symbolAnim = mainCon.wildcards_anim;
			}
			else
			{
				symbolAnim = mainCon.wildcards_anim;
				symbolAtlas = mainCon.symUncompressed;
			}
			animScript.namePrefix = "symEarlani_";
			frameNum = 12;
			blastAnimYoffset = 17;
			break;
		case 13:
			((UISprite)GetComponent( typeof( UISprite ) )).spriteName = "symLordani_00";
			if( gameMod == "freegame" )
			{
				symbolAtlas = mainCon.symUncompressed;
				symbolAnim = mainCon.wildcards_anim;
			}
			else
			{
				symbolAnim = mainCon.wildcards_anim;
				symbolAtlas = mainCon.symUncompressed;
			}
			animScript.namePrefix = "symLordani_";
			frameNum = 12;
			blastAnimYoffset = 17;
			break;
		}
		((UISprite)GetComponent( typeof( UISprite ) )).atlas = symbolAtlas;
		// Kept so stop("norm") can bring back the still frame after the animation has changed
		// spriteName.
		symbolName = ((UISprite)GetComponent( typeof( UISprite ) )).spriteName;
		animScript.mFrameNum = frameNum;
		((UISprite)GetComponent( typeof( UISprite ) )).MakePixelPerfect();
		// Lowers a sprite that was still raised by animate, using the current blastAnimYoffset.
		// For example, a symbol raised from y 100 to 117 goes back to 100 before it is shown as
		// the new symbol.
		if( blastAnimOffsetApplied )
		{
			float newY0 = myTransform.localPosition.y - blastAnimYoffset;
			Vector3 temp0 = myTransform.localPosition;
			temp0.y = newY0;
			myTransform.localPosition = temp0;
			blastAnimOffsetApplied = false;
		}
		((UISprite)GetComponent( typeof( UISprite ) )).enabled = true;
	}

	/// <summary>
	/// Redraws the symbol from the free-game strip of reel id through the shared index. When the
	/// index is a multiple of the normal strip's length it resets to 0; it then reads the FG entry
	/// and post-increments. For example, index 0 reads reel0ArrayFG[0] and leaves 1, and setNR
	/// rereads entry index - 1. Unlike Update, it changes neither the id field nor the counters. An
	/// id outside 0 to 4 does nothing.
	/// </summary>
	public virtual void changeSymboleFGArray( int id )
	{
		if( id == 0 )
		{
			if( mainCon.lastReel0Index % mainCon.reel0Array.length == 0 )
			{
				mainCon.lastReel0Index = 0;
			}
			this.setSymbol( (int)(((int)mainCon.reel0ArrayFG[mainCon.lastReel0Index++]) ), mainCon.gameMode );
			this.setNR( (int)(((int)mainCon.reel0ArrayFG[ mainCon.lastReel0Index - 1])) );
			((UISprite)GetComponent( typeof( UISprite ) )).enabled = true;
		}
		else
		{
			if( id == 1 )
			{
				if( mainCon.lastReel1Index % mainCon.reel1Array.length == 0 )
				{
					mainCon.lastReel1Index = 0;
				}
				this.setSymbol( (int)(((int)mainCon.reel1ArrayFG[mainCon.lastReel1Index++]) ), mainCon.gameMode );
				this.setNR( (int)(((int)mainCon.reel1ArrayFG[ mainCon.lastReel1Index - 1])) );
				((UISprite)GetComponent( typeof( UISprite ) )).enabled = true;
			}
			else
			{
				if( id == 2 )
				{
					if( mainCon.lastReel2Index % mainCon.reel2Array.length == 0 )
					{
						mainCon.lastReel2Index = 0;
					}
					this.setSymbol( (int)(((int)mainCon.reel2ArrayFG[mainCon.lastReel2Index++]) ), mainCon.gameMode );
					this.setNR( (int)(((int)mainCon.reel2ArrayFG[ mainCon.lastReel2Index - 1])) );
					((UISprite)GetComponent( typeof( UISprite ) )).enabled = true;
				}
				else
				{
					if( id == 3 )
					{
						if( mainCon.lastReel3Index % mainCon.reel3Array.length == 0 )
						{
							mainCon.lastReel3Index = 0;
						}
						// Reel 3 also wraps by the FG strip's own length at read time. For
						// example, with 20 entries, index 25 reads entry 5.
						this.setSymbol( (int)(((int)mainCon.reel3ArrayFG[ mainCon.lastReel3Index++ % mainCon.reel3ArrayFG.length])), mainCon.gameMode );
						this.setNR( (int)(((int)mainCon.reel3ArrayFG[ (mainCon.lastReel3Index - 1) % mainCon.reel3ArrayFG.length])) );
						((UISprite)GetComponent( typeof( UISprite ) )).enabled = true;
					}
					else
					{
						if( id == 4 )
						{
							if( mainCon.lastReel4Index % mainCon.reel4Array.length == 0 )
							{
								mainCon.lastReel4Index = 0;
							}
							this.setSymbol( (int)(((int)mainCon.reel4ArrayFG[mainCon.lastReel4Index++]) ), mainCon.gameMode );
							this.setNR( (int)(((int)mainCon.reel4ArrayFG[ mainCon.lastReel4Index - 1])) );
							((UISprite)GetComponent( typeof( UISprite ) )).enabled = true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Runs every frame and is also called directly by sibling sprites. It acts only while
	/// roundStarted is set and this sprite's world y is below -0.7.
	/// </summary>
	public virtual void Update()
	{
		if( mainCon.roundStarted )
		{
			if( !( myTransform.position.y >= -0.7f ) )
			{
				// Before this sprite moves, every sibling under the same parent that sits lower in
				// world y runs its Update first. Lower sprites therefore wrap and take their strip
				// entries before this one.
				foreach( Transform sibling in myTransform.parent )
				{
					if( !( sibling.position.y >= myTransform.position.y ) )
					{
						bririvan_spriteScript siblingScript = sibling.gameObject.GetComponent( "bririvan_spriteScript" ) as bririvan_spriteScript;
						if( siblingScript )
						{
							siblingScript.Update();
						}
					}
				}
				// Moves the sprite up by 680 local units, back above the other symbols on its
				// reel.
				float newY1 = myTransform.localPosition.y + 680;
				Vector3 temp1 = myTransform.localPosition;
				temp1.y = newY1;
				myTransform.localPosition = temp1;
				int num = parentReel;
				if( num == 0 )
				{
					// Resets the shared index to 0 whenever it is a multiple of the normal strip's
					// length, including the first draw at 0.
					if( mainCon.lastReel0Index % mainCon.reel0Array.length == 0 )
					{
						mainCon.lastReel0Index = 0;
					}
					// In normal mode, this reel draws from reel0Array until symCounter0 reaches 5
					// and from reel0ArrayFG after that. For example, counter 4 reads reel0Array
					// and counter 5 reads reel0ArrayFG. In a mode other than "normal" or
					// "freegame", no symbol is set, but the id, counter and report below still
					// run.
					if( mainCon.gameMode == "normal" )
					{
						if( mainCon.symCounter0 >= 5 )
						{
							this.setSymbol( (int)(((int)mainCon.reel0ArrayFG[mainCon.lastReel0Index++]) ), "normal" );
							this.setNR( (int)(((int)mainCon.reel0ArrayFG[ mainCon.lastReel0Index - 1])) );
						}
						else
						{
							this.setSymbol( (int)(((int)mainCon.reel0Array[mainCon.lastReel0Index++]) ), "normal" );
							this.setNR( (int)(((int)mainCon.reel0Array[ mainCon.lastReel0Index - 1])) );
						}
					}
					else
					{
						if( mainCon.gameMode == "freegame" )
						{
							this.setSymbol( (int)(((int)mainCon.reel0ArrayFG[mainCon.lastReel0Index++]) ), "freegame" );
							this.setNR( (int)(((int)mainCon.reel0ArrayFG[ mainCon.lastReel0Index - 1])) );
						}
					}
					// Records the strip position just drawn, counts one more wrap for this reel
					// and passes the reel, the symbol number and this object to main control.
					this.setID( mainCon.lastReel0Index - 1 );
					mainCon.symCounter0 = mainCon.symCounter0 + 1;
					mainCon.stepSymbolList( this.getReel(), this.getNR(), ((GameObject)this.gameObject) );
				}
				else
				{
					if( num == 1 )
					{
						if( mainCon.lastReel1Index % mainCon.reel1Array.length == 0 )
						{
							mainCon.lastReel1Index = 0;
						}
						if( mainCon.gameMode == "normal" )
						{
							// Reel 1 switches strips at counter 7; reels 2, 3 and 4 use 9, 11 and
							// 13.
							if( mainCon.symCounter1 >= 7 )
							{
								this.setSymbol( (int)(((int)mainCon.reel1ArrayFG[mainCon.lastReel1Index++]) ), "normal" );
								this.setNR( (int)(((int)mainCon.reel1ArrayFG[ mainCon.lastReel1Index - 1])) );
							}
							else
							{
								this.setSymbol( (int)(((int)mainCon.reel1Array[mainCon.lastReel1Index++]) ), "normal" );
								this.setNR( (int)(((int)mainCon.reel1Array[ mainCon.lastReel1Index - 1])) );
							}
						}
						else
						{
							if( mainCon.gameMode == "freegame" )
							{
								this.setSymbol( (int)(((int)mainCon.reel1ArrayFG[mainCon.lastReel1Index++]) ), "freegame" );
								this.setNR( (int)(((int)mainCon.reel1ArrayFG[ mainCon.lastReel1Index - 1])) );
							}
						}
						this.setID( mainCon.lastReel1Index - 1 );
						mainCon.symCounter1 = mainCon.symCounter1 + 1;
						mainCon.stepSymbolList( this.getReel(), this.getNR(), ((GameObject)this.gameObject) );
					}
					else
					{
						if( num == 2 )
						{
							if( mainCon.lastReel2Index % mainCon.reel2Array.length == 0 )
							{
								mainCon.lastReel2Index = 0;
							}
							if( mainCon.gameMode == "normal" )
							{
								if( mainCon.symCounter2 >= 9 )
								{
									this.setSymbol( (int)(((int)mainCon.reel2ArrayFG[mainCon.lastReel2Index++]) ), "normal" );
									this.setNR( (int)(((int)mainCon.reel2ArrayFG[ mainCon.lastReel2Index - 1])) );
								}
								else
								{
									this.setSymbol( (int)(((int)mainCon.reel2Array[mainCon.lastReel2Index++]) ), "normal" );
									this.setNR( (int)(((int)mainCon.reel2Array[ mainCon.lastReel2Index - 1])) );
								}
							}
							else
							{
								if( mainCon.gameMode == "freegame" )
								{
									this.setSymbol( (int)(((int)mainCon.reel2ArrayFG[mainCon.lastReel2Index++]) ), "freegame" );
									this.setNR( (int)(((int)mainCon.reel2ArrayFG[ mainCon.lastReel2Index - 1])) );
								}
							}
							this.setID( mainCon.lastReel2Index - 1 );
							mainCon.symCounter2 = mainCon.symCounter2 + 1;
							mainCon.stepSymbolList( this.getReel(), this.getNR(), ((GameObject)this.gameObject) );
						}
						else
						{
							if( num == 3 )
							{
								if( mainCon.lastReel3Index % mainCon.reel3Array.length == 0 )
								{
									mainCon.lastReel3Index = 0;
								}
								if( mainCon.gameMode == "normal" )
								{
									if( mainCon.symCounter3 >= 11 )
									{
										// As in changeSymboleFGArray, reel 3 wraps its FG reads by
										// the FG strip's own length.
										this.setSymbol( (int)(((int)mainCon.reel3ArrayFG[ mainCon.lastReel3Index++ % mainCon.reel3ArrayFG.length])), "normal" );
										this.setNR( (int)(((int)mainCon.reel3ArrayFG[ (mainCon.lastReel3Index - 1) % mainCon.reel3ArrayFG.length])) );
									}
									else
									{
										this.setSymbol( (int)(((int)mainCon.reel3Array[mainCon.lastReel3Index++]) ), "normal" );
										this.setNR( (int)(((int)mainCon.reel3Array[ mainCon.lastReel3Index - 1])) );
									}
								}
								else
								{
									if( mainCon.gameMode == "freegame" )
									{
										this.setSymbol( (int)(((int)mainCon.reel3ArrayFG[ mainCon.lastReel3Index++ % mainCon.reel3ArrayFG.length])), "freegame" );
										this.setNR( (int)(((int)mainCon.reel3ArrayFG[ (mainCon.lastReel3Index - 1) % mainCon.reel3ArrayFG.length])) );
									}
								}
								this.setID( mainCon.lastReel3Index - 1 );
								mainCon.symCounter3 = mainCon.symCounter3 + 1;
								mainCon.stepSymbolList( this.getReel(), this.getNR(), ((GameObject)this.gameObject) );
							}
							else
							{
								if( num == 4 )
								{
									if( mainCon.lastReel4Index % mainCon.reel4Array.length == 0 )
									{
										mainCon.lastReel4Index = 0;
									}
									if( mainCon.gameMode == "normal" )
									{
										if( mainCon.symCounter4 >= 13 )
										{
											this.setSymbol( (int)(((int)mainCon.reel4ArrayFG[mainCon.lastReel4Index++]) ), "normal" );
											this.setNR( (int)(((int)mainCon.reel4ArrayFG[ mainCon.lastReel4Index - 1])) );
										}
										else
										{
											this.setSymbol( (int)(((int)mainCon.reel4Array[mainCon.lastReel4Index++]) ), "normal" );
											this.setNR( (int)(((int)mainCon.reel4Array[ mainCon.lastReel4Index - 1])) );
										}
									}
									else
									{
										if( mainCon.gameMode == "freegame" )
										{
											this.setSymbol( (int)(((int)mainCon.reel4ArrayFG[mainCon.lastReel4Index++]) ), "freegame" );
											this.setNR( (int)(((int)mainCon.reel4ArrayFG[ mainCon.lastReel4Index - 1])) );
										}
									}
									this.setID( mainCon.lastReel4Index - 1 );
									mainCon.symCounter4 = mainCon.symCounter4 + 1;
									mainCon.stepSymbolList( this.getReel(), this.getNR(), ((GameObject)this.gameObject) );
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Switches the sprite to its animation atlas and rebuilds the animator's frame list. The speed
	/// is 24 fps below symbol 5, 45 fps for 5 to 10 and 25 fps above 10.
	/// </summary>
	public virtual void animate()
	{
		((UISprite)GetComponent( typeof( UISprite ) )).atlas = symbolAnim;
		animScript.RebuildSpriteList();
		if( getNR() < 5 )
		{
			animScript.mFPS = 24;
		}
		else
		{
			if( getNR() > 10 )
			{
				// Symbols above 10 are raised by blastAnimYoffset only once. For example, y 100
				// becomes 117, and a second animate call without stop leaves it at 117.
				if( !blastAnimOffsetApplied )
				{
					float newY2 = myTransform.localPosition.y + blastAnimYoffset;
					Vector3 temp2 = myTransform.localPosition;
					temp2.y = newY2;
					myTransform.localPosition = temp2;
					blastAnimOffsetApplied = true;
				}
				animScript.mFPS = 25;
			}
			else
			{
				animScript.mFPS = 45;
			}
		}
		// Turns sliding off and playback on, starting the animation built above.
		animScript.mSliding = false;
		animScript.mPlay = true;
	}

	/// <summary>
	/// Hides this sprite and gives its symbol to the first free pooled object. Symbols below 11 go
	/// to blastList, placed 0.22 world units higher at z -0.1. Higher symbols go to ghostList,
	/// 0.052 higher. If every pooled object is in use, the sprite stays hidden and nothing plays.
	/// </summary>
	public virtual void blast()
	{
		if( getNR() < 11 )
		{
			((UISprite)GetComponent( typeof( UISprite ) )).enabled = false;
			for( int i = 0; i < mainCon.blastList.Length; ++i )
			{
				GameObject blastObject = mainCon.blastList[ i];
				bririvan_blastSpriteScript blastScript = blastObject.GetComponent( "bririvan_blastSpriteScript" ) as bririvan_blastSpriteScript;
				// isInUse claims the pooled object before it is configured, so a later blast call
				// in the same loop of calls skips it.
				if( !blastScript.isInUse )
				{
					blastScript.isInUse = true;
					blastScript.setSymbol( this.getNR(), mainCon.gameMode );
					blastObject.transform.position = new Vector3( myTransform.position.x, myTransform.position.y + 0.22f, -0.1f );
					blastScript.blast();
					break;
				}
			}
		}
		else
		{
			// The ghost sound plays only while ghostFXlock is false and then sets it, so several
			// ghost symbols blasting together give a single sound.
			if( !mainCon.ghostFXlock )
			{
				FXaudio.PlayOneShot( mainCon.snd_ghost, mainCon.mainVolume );
				mainCon.ghostFXlock = true;
			}
			((UISprite)GetComponent( typeof( UISprite ) )).enabled = false;
			for( int i = 0; i < mainCon.ghostList.Length; ++i )
			{
				GameObject ghostObject = mainCon.ghostList[ i];
				bririvan_ghostSpriteScript ghostScript = ghostObject.GetComponent( "bririvan_ghostSpriteScript" ) as bririvan_ghostSpriteScript;
				if( !ghostScript.isInUse )
				{
					ghostScript.isInUse = true;
					ghostScript.setSymbol( this.getNR(), mainCon.gameMode );
					ghostObject.transform.position = new Vector3( myTransform.position.x, myTransform.position.y + 0.052f, -0.1f );
					ghostScript.animate();
					break;
				}
			}
		}
	}

	/// <summary>
	/// Ends the animation. "norm" restores the still frame; "blast" hides the sprite and, for
	/// symbols above 10, sends the first free ghost flying away. Any other mode string does
	/// nothing.
	/// </summary>
	public virtual void stop( string mode )
	{
		if( mode == "norm" )
		{
			// Playback stops first, then the remembered still sprite name and atlas are restored
			// and the sprite is resized to that frame.
			animScript.mSliding = false;
			animScript.mPlay = false;
			animScript.RebuildSpriteList();
			((UISprite)GetComponent( typeof( UISprite ) )).spriteName = symbolName;
			((UISprite)GetComponent( typeof( UISprite ) )).atlas = symbolAtlas;
			((UISprite)GetComponent( typeof( UISprite ) )).MakePixelPerfect();
			// Undoes the shift animate applied, so the sprite returns to its slot height on the
			// reel.
			if( blastAnimOffsetApplied )
			{
				float newY3 = myTransform.localPosition.y - blastAnimYoffset;
				Vector3 temp3 = myTransform.localPosition;
				temp3.y = newY3;
				myTransform.localPosition = temp3;
				blastAnimOffsetApplied = false;
			}
		}
		else
		{
			if( mode == "blast" )
			{
				animScript.mSliding = false;
				animScript.mPlay = false;
				((UISprite)GetComponent( typeof( UISprite ) )).enabled = false;
				// Only symbols above 10 use the ghost pool here; lower symbols are just hidden.
				if( getNR() > 10 )
				{
					for( int i = 0; i < mainCon.ghostList.Length; ++i )
					{
						GameObject ghostObject = mainCon.ghostList[ i];
						bririvan_ghostSpriteScript ghostScript = ghostObject.GetComponent( "bririvan_ghostSpriteScript" ) as bririvan_ghostSpriteScript;
						if( !ghostScript.isInUse )
						{
							MonoBehaviour.print( "using ghost " + i );
							ghostScript.isInUse = true;
							ghostScript.setSymbol( this.getNR(), mainCon.gameMode );
							// The ghost is placed 0.05 world units above this sprite at z -0.1
							// before flyAway starts.
							ghostObject.transform.position = new Vector3( myTransform.position.x, myTransform.position.y + 0.05f, -0.1f );
							ghostScript.flyAway();
							break;
						}
					}
				}
			}
		}
	}
}
