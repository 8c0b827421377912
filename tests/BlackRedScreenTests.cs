// bririvan's black/red gamble screen (002 client) on the DTC black/red game, started as bririvan starts it:
// fade out, Slotgame.PlayBlackRedRisk(win), instantiate the prefab, run frames until its root is inactive.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using welrara;
using Xunit;

public class BlackRedScreenTests : System.IDisposable
{
	readonly GameObject main;
	readonly GameObject prefab;

	public BlackRedScreenTests ()
	{
		StandInPlayer.Reset ();
		main = new GameObject ("main");
		BuildHost (main);
		prefab = BlackRedScene.BuildPrefab ();
	}

	public void Dispose ()
	{
		StandInPlayer.Reset ();
	}

	// The level's objects the gamble screen needs, with `receiver` getting the D&B's button messages.
	static void BuildHost (GameObject receiver)
	{
		// The camera is tagged MainCamera so Camera.main finds it, and the last test sets and
		// reads its culling mask through Camera.main.
		GameObject camera = new GameObject ("Main Camera") { tag = "MainCamera" };
		camera.transform.localPosition = new Vector3 (0, 0, -1000);
		Camera cam = camera.AddComponent<Camera> ();
		cam.orthographic = true;
		cam.orthographicSize = 320;
		new GameObject ("PrirorioGameLogic").AddComponent<DTCSlotgame> ();
		BlackRedScene.BuildDandB (receiver);
		BlackRedScene.BuildCrossFade ();
		BlackRedScene.BuildSounds ();
	}

	// The risk game's first colour is Slotgame.rng's first Next(2): 0 = red (Left), else black (Right).
	GameObject Open (int win, int seed)
	{
		// Frames of 1/30 s are stepped until the fade flag drops, so the screen opens over a
		// finished fade-out; the first test expects the cover to be shown before any frame runs.
		BririvanCrossFadeScript.FadeOut ();
		while (BririvanCrossFadeScript.IsFadingFlag)
			StandInPlayer.Step (1f / 30);
		Slotgame.PlayBlackRedRisk (win);
		// Reseeding after PlayBlackRedRisk and before instantiation makes the screen's first
		// colour draw follow the seed, which Colour replays to pick the winning or losing side.
		Slotgame.rng = new System.Random (seed);
		return Object.Instantiate (prefab);
	}

	static string Colour (int seed, bool win)
	{
		// For a first draw of 0 (red), win gives Left and a loss gives Right; for any other draw,
		// win gives Right and a loss gives Left.
		return (new System.Random (seed).Next (2) == 0) == win ? "Left" : "Right";
	}

	static void Press (string button)
	{
		// The click goes to the object named after the button with Button appended, so
		// Press("Divide") clicks DivideButton; the 0.2 s run lets the press be handled before the
		// test reads state.
		StandInPlayer.Click (StandInPlayer.ScreenPoint (GameObject.Find (button + "Button").transform.position));
		StandInPlayer.Run (0.2f);
	}

	// Runs until the root is inactive (at most `seconds`), then destroys it as bririvan does.
	static bool RunUntilClosed (GameObject screen, float seconds)
	{
		// At most seconds times 30 frames are stepped, stopping as soon as the root goes inactive,
		// so a screen that never closes fails the assertion instead of hanging the test.
		for (float t = 0; t < seconds && screen.activeSelf; t += 1f / 30)
			StandInPlayer.Step (1f / 30);
		bool closed = !screen.activeSelf;
		Object.Destroy (screen);
		return closed;
	}

	static long Digits (string name)
	{
		return BririvanSpriteDigitsScript.Find (GameObject.Find (name)).Value;
	}

	// The row's cards as shown: the visible suit sprite and its frame (the rank), "" for a hidden card.
	static List<string> Row ()
	{
		List<string> row = new List<string> ();
		// Each card yields its enabled sprites' names in upper case, each followed by its frame
		// number, so a lone visible sprite named x at frame 5 gives X5, and a card with no enabled
		// renderer gives the empty string.
		foreach (Transform card in GameObject.Find ("Cards").transform)
			row.Add (string.Concat (card.GetComponentsInChildren (typeof(SpriteScript)).Cast<SpriteScript> ()
				.Where (s => s.GetComponent<Renderer> ().enabled).Select (s => s.name.ToUpper () + s.FrameNr)));
		return row;
	}

	static List<string> Expected (IEnumerable<Card> cards)
	{
		// Each dealt card is written as its suit name followed by its rank number, the same form
		// Row reads, so the lists match only when every card shows its own suit and rank.
		return cards.Select (c => c.Suit.ToString () + (int)c.Rank).ToList ();
	}

	[Fact]
	public void ShowScreen_FadesInRevealsCardsOneByOneAndShowsPeakWinAndStake ()
	{
		GameObject screen = Open (100, 1);
		Renderer cover = GameObject.Find ("CrossFade").GetComponent<Renderer> ();
		Assert.True (cover.enabled && Row ().All (c => c == ""));
		StandInPlayer.Step (1f / 30);
		Assert.True (BririvanCrossFadeScript.IsFadingFlag);
		// Frames are stepped until the first card appears; by then the fade-in must be over, and
		// only one card may be visible before the rest follow within 0.4 s.
		while (Row ().All (c => c == ""))
			StandInPlayer.Step (1f / 30);
		Assert.False (cover.enabled || BririvanCrossFadeScript.IsFadingFlag);
		Assert.Equal (1, Row ().Count (c => c != ""));
		StandInPlayer.Run (0.4f);
		Assert.Equal (Expected (Slotgame.blackRedRiskGame.CurrentResult.cards), Row ());
		// With a stake of 100 the win display shows 200; the peak display shows 14000, the sum the
		// last test credits after reaching PEAK.
		Assert.Equal (new long[] { 14000, 200, 100 }, new[] { Digits ("PeakDigits"), Digits ("WinDigits"), Digits ("StakeDigits") });
		Assert.True (screen.activeSelf);
	}

	[Fact]
	public void RiskRedOrBlack_WinMovesCardIntoRowAndUpdatesDigits_LossEndsWithZero ()
	{
		GameObject screen = Open (100, 3);
		StandInPlayer.Run (1.5f);
		// The slot positions are taken before the winning press, so the test can check that the
		// new card appears without moving the slots or the row itself.
		List<Vector3> places = GameObject.Find ("Cards").transform.Cast<Transform> ().Select (t => t.localPosition).ToList ();
		Press (Colour (3, true));
		BlackRedResult result = Slotgame.blackRedRiskGame.CurrentResult;
		Assert.Equal (BlackRedResult.BlackRedState.NORMAL, result.blackRedState);
		Assert.Equal (Expected (result.cards), Row ());
		Assert.Equal (places, GameObject.Find ("Cards").transform.Cast<Transform> ().Select (t => t.localPosition).ToList ());
		Assert.Equal (new Vector3 (-250, -50, -5), GameObject.Find ("Cards").transform.localPosition);
		// After the correct guess, the stake takes the earlier win of 200, the win doubles to 400,
		// and the D&B winning display follows the stake.
		Assert.Equal (new long[] { 400, 200, 200 }, new[] { Digits ("WinDigits"), Digits ("StakeDigits"), BririvanDandBScript.WinningDigits.Value });
		// Reseeding with 3 makes the next colour the same first draw again, so Colour(3, false)
		// names the losing side.
		Slotgame.rng = new System.Random (3);
		Press (Colour (3, false));
		Assert.Equal (BlackRedResult.BlackRedState.LOSS, Slotgame.blackRedRiskGame.CurrentResult.blackRedState);
		Assert.Equal (0, BririvanDandBScript.WinningDigits.Value);
		Assert.True (RunUntilClosed (screen, 3));
		Assert.Equal (0, Slotgame.creditMeter.Credits);
	}

	[Fact]
	public void Divide_BanksHalfAndPlaysOn_DisabledWhenNotOffered ()
	{
		GameObject screen = Open (100, 1);
		StandInPlayer.Run (1.5f);
		Press ("Divide");
		Assert.Equal (BlackRedResult.BlackRedState.DIVIDE, Slotgame.blackRedRiskGame.CurrentResult.blackRedState);
		// Divide banks half of the 100 as credits and plays on with the other 50 as the stake,
		// which shows a win of 100.
		Assert.Equal (50, Slotgame.creditMeter.Credits);
		Assert.Equal (new long[] { 100, 50 }, new[] { Digits ("WinDigits"), Digits ("StakeDigits") });
		StandInPlayer.Run (1.5f);
		Assert.True (screen.activeSelf);
		Object.Destroy (screen);

		// With a win of 1 the divide is not offered: the button is disabled, and pressing it
		// leaves the result INITIAL with the screen still open.
		screen = Open (1, 1);
		StandInPlayer.Run (1.5f);
		Assert.False (GameObject.Find ("DivideButton").GetComponent<DivideButtonScript> ().IsEnabledFlag);
		Press ("Divide");
		Assert.Equal (BlackRedResult.BlackRedState.INITIAL, Slotgame.blackRedRiskGame.CurrentResult.blackRedState);
		Assert.True (screen.activeSelf);
	}

	[Fact]
	public void Collect_After30SecondsWithoutAPress_PeakEndsAfterItsSequence ()
	{
		GameObject screen = Open (70, 1);
		// 300 polls of 0.1 s: at 30 frames a second each poll takes 4 frames
		StandInPlayer.Run (30);
		Assert.True (screen.activeSelf);
		// After 30 s without a press the screen collects by itself, closing within 12 s and
		// crediting the whole 70.
		Assert.True (RunUntilClosed (screen, 12));
		Assert.Equal (70, Slotgame.creditMeter.Credits);

		screen = Open (7000, 2);
		StandInPlayer.Run (1.5f);
		// One correct guess from 7000 reaches PEAK. The screen stays open through the 6 s
		// sequence, then closes and credits 14000.
		Press (Colour (2, true));
		Assert.Equal (BlackRedResult.BlackRedState.PEAK, Slotgame.blackRedRiskGame.CurrentResult.blackRedState);
		Assert.True (GameObject.Find ("AniPeak").GetComponent<Renderer> ().enabled);
		Assert.True (GameObject.Find ("PeakDigits").GetComponent<BririvanSpriteDigitsScript> ().DigitSprites [4].FrameNr == 1);
		StandInPlayer.Run (6);
		Assert.True (screen.activeSelf);
		Assert.True (RunUntilClosed (screen, 3));
		Assert.Equal (14000, Slotgame.creditMeter.Credits);
	}

	[Fact]
	public void CollectByStart_EndRestoresCameraMaskAndButtonReceiver_DeactivatesRoot_CreditsHoldResult ()
	{
		Camera.main.cullingMask = 0x3;
		GameObject screen = Open (100, 1);
		// Open replaces the mask with layer 0 plus the screen's and the D&B's layers, and makes
		// BlackRedRisk the button receiver. Collecting with Start restores both 0x3 and main, and
		// credits the untouched 100.
		Assert.Equal (1 | 1 << BlackRedScene.LAYER | 1 << BlackRedScene.DANDB_LAYER, Camera.main.cullingMask);
		Assert.Equal (GameObject.Find ("BlackRedRisk"), BririvanDandBScript.ButtonMsgReceivingObject);
		StandInPlayer.Run (1.5f);
		Press ("Start");
		Assert.True (RunUntilClosed (screen, 1));
		Assert.Equal (0x3, Camera.main.cullingMask);
		Assert.Equal (main, BririvanDandBScript.ButtonMsgReceivingObject);
		Assert.Equal (100, Slotgame.creditMeter.Credits);
	}
}
