// The rules bririvan's jobs rest on: the win table, the line check and the free-game award (the bet ladder and the
// win check of a reel layout are checked by the level's job tests). Each test loads the level as the example builds it.
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Loads the level "bririvan" with fresh PlayerPrefs and the seeded Random, and lets its start-up run.
static class BririvanLevel
{
	public static bririvan_mainControl Load (bool freshPrefs = true)
	{
		// the old level stores its state on destroy: into the old file, deleted then if it is a test's
		StandInPlayer.Reset ();
		if (freshPrefs) {
			string old = Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE");
			if (old != null && Path.GetFileName (old).StartsWith ("bririvan-test-"))
				File.Delete (old);
			Environment.SetEnvironmentVariable ("PLAYERPREFS_FILE", Path.Combine (Path.GetTempPath (), "bririvan-test-" + Guid.NewGuid () + ".json"));
		}
		BririvanScene.Register ();
		Application.LoadLevel (BririvanScene.Name);
		welrara.Slotgame.rng = new System.Random (1);
		StandInPlayer.Run (3.5f);
		return Main;
	}

	public static bririvan_mainControl Main {
		get { return GameObject.Find ("main").GetComponent<bririvan_mainControl> (); }
	}

	// Symbol numbers of rows 0..2, one array per reel.
	public static void Layout (bririvan_mainControl main, params int[][] reels)
	{
		GameObject[][] lists = { main.symbolList0, main.symbolList1, main.symbolList2, main.symbolList3, main.symbolList4 };
		for (int r = 0; r < 5; r++)
			for (int row = 0; row < 3; row++) {
				bririvan_spriteScript sprite = lists [r] [row].GetComponent<bririvan_spriteScript> ();
				sprite.setSymbol (reels [r] [row], "normal");
				sprite.setNR (reels [r] [row]);
			}
	}

	// Line 1 (middle row) five A, line 3 (top row index 0) three K, no other line.
	public static readonly int[][] Winning = { new[] { 6, 5, 1 }, new[] { 6, 5, 2 }, new[] { 6, 5, 3 }, new[] { 7, 5, 4 }, new[] { 8, 5, 2 } };
	public static readonly int[][] NoWin = { new[] { 1, 1, 1 }, new[] { 2, 2, 2 }, new[] { 3, 3, 3 }, new[] { 4, 4, 4 }, new[] { 5, 5, 5 } };

	public static void Press (string button)
	{
		BririvanStart.Press (button);
		StandInPlayer.Run (0.2f);
	}
}

public class BririvanRulesTests : System.IDisposable
{
	// the next test starts without the level
	public void Dispose ()
	{
		StandInPlayer.Reset ();
	}

	[Fact]
	public void WinTablePaysSymbolTimesBet ()
	{
		bririvan_mainControl main = BririvanLevel.Load ();
		Assert.Equal (15, main.winCalculator (5, 3, 10));
		Assert.Equal (5000, main.winCalculator (1, 5, 10));
		Assert.Equal (24, main.winCalculator (10, 5, 2));
		Assert.Equal (4, main.winCalculator (6, 3, 3));
	}

	[Fact]
	public void LineCheckCountsFromReelZeroWithWilds ()
	{
		bririvan_mainControl main = BririvanLevel.Load ();
		BririvanLevel.Layout (main, new[] { 1, 5, 7 }, new[] { 1, 5, 11 }, new[] { 1, 5, 12 }, new[] { 2, 5, 7 }, new[] { 2, 13, 3 });
		Assert.Equal (5, main.checkPatterns (1, 1, 1, 1, 1, 1));
		Assert.Equal (3, main.checkPatterns (3, 0, 0, 0, 0, 0));
		// wilds on reels 1 and 2 match whatever reel 0 shows; reels 3 and 4 must equal reel 0 or be wild
		Assert.Equal (4, main.checkPatterns (2, 2, 2, 2, 2, 2));
		BririvanLevel.Layout (main, new[] { 1, 7, 1 }, new[] { 1, 8, 1 }, new[] { 1, 7, 1 }, new[] { 1, 7, 1 }, new[] { 1, 7, 1 });
		Assert.Equal (0, main.checkPatterns (1, 1, 1, 1, 1, 1));
	}

	[Theory]
	[InlineData (11, 50)]
	public void FreeGamesAwardedForCascades (int cascades, int freegames)
	{
		bririvan_mainControl main = BririvanLevel.Load ();
		BririvanLevel.Layout (main, BririvanLevel.NoWin);
		main.slideCounter = cascades;
		main.StartCoroutine (main.checkWinPatterns ());
		Assert.Equal (freegames, main.freegames);
		Assert.Equal ("banner", main.gameMode);
	}
}
