// 002's slot configurations as the example's server mode builds them (ServerStart.Start), and the test matrix.
using System.Collections.Generic;
using System.Linq;
using de.prirorio.server.gamingbase.model.paytable;
using de.prirorio.server.gamingbase.slotmachine;
using de.prirorio.server.gamingbase.slotmachine.evaluator;
using de.prirorio.server.gamingbase.slotmachine.line;
using de.prirorio.server.gamingbase.slotmachine.mode;
using de.prirorio.server.gamingbase.slotmachine.reel;
using de.prirorio.server.gamingbase.slotmachine.symbol;
using de.prirorio.server.gamingbase.slotmachine.testing;
using de.prirorio.server.gamingbase.slotmachine.win.extension;
using de.prirorio.server.odin;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

public class ServerConfigurationTests
{
	/// <summary>
	/// Renders each pay group as its symbol names followed by its factor=value pairs, with groups
	/// joined by "; ". For example: "Woman THREE=20 FOUR=50 FIVE=300". Elements are cast to
	/// ReelSymbol, so any other element type would throw.
	/// </summary>
	static string Groups (SlotMachineConfiguration c)
	{
		return string.Join ("; ", c.getPayGroups ().Select (g => string.Join (" ", g.Elements.Select (e => ((ReelSymbol)e).Name))
			+ " " + string.Join (" ", g.WinFactors.Select (f => f.Key + "=" + f.Value))));
	}

	// "id: length length ..." per reel set of the mode.
	static string ReelSets (ModeBuilder mode)
	{
		// SelectMany flattens every quota's reel sets into one sequence, in quota order.
		return string.Join ("; ", mode.ReelSetQuotas.SelectMany (q => q).Select (s => s.Id + ": " + string.Join (" ", s.Reels.Select (r => r.Symbols.Length))));
	}

	[Fact]
	public void ConfigureOdin ()
	{
		var odin = new OdinConfiguration ();
		ModeBuilder main, free;
		// Start builds the machine and hands back the main and free-game mode builders it filled.
		SlotMachine machine = ServerStart.Start (odin, out main, out free);

		Assert.IsType<OdinMainMode> (machine.MainMode);
		Assert.IsType<OdinFeatureTrigger> (machine.SubResultGenerator);
		Assert.Equal (0, machine.FreeWagers.Single ().LineNumber);
		Assert.Equal ("Odin THREE=40 FOUR=100 FIVE=1000; Woman THREE=20 FOUR=50 FIVE=300; Helmet Horn Axe Rune THREE=10 FOUR=40 FIVE=150; _A _K _Q _J _T THREE=5 FOUR=25 FIVE=100", Groups (odin));
		List<Line> lines = main.Lines;
		Assert.Equal (Enumerable.Range (1, 20).Append (0), lines.Select (l => l.LineNumber));
		Evaluator payline = lines [0].Evaluators.Single ();
		Assert.IsType<LeftEvaluator> (payline);
		// All twenty paylines share the same LeftEvaluator instance, not just equal ones.
		Assert.All (lines.Take (20), l => Assert.Same (payline, l.Evaluators.Single ()));
		Assert.Equal (OdinConfiguration.Shield, payline.Wilds.Single ().Symbol);
		Assert.IsType<ScatterEvaluator> (lines [20].Evaluators.Single ());
		Assert.Equal (Enumerable.Range (1, 20), odin.getWagerPositions ().Keys);
		Assert.All (odin.getWagerPositions ().Values, p => Assert.Equal (new[] { 10, 20, 50, 80, 100, 200 }, p.Coins));
		Assert.Equal (Enumerable.Range (1, 20), odin.getWagerPositionSets ().Single ().Positions);
		// Reel set 2 has a short first reel of 3 symbols and four reels of 41.
		Assert.Equal ("1: 57 57 57 57 57; 2: 3 41 41 41 41", ReelSets (main));
		Assert.Equal ("3: 47 47 47 47 47; 4: 3 50 50 50 50", ReelSets (free));
		// The free mode's lines compare element by element with the main mode's lines.
		Assert.Equal (lines, free.Lines);
		Assert.Equal (new[] { 10, 20, 50, 80, 100, 200 }, odin.getCoins ());
		Assert.Equal (10, odin.MinTotalWager);
		Assert.Equal (200, odin.MaxTotalWager);
		Assert.Equal ("Odin", odin.GameInfo.Name);
		Assert.IsType<OdinWinningCalulator> (odin.WinningsCalculator);

		JObject json = JObject.Parse (JsonConvert.SerializeObject (odin));
		// Properties come back in the order they appear in the serialized JSON. So this checks
		// both which members serialize and in what order.
		Assert.Equal (new[] { "paddingFacade", "payGroups", "lines", "wagerPositions", "wagerPositionSets", "scatterWager", "mFreeGameExtender", "scatterWinExtender" },
			json.Properties ().Select (p => p.Name));
	}

	[Fact]
	public void ConfigureTestGame ()
	{
		var game = new TestGameConfiguration ();
		ModeBuilder main, free;
		ServerStart.Start (game, out main, out free);

		Assert.Equal ("10 THREE=2 FOUR=10 FIVE=50; A J K Q THREE=5 FOUR=25 FIVE=200; SCATTER TWO=10 THREE=20 FOUR=100 FIVE=1000", Groups (game));
		Assert.Equal (6, main.Lines.Count);
		Assert.Equal (new[] { 1, 2, 3, 4, 5 }, game.getWagerPositions ().Keys);
		foreach (ModeBuilder mode in new[] { main, free }) {
			Assert.Equal ("1: 13 13 13 13 13", ReelSets (mode));
			// Both modes use the same single reel set, and every reel in it runs TOP_DOWN.
			Assert.All (mode.ReelSetQuotas [0] [0].Reels, r => Assert.Equal (Reel.Direction.TOP_DOWN, r.ReelDirection));
		}
		// Only the main mode carries a win extender, a FreeGameExtender with value 2.
		Assert.Equal (2, ((FreeGameExtender)main.WinExtenders.Single ()).Value);
		Assert.Empty (free.WinExtenders);
	}

	class WinTests : TestMatrixSetForUnity
	{
		public override Matrix GetMatrix (TestMode testMode)
		{
			return null;
		}

		/// <summary>
		/// Exposes the GetMatrix overload that builds from a symbol array, so the test can call it
		/// directly.
		/// </summary>
		public Matrix From (ReelSymbol[,] symbols)
		{
			return GetMatrix (symbols);
		}
	}

	[Fact]
	public void BuildTestMatrix ()
	{
		var set = new WinTests ();
		var symbols = new ReelSymbol[4, 5];
		// Cycles through the symbols with index (row × 5 + reel) % 14. For example, row 3, reel 4
		// gives 19 % 14 = 5.
		for (int row = 0; row < 4; row++)
			for (int reel = 0; reel < 5; reel++)
				symbols [row, reel] = OdinConfiguration.SYMBOLS [(row * 5 + reel) % 14];

		Matrix matrix = set.From (symbols);

		// There is one extract per reel, the array's second dimension. Extract 1 holds reel 1's
		// column from row 0 to row 3.
		Assert.Equal (5, matrix.Extracts.Length);
		Assert.Equal (new[] { symbols [0, 1], symbols [1, 1], symbols [2, 1], symbols [3, 1] }, matrix.Extracts [1].Symbols);
		// An array with no rows gives no matrix.
		Assert.Null (set.From (new ReelSymbol[0, 5]));
	}
}
