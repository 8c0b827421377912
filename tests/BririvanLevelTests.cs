// The jobs of the level "bririvan", one short seeded test each, played through the example's scene and its input
// commands (press a D&B button, let time pass).
using UnityEngine;
using welrara;
using Xunit;

/// <summary>
/// Every test builds its own level through BririvanLevel.Load, which resets the player and, by
/// default, points PlayerPrefs at a new file, so no credits, bet or modes carry over from the test
/// before.
/// </summary>
public class BririvanLevelTests : System.IDisposable
{
	// the next test starts without the level
	public void Dispose ()
	{
		StandInPlayer.Reset ();
	}

	/// <summary>
	/// Credits are read from the D&amp;B credits display and not from main.points, so the tests
	/// check what the player sees once its count has finished.
	/// </summary>
	static long Credits {
		get { return BririvanDandBScript.CreditsDigits.Value; }
	}

	// Start on a winning layout (in a new level or the one given): the win check runs as after a spin and the win
	// mode follows.
	static bririvan_mainControl Win (bririvan_mainControl main = null)
	{
		// LadderAndCardRiskCollectIntoThePoints passes its level in for a second win, so the
		// credits from the first win stay on the display.
		main = main ?? BririvanLevel.Load ();
		BririvanLevel.Layout (main, BririvanLevel.Winning);
		// No spin is played and no stake is booked; the check runs straight on the laid-out
		// symbols, so after collecting, the credits are the defaults plus the earnings and nothing
		// else.
		main.StartCoroutine (main.checkWinPatterns ());
		// Polls in 0.1 s steps for at most 400 steps (40 s of play time), so a win mode that never
		// comes ends the loop and lets the test's asserts fail instead of hanging.
		for (int i = 0; i < 400 && main.gameMode != "win"; i++)
			StandInPlayer.Step (0.1f);
		StandInPlayer.Run (1);
		return main;
	}

	[Fact]
	public void StartUpTakesDefaultCreditsAndHonoursReset ()
	{
		bririvan_mainControl main = BririvanLevel.Load ();
		Assert.Equal (Slotgame.defaultCredits, main.points);
		Assert.Equal (Slotgame.defaultCredits, Credits);
		// The stake starts at 10, the lowest step; BetStepsWithLeftAndMaxWithRight shows Left
		// stepping from 10 up to 200 and back to 10.
		Assert.Equal (10, BririvanDandBScript.StakeDigits.Value);
		BririvanLevel.Press ("Start");
		// Five seconds cover a whole spin, so the stake has been booked and the credits differ
		// from the defaults.
		StandInPlayer.Run (5);
		Assert.NotEqual (Slotgame.defaultCredits, Credits);
		// Load (false) keeps the same PlayerPrefs file, so without this flag the changed credits
		// would come back, as StateSavedAcrossRestartHiscoreHintAndVolume shows; with it, start-up
		// falls back to the defaults and deletes the key.
		PlayerPrefs.SetInt (Slotgame.gameName + "_Reset", 1);
		main = BririvanLevel.Load (false);
		Assert.Equal (Slotgame.defaultCredits, Credits);
		Assert.False (PlayerPrefs.HasKey (Slotgame.gameName + "_Reset"));
	}

	[Fact]
	public void SpinBooksStakeMovesFiveReelsAndChecksResult ()
	{
		bririvan_mainControl main = BririvanLevel.Load ();
		int top = main.symbolList0 [0].GetComponent<bririvan_spriteScript> ().getID ();
		BririvanLevel.Press ("Start");
		// The stake leaves the credits at the moment of the press: the default credits minus the
		// starting bet of 10.
		Assert.Equal (Slotgame.defaultCredits - 10, Credits);
		Assert.False (main.startRoundPossible);
		StandInPlayer.Run (1);
		// One second in, reel 4 is still sliding, well below its rest position.
		Assert.True (main.reel4Container.localPosition.y < -1000);
		StandInPlayer.Run (4);
		Assert.True (main.startRoundPossible);
		// After five seconds the reel is back at y = 0, checked to one decimal place.
		Assert.Equal (0, main.reel4Container.localPosition.y, 1);
		// The seeded Random (1) from Load fixes which symbol lands on top, so the new top symbol
		// is known to differ from the one before the spin.
		Assert.NotEqual (top, main.symbolList0 [0].GetComponent<bririvan_spriteScript> ().getID ());
	}

	[Fact]
	public void WinLinesShownAndPointsCounted ()
	{
		bririvan_mainControl main = BririvanLevel.Load ();
		BririvanLevel.Layout (main, BririvanLevel.Winning);
		main.StartCoroutine (main.checkWinPatterns ());
		Assert.Equal (new[] { 5, 0, 3, 0, 0, 0, 0, 0, 0, 0 }, main.patternChecker);
		// line 1, five A at bet 10
		Assert.True (main.lineDisplay.GetComponent<bririvan_lineDisplayScript> ().combo1.GetComponent<bririvan_comboLineScript> ().frame5.enabled);
		// Right after the check starts, the winnings display already shows 200, before the win
		// mode is reached.
		Assert.Equal (200, BririvanDandBScript.WinningDigits.Value);
		for (int i = 0; i < 400 && main.gameMode != "win"; i++)
			StandInPlayer.Step (0.1f);
		StandInPlayer.Run (1);
		// Once the win mode is reached, earnings are at least 215, more than the 200 shown first,
		// so the test takes the later amount from main.earnings.
		Assert.True (main.earnings >= 215);
		int earnings = main.earnings;
		BririvanLevel.Press ("Start");
		// Start in win mode collects; the credits display counts up, and the asserts wait two
		// seconds for the count to finish.
		Assert.True (BririvanDandBScript.CreditsDigits.IsAnimatingFlag);
		StandInPlayer.Run (2);
		Assert.Equal (Slotgame.defaultCredits + earnings, Credits);
		Assert.Equal ("normal", main.gameMode);
	}

	[Fact]
	public void CascadesAwardFreeGamesPlayedWithoutStake ()
	{
		bririvan_mainControl main = BririvanLevel.Load ();
		BririvanLevel.Layout (main, BririvanLevel.NoWin);
		// Four cascades are preset. On the NoWin layout no line pays, so this check ends the chain
		// and awards free games for those four, 10 here. FreeGamesAwardedForCascades shows that 11
		// cascades give 50.
		main.slideCounter = 4;
		main.StartCoroutine (main.checkWinPatterns ());
		StandInPlayer.Run (12);
		Assert.Equal ("freegame", main.gameMode);
		Assert.Equal ("10", main.FGlabel2.text);
		long credits = Credits;
		BririvanLevel.Press ("Start");
		// A free game takes no stake: the credits are unchanged after Start.
		Assert.Equal (credits, Credits);
		Assert.Equal (1, main.freegamesPlayed);
		// Start is pressed once a second until the free games are used up, at most 400 rounds, so
		// a count that never reaches zero cannot hang the test.
		for (int i = 0; i < 400 && main.freegames > 0; i++) {
			BririvanLevel.Press ("Start");
			StandInPlayer.Run (1);
		}
		Assert.Equal (0, main.freegames);
		// the end banner slides out before its halves go
		bririvan_bannerScript banner = main.banner.GetComponent<bririvan_bannerScript> ();
		// First wait until the end banner is on screen, then until it has left; only then are its
		// halves checked.
		for (int i = 0; i < 400 && !banner.isOnScreen; i++)
			StandInPlayer.Step (0.1f);
		for (int i = 0; i < 400 && banner.isOnScreen; i++)
			StandInPlayer.Step (0.1f);
		StandInPlayer.Run (0.5f);
		Assert.True (banner.bannerL.activeSelf);
		StandInPlayer.Run (2);
		Assert.False (banner.bannerL.activeSelf);
		Assert.Equal ("normal", main.gameMode);
	}

	[Fact]
	public void WinModeCollectsAfterTwentyFiveSecondsNotWhileThePaytableIsShown ()
	{
		bririvan_mainControl main = Win ();
		int earnings = main.earnings;
		BririvanLevel.Press ("Paytable");
		// Thirty seconds is past the 25-second collect, yet the win stays uncollected while the
		// paytable is shown.
		StandInPlayer.Run (30);
		BririvanLevel.Press ("Reels");
		StandInPlayer.Run (2);
		Assert.Equal (Slotgame.defaultCredits, Credits);
		// The count starts again when the reels return: 22 s after Reels the mode is still win;
		// after 30 s it is collected.
		StandInPlayer.Run (20);
		Assert.Equal ("win", main.gameMode);
		StandInPlayer.Run (8);
		Assert.Equal ("normal", main.gameMode);
		Assert.Equal (Slotgame.defaultCredits + earnings, Credits);
	}

	[Fact]
	public void LadderAndCardRiskCollectIntoThePoints ()
	{
		bririvan_mainControl main = Win ();
		int earnings = main.earnings;
		// In win mode, Left opens the ladder; in normal mode the same button steps the bet.
		BririvanLevel.Press ("Left");
		Assert.Equal ("ladder", main.gameMode);
		Assert.Equal (earnings, BririvanDandBScript.WinningDigits.Value);
		BririvanLevel.Press ("Left");
		long ladder = BririvanDandBScript.WinningDigits.Value;
		// With the seed from Load, one ladder step changes the amount, and the display then shows
		// the ladder game's current total.
		Assert.Equal (Slotgame.ladderRiskGame.CurrentResult.GetTotalWin (), ladder);
		Assert.NotEqual (earnings, ladder);
		BririvanLevel.Press ("Start");
		StandInPlayer.Run (3);
		Assert.Equal ("normal", main.gameMode);
		// Neither win came from a spin, so the credits are the defaults plus the collected ladder
		// amount.
		long credits = Slotgame.defaultCredits + ladder;
		Assert.Equal (credits, Credits);
		Win (main);
		// In win mode, Right opens the card risk; in normal mode it sets the highest bet.
		BririvanLevel.Press ("Right");
		// the screen fades in before the first card result
		Assert.DoesNotContain ("last card", BririvanStart.Show ());
		StandInPlayer.Run (3);
		Assert.Equal ("cards", main.gameMode);
		Assert.Contains ("last card", BririvanStart.Show ());
		BririvanLevel.Press ("Start");
		StandInPlayer.Run (4);
		Assert.Equal ("normal", main.gameMode);
		// main.earnings now holds what the card round collected, added to the credits left after
		// the ladder.
		Assert.Equal (credits + main.earnings, Credits);
	}

	[Fact]
	public void BetStepsWithLeftAndMaxWithRight ()
	{
		BririvanLevel.Load ();
		// Ten presses walk the whole ladder of stakes from 20 to 200 and wrap around to the
		// starting 10; half a second between presses lets each change reach the display.
		foreach (int bet in new[] { 20, 30, 40, 50, 60, 80, 100, 150, 200, 10 }) {
			BririvanLevel.Press ("Left");
			StandInPlayer.Run (0.5f);
			Assert.Equal (bet, BririvanDandBScript.StakeDigits.Value);
		}
		BririvanLevel.Press ("Right");
		Assert.Equal (200, BririvanDandBScript.StakeDigits.Value);
	}

	[Fact]
	public void PaytableShowsValuesForTheBetAndReturnsToAWinFoundBehindIt ()
	{
		bririvan_mainControl main = BririvanLevel.Load ();
		bririvan_paytableScript paytable = GameObject.Find ("UI paytable").GetComponent<bririvan_paytableScript> ();
		// Right sets the bet to 200, so the paytable shows its values for that bet.
		BririvanLevel.Press ("Right");
		StandInPlayer.Run (0.5f);
		BririvanLevel.Press ("Paytable");
		StandInPlayer.Run (2);
		Assert.Equal ("paytable", main.gameMode);
		Assert.True (paytable.cam.enabled);
		Assert.Equal ("1000|00", paytable.label_1_5.text + "|" + paytable.label_1_5_s.text);
		Assert.Equal ("3|00", paytable.label_5_3.text + "|" + paytable.label_5_3_s.text);
		// the spin's win is found while the table is shown; it waits there
		BririvanLevel.Layout (main, BririvanLevel.Winning);
		main.StartCoroutine (main.checkWinPatterns ());
		// Forty seconds with the table shown: the win waits, with no collect after 25 s.
		StandInPlayer.Run (40);
		Assert.Equal ("paytable", main.gameMode);
		BririvanLevel.Press ("Reels");
		StandInPlayer.Run (2);
		Assert.Equal ("win", main.gameMode);
		Assert.False (paytable.cam.enabled);
		// Reels is not offered without the table: the win stays collectable
		BririvanLevel.Press ("Reels");
		StandInPlayer.Run (2);
		Assert.Equal ("win", main.gameMode);
		BririvanLevel.Press ("Start");
		StandInPlayer.Run (30);
		Assert.Equal (Slotgame.defaultCredits + main.earnings, Credits);
	}

	[Fact]
	public void MenuAutostartAndAutostartUntilWin ()
	{
		bririvan_mainControl main = BririvanLevel.Load ();
		BririvanLevel.Press ("DropDownMenu");
		Assert.True (BririvanDandBScript.IsDropDownMenuOpen);
		BririvanLevel.Press ("Autostart");
		BririvanLevel.Press ("DropDownMenu");
		Assert.False (BririvanDandBScript.IsDropDownMenuOpen);
		StandInPlayer.Run (20);
		// Twenty seconds of autostart add at least 30 to allBets.
		Assert.True (main.allBets >= 30);
		// Start ends it: the menu opens again once the round and its win are over
		BririvanLevel.Press ("Start");
		StandInPlayer.Run (40);
		// Forty seconds after Start, autostart has ended, so allBets stays the same over the next
		// ten seconds.
		int bets = main.allBets;
		StandInPlayer.Run (10);
		Assert.Equal (bets, main.allBets);
		BririvanLevel.Press ("DropDownMenu");
		Assert.True (BririvanDandBScript.IsDropDownMenuOpen);
		BririvanLevel.Press ("AutostartUntilWinning");
		BririvanLevel.Press ("DropDownMenu");
		// Up to 600 steps of 0.1 s (60 s) for a spin to end in a win.
		for (int i = 0; i < 600 && main.gameMode != "win"; i++)
			StandInPlayer.Step (0.1f);
		Assert.Equal ("win", main.gameMode);
	}

	[Fact]
	public void StateSavedAcrossRestartHiscoreHintAndVolume ()
	{
		bririvan_mainControl main = BririvanLevel.Load ();
		PlayerPrefs.SetFloat ("volume", 0.25f);
		// Left raises the bet to 20; the restart then has to bring it back.
		BririvanLevel.Press ("Left");
		BririvanLevel.Press ("Start");
		StandInPlayer.Run (5);
		long credits = Credits;
		// the hiscore list as the kiosk keeps it; its lowest score is one point more than the credits
		PlayerPrefs.SetString ("bririvan_HIGHSCORE", "A@1.1.2026@" + (credits + 100) + ",B@1.1.2026@" + (credits + 1));
		// Load (false) keeps the PlayerPrefs file, so the bet, credits and volume come from what
		// the level stored.
		main = BririvanLevel.Load (false);
		Assert.Equal (20, main.bet);
		Assert.Equal (credits, Credits);
		Assert.Equal (0.25f, BririvanSoundsScript.MasterVolume);
		Assert.Null (GameObject.Find ("HighscoreHint"));
		// The hint is absent right after loading and appears once displayPointsBet (1) runs, with
		// the list's lowest score one point above the credits.
		main.displayPointsBet (1);
		Assert.NotNull (GameObject.Find ("HighscoreHint"));
	}
}
