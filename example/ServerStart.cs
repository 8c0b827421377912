// The game server's part for 002's slot configurations: it creates the slot machine with the game's
// quota and a game state, builds the configuration and its two mode builders, and prints them.
using System.Collections.Generic;
using System.IO;
using de.prirorio.server.gamingbase.model.paytable;
using de.prirorio.server.gamingbase.slotmachine;
using de.prirorio.server.gamingbase.slotmachine.evaluator;
using de.prirorio.server.gamingbase.slotmachine.line;
using de.prirorio.server.gamingbase.slotmachine.mode;
using de.prirorio.server.gamingbase.slotmachine.quota;
using de.prirorio.server.gamingbase.slotmachine.reel;
using de.prirorio.server.gamingbase.slotmachine.symbol;
using de.prirorio.server.gamingbase.slotmachine.testing;
using de.prirorio.server.gamingbase.slotmachine.win.extension;
using de.prirorio.server.gamingbase.statemachine;
using de.prirorio.server.odin;
using Newtonsoft.Json;

/// <summary>
/// Stateless and static: every Run builds its own configuration, slot machine and builders, so one
/// run leaves nothing behind for the next.
/// </summary>
public static class ServerStart
{
	/// <summary>
	/// args[0] is the mode that Program.Main has already matched, so the game name comes from
	/// args[1], "odin" when absent; an unknown game writes a message and returns 2, the same code
	/// Main returns for an unknown mode.
	/// </summary>
	public static int Run (string[] args, TextWriter output)
	{
		string game = args.Length > 1 ? args [1] : "odin";
		SlotMachineConfiguration configuration;
		if (game == "odin")
			configuration = new OdinConfiguration ();
		else if (game == "test")
			configuration = new TestGameConfiguration ();
		else {
			output.WriteLine ("unknown game: " + game + " (odin or test)");
			return 2;
		}
		ModeBuilder main, free;
		SlotMachine slotMachine = Start (configuration, out main, out free);
		Print (configuration, slotMachine, main, free, output);
		output.WriteLine ("json:");
		// Serialized after Start and Print, so the JSON shows the configuration as it stands once
		// build has run on it.
		output.WriteLine (JsonConvert.SerializeObject (configuration));
		return 0;
	}

	// What the server does with a configuration: build it on a new slot machine, then take its mode builders.
	public static SlotMachine Start (SlotMachineConfiguration configuration, out ModeBuilder main, out ModeBuilder free)
	{
		SlotMachine slotMachine = new SlotMachine (configuration.GameInfo.Quota);
		// build receives a new GameState on every call, and the builders are taken only
		// afterwards, from the slot machine it has just built.
		configuration.build (slotMachine, new GameState ());
		main = configuration.getMainBuilder (slotMachine);
		free = configuration.getFreeBuilder (slotMachine);
		return slotMachine;
	}

	/// <summary>
	/// Writes a fixed sequence of sections; every type shown goes through TypeName, so a missing
	/// generator, mode or calculator prints "-" instead of throwing.
	/// </summary>
	static void Print (SlotMachineConfiguration configuration, SlotMachine slotMachine, ModeBuilder main, ModeBuilder free, TextWriter output)
	{
		var info = configuration.GameInfo;
		output.WriteLine ("game: " + info.Name + " " + info.Type + " " + info.Package.Name + "/" + info.Package.Vendor + "/" + info.Package.Version + " " + info.Quota + " " + info.Value);
		output.WriteLine ("slot machine: quota " + slotMachine.Quota + ", matrix generator " + TypeName (slotMachine.MatrixGenerator) + ", main mode " + TypeName (slotMachine.MainMode) + ", free mode " + TypeName (slotMachine.FreeMode) + ", sub-result generator " + TypeName (slotMachine.SubResultGenerator));
		foreach (var wager in slotMachine.FreeWagers)
			output.WriteLine ("free wager: " + wager.WagerType + " position " + wager.Position + " line " + wager.LineNumber + " coins " + wager.Coins);
		output.WriteLine ("symbols: " + string.Join (" ", Names (configuration.Symbols)));
		output.WriteLine ("pay groups:");
		// One line per pay group: its symbol names, then each win factor as key=value, so a factor
		// with key 3 and value 10 prints "3=10".
		foreach (PayGroup group in configuration.getPayGroups ()) {
			var factors = new List<string> ();
			foreach (var factor in group.WinFactors)
				factors.Add (factor.Key + "=" + factor.Value);
			output.WriteLine ("  " + string.Join (" ", Names (group.Elements)) + ": " + string.Join (" ", factors));
		}
		output.WriteLine ("lines (main mode):");
		// Lines come from the main builder only; each prints its number, its row data comma-joined
		// in brackets, then its evaluators.
		foreach (Line line in main.Lines)
			output.WriteLine ("  " + line.LineNumber + " [" + string.Join (",", line.Data.Rows) + "] " + Evaluators (line));
		output.WriteLine ("wager positions:");
		foreach (var position in configuration.getWagerPositions ())
			output.WriteLine ("  " + position.Key + ": " + string.Join (" ", position.Value.Coins));
		foreach (var set in configuration.getWagerPositionSets ())
			output.WriteLine ("wager position set: " + string.Join (" ", set.Positions));
		PrintMode ("main mode", main, output);
		PrintMode ("free mode", free, output);
		output.WriteLine ("coins: " + string.Join (" ", configuration.getCoins ()));
		output.WriteLine ("total wager: min " + configuration.MinTotalWager + ", max " + configuration.MaxTotalWager);
		output.WriteLine ("padding: " + TypeName (configuration.PaddingFacade) + ", winnings calculator: " + TypeName (configuration.WinningsCalculator));
	}

	static void PrintMode (string name, ModeBuilder mode, TextWriter output)
	{
		var extenders = new List<string> ();
		foreach (WinExtender extender in mode.WinExtenders) {
			// Only FreeGameExtender and ScatterWinExtender are described; extenders of any other
			// type are skipped, so a mode holding only those prints "extenders: none" although
			// WinExtenders is not empty.
			if (extender is FreeGameExtender freeGames)
				extenders.Add ("FreeGameExtender(" + freeGames.Symbol.Name + " from " + freeGames.Range.Min + ": " + freeGames.FreeGames + " games, " + freeGames.Value + ")");
			else if (extender is ScatterWinExtender scatterWin)
				extenders.Add ("ScatterWinExtender(" + scatterWin.Symbol.Name + ")");
		}
		output.WriteLine (name + ": " + mode.Lines.Count + " lines, extenders: " + (extenders.Count > 0 ? string.Join (", ", extenders) : "none"));
		// Each ReelSetQuota is itself enumerated for its reel sets, so every reel set prints its
		// own id next to the quota of the group it came from; a reel's length is its symbol count.
		foreach (ReelSetQuota quota in mode.ReelSetQuotas)
			foreach (ReelSet reelSet in quota) {
				var lengths = new List<string> ();
				foreach (Reel reel in reelSet.Reels)
					lengths.Add (reel.Symbols.Length.ToString ());
				output.WriteLine ("  reel set " + reelSet.Id + " (" + quota.Quota + "), reel lengths: " + string.Join (" ", lengths));
			}
	}

	static string Evaluators (Line line)
	{
		var parts = new List<string> ();
		foreach (Evaluator evaluator in line.Evaluators) {
			// One part per evaluator, parts joined with "; ": its type and range minimum, each
			// wild with its excluded symbols when there are any, then the scope's included and
			// excluded names when a scope is set.
			string text = TypeName (evaluator) + " from " + evaluator.Range.Min;
			foreach (Wild wild in evaluator.Wilds)
				text += ", wild " + wild.Symbol.Name + (wild.Excluded.Count > 0 ? " not for " + string.Join (" ", Names (wild.Excluded)) : "");
			if (evaluator.SymbolScope != null) {
				foreach (string name in Names (evaluator.SymbolScope.Included))
					text += ", scope includes " + name;
				foreach (string name in Names (evaluator.SymbolScope.Excluded))
					text += ", scope excludes " + name;
			}
			parts.Add (text);
		}
		return string.Join ("; ", parts);
	}

	/// <summary>
	/// Every element must be a ReelSymbol: for any other PayTableElement the cast throws
	/// InvalidCastException.
	/// </summary>
	static List<string> Names (IEnumerable<PayTableElement> elements)
	{
		var names = new List<string> ();
		foreach (PayTableElement element in elements)
			names.Add (((ReelSymbol)element).Name);
		return names;
	}

	/// <summary>
	/// The short runtime type name without namespace, or "-" for null.
	/// </summary>
	static string TypeName (object o)
	{
		return o == null ? "-" : o.GetType ().Name;
	}
}
