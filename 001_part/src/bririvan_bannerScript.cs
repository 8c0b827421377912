/*
 * Runs the free-game banner: two halves slide in from x = -850 and 850 to 0, show one of three
 * text layouts chosen by displayMode, stay for nine seconds, then slide back out. show stores the
 * mode and counter and starts both tweens. The tween on bannerL calls showComplete on arrival,
 * which waits and then calls hide. hide sets mainCon.gameMode, resets the mode to "none" and
 * tweens out, and hideComplete parks the halves and may start the next round. show and
 * showComplete are iterator methods, so their bodies run only when driven as coroutines.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class bririvan_bannerScript : MonoBehaviour
{
//internal
	private bririvan_mainControl mainCon;
	private AudioSource FXaudio;
	/// <summary>
	/// Holds "start", "add", "end" or "none"; displayText, setText and hide all branch on it, and
	/// any other string matches no branch in them.
	/// </summary>
	private string displayMode;

	/// <summary>
	/// Written by show and read only by setText in "start" and "add" modes.
	/// </summary>
	public int slideCounter;
	public bool isOnScreen;
	public GameObject  bannerL, bannerR;

	public UISprite danceR, danceL;

	public UISprite sieHaben, freegames, gewonnen;
	public UILabel freeGamesLabel;
	public UISprite weitereFreegames1, weitereFreegames2, weitereFreegames3;
	public UILabel weitereLabel;
	public UISprite freegamesGespielt, punkteGewonnen;
	public UILabel gespieltLabel, punkteLabel;
//////////////////////////////////////////////	
public void Awake ()
{
	mainCon = GameObject.Find( "main" ).GetComponent( "bririvan_mainControl" ) as bririvan_mainControl;
	FXaudio = GameObject.Find ( "FXaudio" ).GetComponent ( typeof ( AudioSource ) ) as AudioSource;
}
//////////////////////////////////////////////	
public void Start()
{
	// With "none", displayText hides every sprite and label and setText clears the labels before
	// the first banner appears.
	displayMode = "none";
	displayText();
	setText();
	displayDance ( false );
	
	bannerL.active = false;
	bannerR.active = false;
}
//////////////////////////////////////////////	
public IEnumerator show( string mod, int counter )
{
// show FREE GAMES / WON RESULT

	Debug.Log ( "banner show, mode: " + mod );

	displayMode = mod;
	slideCounter = counter;
	Vector3 temp;
	// These off-screen x values must match the ones in hide and hideComplete, or the halves would
	// jump when shown again.
	int temp2 = -850;
	temp = bannerL.transform.localPosition;
	temp.x = temp2;
	bannerL.transform.localPosition = temp;
	
	int temp3 = 850;
	Vector3 temp4;
	temp4 = bannerR.transform.localPosition;
	temp4.x = temp3;
	bannerR.transform.localPosition = temp4;	
	
	bannerL.active = true;
	bannerR.active = true;
	
	// The labels get their values now, but displayText waits for showComplete, so the text stays
	// hidden (as Start or hide left it) while the halves slide in.
	setText();
	
	isOnScreen = true;
	// Only the bannerL tween has the onComplete callback, so showComplete fires once per show, not
	// once per half.
	iTween.MoveTo (bannerL, new Hashtable { { "time", 1 }, { "x", 0 }, { "isLocal", true }, { "easeType", "easeOutCubic" }, { "onComplete", "showComplete" }, { "onCompleteTarget", gameObject } } );
	iTween.MoveTo (bannerR, new Hashtable { { "time", 1 }, { "x", 0 }, { "isLocal", true }, { "easeType", "easeOutCubic" } } );
	
	mainCon.fadeBGM( 0 );
	
	// "start" and "add" play the normal banner sound; every other mode plays the coin sound and
	// then calls stopBGM after 0.3 seconds.
	if ( displayMode == "start" || displayMode == "add" )	FXaudio.PlayOneShot ( mainCon.snd_bannerShow, mainCon.mainVolume );	
	else
	{
		print ( "banner show - end mode - kill BGM" );	
		FXaudio.PlayOneShot ( mainCon.snd_bannerShowCoins, mainCon.mainVolume );
		mainCon.fadeBGM( 0 );	
		yield return new WaitForSeconds(0.3f);
		mainCon.stopBGM();
	}
}
//////////////////////////////////////////////	
public void hide()
{
	// "start" and "add" both return gameMode to "freegame", and "end" returns it to "normal"; any
	// other mode leaves gameMode unchanged.
	if ( displayMode == "start" )	
	{
		mainCon.gameMode = "freegame";
		mainCon.fadeBGM ( 1 );
	}

	else if ( displayMode == "add" )	
	{
		mainCon.gameMode = "freegame";
		mainCon.fadeBGM ( 1 );
	}
		
	else if ( displayMode == "end" )
	{
		mainCon.gameMode = "normal";
		mainCon.fadeBGM ( 0 );		
	}
	
	// The mode is reset before displayText, so all text is hidden while the halves slide out, and
	// the next show starts from a clean state.
	displayMode = "none";
	displayText();
	setText();
	
	isOnScreen = false;
	displayDance ( false );
	
	// Both halves are made active so the outward tween runs on visible objects even if they were
	// inactive when hide was called.
	bannerL.active = true;
	bannerR.active = true;
	iTween.MoveTo (bannerL, new Hashtable { { "time", 1 }, { "x", -850 }, { "isLocal", true }, { "easeType", "easeOutCubic" }, { "onComplete", "hideComplete" }, { "onCompleteTarget", gameObject } } );
	iTween.MoveTo (bannerR, new Hashtable { { "time", 1 }, { "x", 850 }, { "isLocal", true }, { "easeType", "easeOutCubic" } } );
	
	FXaudio.PlayOneShot ( mainCon.snd_bannerHide, mainCon.mainVolume );
	
	mainCon.resetStones();
}
//////////////////////////////////////////////	
public IEnumerator showComplete()
{	
	Debug.Log( "banner show complete" );
	displayText();
	displayDance ( true );
				
	welrara.BririvanDandBScript.UnlightButtons();
	mainCon.attract( "off" );
	
	// The banner stays on screen for nine seconds before it hides itself.
	yield return new WaitForSeconds ( 9 );	
	
	// In "end", switchGameMode("normal") runs before hide. Otherwise hide runs first and has
	// already set gameMode to "freegame" before the music and mode calls below.
	if ( displayMode == "end" )
	{
		mainCon.switchGameMode( "normal" );
		hide();
	}
	else
	{
		hide();
		print ( "banner showComplete - bring BGM back" );
		mainCon.playBGM( "freegame" );
		mainCon.fadeBGM( 1 );
		// switchGameMode runs only when the previous mode was not "freegame", so an "add" banner
		// during free games only turns attract back on.
		if ( mainCon.lastGameMode != "freegame" )	mainCon.switchGameMode( "freegame" );
		else	mainCon.attract( "freegame" );
	}
}
//////////////////////////////////////////////	
public void hideComplete()
{
	Debug.Log( "banner hidden" );
	Vector3 temp;
	int temp2 = -850;
	temp = bannerL.transform.localPosition;
	temp.x = temp2;
	bannerL.transform.localPosition = temp;
	
	int temp3 = 850;
	Vector3 temp4;
	temp4 = bannerR.transform.localPosition;
	temp4.x = temp3;
	bannerR.transform.localPosition = temp4;	
	
	bannerL.active = false;
	bannerR.active = false;
	
	// autoStart wins over autoTillWin, and each starts its round after a one-second delay through
	// Invoke by method name. Any buttonLock is then released.
	if ( mainCon.autoStart )			mainCon.Invoke ( "autoStartRound", 1 );
	else if ( mainCon.autoTillWin )		mainCon.Invoke ( "startRound", 1 );
	if ( mainCon.buttonLock )			mainCon.buttonLock = false;
}
//////////////////////////////////////////////	
public void displayDance ( bool para )
{
	danceL.enabled = para;
	danceR.enabled = para;
}
//////////////////////////////////////////////	
public void setText()
{
	if ( displayMode == "start" )
	{
		// For a counter of 8 or less the label is (counter - 3) * 10, so 4 gives "10" and 8 gives
		// "50". Anything above 8 also gives "50", so the shown count never exceeds 50.
		if ( slideCounter <= 8 )	freeGamesLabel.text = ( ( slideCounter - 3 ) * 10 ) + "";
		else						freeGamesLabel.text = "50";
	}
	
	else if ( displayMode == "add" )
	{
		if ( slideCounter <= 8 )	weitereLabel.text = ( ( slideCounter - 3 ) * 10 ) + "";
		else						weitereLabel.text = "50";	
	}
		
	else if ( displayMode == "end" )
	{
		// In end mode the totals are read from mainCon when show calls this, not as they change
		// later.
		gespieltLabel.text = mainCon.freegames.ToString();
		punkteLabel.text = mainCon.freeGamePoints.ToString();
	}
	else if ( displayMode == "none" )	
	{
		// In "none" all four labels are cleared so old numbers cannot show on the next banner.
		freeGamesLabel.text = "";
		weitereLabel.text = "";
		gespieltLabel.text = "";
		punkteLabel.text = "";
	}
}
//////////////////////////////////////////////	
public void displayText()
{
	// Each mode turns on exactly one group (a three-sprite and one-label set for "start" and
	// "add", two sprites and two labels for "end") and turns off the other two; "none" turns off
	// all three.
	if ( displayMode == "start" )
	{
		sieHaben.enabled = true;
		freegames.enabled = true;
		gewonnen.enabled = true;
		freeGamesLabel.enabled = true;
		
		weitereFreegames1.enabled = false;
		weitereFreegames2.enabled = false;
		weitereFreegames3.enabled = false;
		weitereLabel.enabled = false;
		
		freegamesGespielt.enabled = false;
		punkteGewonnen.enabled = false;
		gespieltLabel.enabled = false;
		punkteLabel.enabled = false;	
	}
	
	else if ( displayMode == "add" )	
	{
		weitereFreegames1.enabled = true;
		weitereFreegames2.enabled = true;
		weitereFreegames3.enabled = true;
		weitereLabel.enabled = true;
		
		sieHaben.enabled = false;
		freegames.enabled = false;
		gewonnen.enabled = false;
		freeGamesLabel.enabled = false;
		
		freegamesGespielt.enabled = false;
		punkteGewonnen.enabled = false;
		gespieltLabel.enabled = false;
		punkteLabel.enabled = false;		
	}
		
	else if ( displayMode == "end" )
	{
		freegamesGespielt.enabled = true;
		punkteGewonnen.enabled = true;
		gespieltLabel.enabled = true;
		punkteLabel.enabled = true;
		
		weitereFreegames1.enabled = false;
		weitereFreegames2.enabled = false;
		weitereFreegames3.enabled = false;
		weitereLabel.enabled = false;
		
		sieHaben.enabled = false;
		freegames.enabled = false;
		gewonnen.enabled = false;
		freeGamesLabel.enabled = false;
	}
	
	else if ( displayMode == "none" )
	{
		sieHaben.enabled = false;
		freegames.enabled = false;
		gewonnen.enabled = false;
		freeGamesLabel.enabled = false;
		
		weitereFreegames1.enabled = false;
		weitereFreegames2.enabled = false;
		weitereFreegames3.enabled = false;
		weitereLabel.enabled = false;
		
		freegamesGespielt.enabled = false;
		punkteGewonnen.enabled = false;
		gespieltLabel.enabled = false;
		punkteLabel.enabled = false;	
	}
}
//////////////////////////////////////////////	
}
