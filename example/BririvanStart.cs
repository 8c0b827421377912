// The commands of bririvan's level while it runs (the kiosk launches it once bought): `press NAME` clicks the D&B
// button NAME (Start, Left, Right, DropDownMenu, Paytable, Reels, Autostart, AutostartUntilWinning, Divide),
// `wait SECONDS` lets the game run, `show` prints what the screen shows.
using System;
using System.IO;
using UnityEngine;
using welrara;

public static class BririvanStart
{
	// One input command of the level; false if it is none.
	public static bool Command (string line, TextWriter output)
	{
		string[] words = line.Split (' ');
		if (words [0] == "press" && words.Length > 1) {
			Press (words [1]);
			StandInPlayer.Run (0.1f);
		} else if (words [0] == "wait" && words.Length > 1)
			StandInPlayer.Run (float.Parse (words [1], System.Globalization.CultureInfo.InvariantCulture));
		else if (words [0] == "show")
			output.WriteLine (Show ());
		else
			return false;
		return true;
	}

	// Clicks the active button of that name (the D&B's buttons, the menu's switches, a gamble screen's Divide).
	public static void Press (string name)
	{
		foreach (GameObject go in GameObject.all.ToArray ())
			if (go.GetComponent<BririvanOnButtonScript> () is BririvanOnButtonScript button && button.ButtonName == name && go.activeInHierarchy)
				StandInPlayer.Click (StandInPlayer.ScreenPoint (go.transform.position));
	}

	// The digits, the mode, a gamble screen's result, the paytable's values, the win lines shown, the menu and its
	// switches, the hiscore hint and the reels (symbol numbers of rows 0..2 per reel).
	public static string Show ()
	{
		bririvan_mainControl main = GameObject.Find ("main").GetComponent<bririvan_mainControl> ();
		string text = "credits " + BririvanDandBScript.CreditsDigits.Value + " stake " + BririvanDandBScript.StakeDigits.Value
			+ " winning " + BririvanDandBScript.WinningDigits.Value + " mode " + main.gameMode;
		if (main.freegames > 0)
			text += " freegames " + main.FGlabel1.text + "/" + main.FGlabel2.text;
		if (main.gameMode == "ladder")
			text += " ladder " + Slotgame.ladderRiskGame.CurrentResult;
		else if (main.gameMode == "cards" && Slotgame.blackRedRiskGame.CurrentResult != null)
			text += " cards " + Slotgame.blackRedRiskGame.CurrentResult + " last card " + Slotgame.blackRedRiskGame.CurrentResult.GetHistoryString ();
		else if (main.gameMode == "paytable") {
			bririvan_paytableScript paytable = GameObject.Find ("UI paytable").GetComponent<bririvan_paytableScript> ();
			text += " paytable (5, 4, 3 of a kind)";
			for (int row = 1; row <= 6; row++) {
				text += " " + row + ":";
				foreach (int n in new[] { 5, 4, 3 })
					text += " " + Label (paytable, row + "_" + n) + Label (paytable, row + "_" + n + "_s");
			}
		}
		// the lines shown: line number x symbols framed
		for (int i = 1; i <= 10; i++) {
			bririvan_comboLineScript combo = main.lineDisplay.transform.Find ("combo" + i).GetComponent<bririvan_comboLineScript> ();
			int framed = 0;
			foreach (UISprite frame in new[] { combo.frame1, combo.frame2, combo.frame3, combo.frame4, combo.frame5 })
				framed += frame.enabled ? 1 : 0;
			if (framed > 0)
				text += " line " + i + "x" + framed;
		}
		if (BririvanDandBScript.IsDropDownMenuOpen)
			text += " menu open";
		if (BririvanDandBScript.IsAutostartActive)
			text += " autostart";
		if (BririvanDandBScript.IsAutostartUntilWinningActive)
			text += " autostart-until-win";
		if (GameObject.Find ("HighscoreHint") != null)
			text += " hiscore hint";
		if (main.symbolList0 [0] != null) {
			text += " reels";
			foreach (GameObject[] reel in new[] { main.symbolList0, main.symbolList1, main.symbolList2, main.symbolList3, main.symbolList4 })
				text += " " + reel [0].GetComponent<bririvan_spriteScript> ().getNR () + "," + reel [1].GetComponent<bririvan_spriteScript> ().getNR () + "," + reel [2].GetComponent<bririvan_spriteScript> ().getNR ();
		}
		return text;
	}

	static string Label (bririvan_paytableScript paytable, string name)
	{
		return ((UILabel)typeof(bririvan_paytableScript).GetField ("label_" + name).GetValue (paytable)).text;
	}
}
