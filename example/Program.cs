// The start: a console program that does the host's part (the Unity player, the game server).
// Each mode lives in a file of its own; see README.md for the arguments.
using System;

public static class Program
{
	public static int Main (string[] args)
	{
		string mode = args.Length > 0 ? args [0] : "kiosk";
		switch (mode) {
		case "kiosk":
			return KioskStart.Run (args, Console.In, Console.Out);
		case "dtc":
			return DtcStart.Run (args, Console.In, Console.Out);
		case "server":
			return ServerStart.Run (args, Console.Out);
		default:
			Console.Error.WriteLine ("unknown mode: " + mode);
			return 2;
		}
	}
}
