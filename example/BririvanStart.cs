// The `bririvan` mode: loads the level directly (the kiosk launches it the same way) and reads one command per
// line: `press NAME` clicks the D&B button NAME (Start, Left, Right, DropDownMenu, Paytable, Reels, Autostart,
// AutostartUntilWinning, Divide), `wait SECONDS` lets the game run, `show` prints what the screen shows; `quit` ends.
using System;
using System.IO;
using UnityEngine;
using welrara;

public static class BririvanStart
{
	public static int Run (string[] args, TextReader input, TextWriter output)
	{
		BririvanScene.Register ();
		Application.LoadLevel (BririvanScene.Name);
		// the start-up: the reels are set up after 3 s
		StandInPlayer.Run (3.5f);
		output.WriteLine (Show ());
		string line;
		while ((line = input.ReadLine ()) != null && line.Trim () != "quit")
			if (!Command (line.Trim (), output))
				output.WriteLine ("unknown command: " + line.Trim ());
		// the program closes: the level is destroyed and stores its game state
		StandInPlayer.Reset ();
		return 0;
	}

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

	// The digits, the mode and the reels (symbol numbers of rows 0..2 per reel).
	public static string Show ()
	{
		bririvan_mainControl main = GameObject.Find ("main").GetComponent<bririvan_mainControl> ();
		string text = "credits " + BririvanDandBScript.CreditsDigits.Value + " stake " + BririvanDandBScript.StakeDigits.Value
			+ " winning " + BririvanDandBScript.WinningDigits.Value + " mode " + main.gameMode;
		if (main.freegames > 0)
			text += " freegames " + main.FGlabel1.text + "/" + main.FGlabel2.text;
		if (main.symbolList0 [0] != null) {
			text += " reels";
			foreach (GameObject[] reel in new[] { main.symbolList0, main.symbolList1, main.symbolList2, main.symbolList3, main.symbolList4 })
				text += " " + reel [0].GetComponent<bririvan_spriteScript> ().getNR () + "," + reel [1].GetComponent<bririvan_spriteScript> ().getNR () + "," + reel [2].GetComponent<bririvan_spriteScript> ().getNR ();
		}
		return text;
	}
}
