// The `dtc` mode: the host's part for the DTC slot logic (003). It creates the logic object as the level
// would, starts a game, then reads one button per line (Start, Left, Right, Softkey; quit ends) and
// dispatches the command the current state offers on that button.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using welrara;

public static class DtcStart
{
	public static int Run (string[] args, TextReader input, TextWriter output)
	{
		DTCSlotgame game = Boot ();
		if (args.Length > 1 && !Enum.TryParse (args [1], true, out game.mode)) {
			output.WriteLine ("unknown mode: " + args [1] + " (" + string.Join (", ", Enum.GetNames (typeof(Slotgame.Mode))) + ")");
			UnityEngine.Object.Destroy (game.gameObject);
			return 2;
		}
		Print (output, Slotgame.Init ());
		string line;
		while ((line = input.ReadLine ()) != null && line.Trim () != "quit") {
			Command.Button button;
			if (!Enum.TryParse (line.Trim (), true, out button)) {
				output.WriteLine ("unknown button: " + line.Trim ());
				continue;
			}
			Command command = Slotgame.stateMachine.GetCommandByButton (button);
			if (command == null) {
				output.WriteLine ("nothing offered on " + button);
				continue;
			}
			Print (output, Slotgame.DispatchCommand (command));
		}
		UnityEngine.Object.Destroy (game.gameObject);
		return 0;
	}

	// The level's logic object: the DTCSlotgame component, awoken by AddComponent.
	public static DTCSlotgame Boot ()
	{
		return new GameObject ("PrirorioGameLogic").AddComponent<DTCSlotgame> ();
	}

	static void Print (TextWriter output, Result result)
	{
		output.WriteLine (result.type);
		if (result is InitResult) {
			output.WriteLine ("  grid " + ((InitResult)result).matrix.Serialize ());
		}
		if (result is SlotResult) {
			output.WriteLine ("  grid " + ((SlotResult)result).matrix.Serialize ());
			foreach (Winning winning in ((SlotResult)result).winnings) {
				output.WriteLine ("  " + winning);
			}
		} else if (result is BlackRedResult || result is LadderResult) {
			output.WriteLine ("  " + result);
		}
		if (result is GameResult) {
			output.WriteLine ("  win " + ((GameResult)result).GetTotalWin () + " " + ((GameResult)result).GetHistoryString ());
		}
		output.WriteLine ("  credits " + Slotgame.creditMeter.Credits + ", stake " + Slotgame.creditMeter.Stake + ", pending win " + Slotgame.creditMeter.Winning);
		List<string> offers = new List<string> ();
		foreach (Command command in result.availableCommands) {
			offers.Add (command.button + "=" + command.type);
		}
		output.WriteLine ("  offers " + string.Join (" ", offers));
	}
}
