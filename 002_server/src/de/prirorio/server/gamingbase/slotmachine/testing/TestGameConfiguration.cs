/*
 * Sets up a test slot game with seven symbols, pay tables, six lines, wager positions and coin
 * values. build fills the instance lists for pay groups, lines, wager positions and wager position
 * sets, and appends to them each time it runs. getMainBuilder and getFreeBuilder each create a new
 * ModeBuilder from the shared lines list, so build must run first or those builders get an empty
 * line list. Both modes use five identical reel strips under one Q9900 reel set quota. Only the
 * main mode adds a free game extender.
 */
using System.Collections.Generic;

using de.prirorio.server.gamingbase.dummy;
using de.prirorio.server.gamingbase.model.betting;
using de.prirorio.server.gamingbase.model.game;
using de.prirorio.server.gamingbase.model.paytable;
using de.prirorio.server.gamingbase.slotmachine.evaluator;
using de.prirorio.server.gamingbase.slotmachine.line;
using de.prirorio.server.gamingbase.slotmachine.line.data;
using de.prirorio.server.gamingbase.slotmachine.mechanics;
using de.prirorio.server.gamingbase.slotmachine.mode;
using de.prirorio.server.gamingbase.slotmachine.padding;
using de.prirorio.server.gamingbase.slotmachine.quota;
using de.prirorio.server.gamingbase.slotmachine.reel;
using de.prirorio.server.gamingbase.slotmachine.symbol;
using de.prirorio.server.gamingbase.slotmachine.win.extension;
using de.prirorio.server.gamingbase.statemachine;
using de.prirorio.server.gamingbase.utils;

namespace de.prirorio.server.gamingbase.slotmachine.testing
{
	internal class TestGameConfiguration : SlotMachineConfiguration
	{
		/// <summary>
		/// The second constructor argument numbers the symbols 0 through 6, in the same order as
		/// the SYMBOLS array below.
		/// </summary>
		public static readonly ReelSymbol SYMBOL_10 = new ReelSymbol("10", 0);
		public static readonly ReelSymbol SYMBOL_J = new ReelSymbol("J", 1);
		public static readonly ReelSymbol SYMBOL_Q = new ReelSymbol("Q", 2);
		public static readonly ReelSymbol SYMBOL_K = new ReelSymbol("K", 3);
		public static readonly ReelSymbol SYMBOL_A = new ReelSymbol("A", 4);
		public static readonly ReelSymbol SYMBOL_SUN = new ReelSymbol("SUN", 5);
		public static readonly ReelSymbol SYMBOL_SCATTER = new ReelSymbol("SCATTER", 6);

		public static readonly ReelSymbol[] SYMBOLS = {
				SYMBOL_10,
				SYMBOL_J,
				SYMBOL_Q,
				SYMBOL_K,
				SYMBOL_A,
				SYMBOL_SUN,
				SYMBOL_SCATTER
		};

		/// <summary>
		/// The Q9900 quota here matches the quota of both reel set quotas built in getMainBuilder
		/// and getFreeBuilder.
		/// </summary>
		private static readonly GameInfo GAMEINFO = new GameInfo.Builder("TestGame", MainGame.Type.SLOT, new DummyPackage("TestGame", "prirorio", "0.1"), Quota.Q9900, 1000)
			.build();

		/// <summary>
		/// The smallest and largest coins, 5 and 1000, equal MinTotalWager and MaxTotalWager. The
		/// list is static, so every instance shares it.
		/// </summary>
		private static readonly List<int> COINS = new List<int>(new[] { 5, 10, 25, 50, 100, 250, 500, 1000 });

		public override ReelSymbol[] Symbols
		{
			get { return SYMBOLS; }
		}

		public override PaddingFacade PaddingFacade
		{
			get { return paddingFacade; }
		}

		public override int MinTotalWager
		{
			get { return 5; }
		}

		public override int MaxTotalWager
		{
			get { return 1000; }
		}

		public override GameInfo GameInfo
		{
			get { return GAMEINFO; }
		}

		/// <summary>
		/// These four collections stay empty until build runs. The getters below return the stored
		/// objects themselves, so a caller that edits them changes this configuration.
		/// </summary>
		private readonly List<PayGroup> payGroups = new List<PayGroup>();

		private readonly List<Line> lines = new List<Line>();

		/// <summary>
		/// A SortedList keeps its keys in ascending order, and build uses those keys for the single
		/// wager position set.
		/// </summary>
		private readonly SortedList<int, WagerPosition> wagerPositions = new SortedList<int, WagerPosition>();

		private readonly List<WagerPositionSet> wagerPositionSets = new List<WagerPositionSet>();

		private readonly PaddingFacade paddingFacade = new DefaultPaddingFacade(new PaddingModule(new CommonFormula(), 3));

		public TestGameConfiguration()
		{
		}

		public override void build(SlotMachine slotMachine, GameState gameState)
		{
			// Tens pay factor 2 for three occurrences, 10 for four and 50 for five.
			var PayGroupTen = new PayGroup(new PayTableElement[]{
					SYMBOL_10
			});
			PayGroupTen.addWinFactor(Occurrence.THREE, 2);
			PayGroupTen.addWinFactor(Occurrence.FOUR, 10);
			PayGroupTen.addWinFactor(Occurrence.FIVE, 50);
			payGroups.Add(PayGroupTen);

			// A, J, K and Q share one factor table (5, 25, 200), which is higher at every count
			// than the tens table.
			var payGroupOtherLetters = new PayGroup(new PayTableElement[]{
					SYMBOL_A,
					SYMBOL_J,
					SYMBOL_K,
					SYMBOL_Q
			});
			payGroupOtherLetters.addWinFactor(Occurrence.THREE, 5);
			payGroupOtherLetters.addWinFactor(Occurrence.FOUR, 25);
			payGroupOtherLetters.addWinFactor(Occurrence.FIVE, 200);
			payGroups.Add(payGroupOtherLetters);

			// Scatter is the only group with a TWO entry. SUN is in no pay group and is used only
			// as a wild by evaluatorLeft.
			var PayGroupScatter = new PayGroup(new PayTableElement[]{
					SYMBOL_SCATTER,
			});
			PayGroupScatter.addWinFactor(Occurrence.TWO, 10);
			PayGroupScatter.addWinFactor(Occurrence.THREE, 20);
			PayGroupScatter.addWinFactor(Occurrence.FOUR, 100);
			PayGroupScatter.addWinFactor(Occurrence.FIVE, 1000);
			payGroups.Add(PayGroupScatter);

			// The range starts at three, matching the lowest occurrence in the letter pay groups.
			// Excluding scatter means scatters are counted only by evaluatorScatter, and SUN is
			// added as a wild.
			var evaluatorLeft = new LeftEvaluator(Range.from(3));
			evaluatorLeft.SymbolScope = new SymbolScope().excluding(SYMBOL_SCATTER);
			evaluatorLeft.addWild(new Wild(SYMBOL_SUN));

			// Counts scatters from two upward, as PayGroupScatter lists factors from TWO.
			var evaluatorScatter = new ScatterEvaluator(Range.from(2));
			evaluatorScatter.SymbolScope = new SymbolScope().including(SYMBOL_SCATTER);

			// All five pay lines share one evaluatorLeft instance, so any later change to it
			// affects all five. The SCATTER line uses evaluatorScatter.
			lines.Add(new Line(LineData5.LINE1, evaluatorLeft));
			lines.Add(new Line(LineData5.LINE2, evaluatorLeft));
			lines.Add(new Line(LineData5.LINE3, evaluatorLeft));
			lines.Add(new Line(LineData5.LINE4, evaluatorLeft));
			lines.Add(new Line(LineData5.LINE5, evaluatorLeft));
			lines.Add(new Line(LineData5.SCATTER, evaluatorScatter));

			// wagerPositions is passed in together with all six lines, including the scatter line,
			// and the eight values. It must be filled here before the next step reads its keys.
			buildWagerPositionForEachLine(wagerPositions, lines, new[] { 1, 2, 5, 10, 20, 50, 100, 200 });

			// Builds one set over every key that now exists in wagerPositions. Placed before the
			// previous call, the set would be built from an empty key list.
			wagerPositionSets.Add(new WagerPositionSet(wagerPositions.Keys));
		}

		/// <summary>
		/// Each call returns a new builder, but the lines list it receives is the shared one filled
		/// by build.
		/// </summary>
		public override ModeBuilder getMainBuilder(SlotMachine slotMachine)
		{
			var modeBuilder = new ModeBuilder();
			modeBuilder.addLines(lines);
			// The extender is tied to SYMBOL_SCATTER with a range starting at three, one above the
			// scatter evaluator's start of two. So two scatters can pay through PayGroupScatter
			// without reaching this range.
			modeBuilder.addWinExtender(new FreeGameExtender(SYMBOL_SCATTER, 10, Range.from(3), 2));

			// Five reels are added, each with the same 13-symbol strip: one SCATTER and two of
			// every other symbol, all spinning TOP_DOWN.
			var reelSet = new ReelSet(1);
			reelSet.add(new Reel.Builder(new[]
		{
					SYMBOL_10,
					SYMBOL_A,
					SYMBOL_SUN,
					SYMBOL_J,
					SYMBOL_K,
					SYMBOL_Q,
					SYMBOL_SCATTER,
					SYMBOL_10,
					SYMBOL_A,
					SYMBOL_SUN,
					SYMBOL_J,
					SYMBOL_K,
					SYMBOL_Q,
			})
				.withDirection(Reel.Direction.TOP_DOWN).build());
			reelSet.add(new Reel.Builder(new[]{
					SYMBOL_10,
					SYMBOL_A,
					SYMBOL_SUN,
					SYMBOL_J,
					SYMBOL_K,
					SYMBOL_Q,
					SYMBOL_SCATTER,
					SYMBOL_10,
					SYMBOL_A,
					SYMBOL_SUN,
					SYMBOL_J,
					SYMBOL_K,
					SYMBOL_Q,
			})
				.withDirection(Reel.Direction.TOP_DOWN).build());
			reelSet.add(new Reel.Builder(new[]{
					SYMBOL_10,
					SYMBOL_A,
					SYMBOL_SUN,
					SYMBOL_J,
					SYMBOL_K,
					SYMBOL_Q,
					SYMBOL_SCATTER,
					SYMBOL_10,
					SYMBOL_A,
					SYMBOL_SUN,
					SYMBOL_J,
					SYMBOL_K,
					SYMBOL_Q,
			})
				.withDirection(Reel.Direction.TOP_DOWN).build());
			reelSet.add(new Reel.Builder(new[]{
					SYMBOL_10,
					SYMBOL_A,
					SYMBOL_SUN,
					SYMBOL_J,
					SYMBOL_K,
					SYMBOL_Q,
					SYMBOL_SCATTER,
					SYMBOL_10,
					SYMBOL_A,
					SYMBOL_SUN,
					SYMBOL_J,
					SYMBOL_K,
					SYMBOL_Q,
			})
				.withDirection(Reel.Direction.TOP_DOWN).build());
			reelSet.add(new Reel.Builder(new[]{
					SYMBOL_10,
					SYMBOL_A,
					SYMBOL_SUN,
					SYMBOL_J,
					SYMBOL_K,
					SYMBOL_Q,
					SYMBOL_SCATTER,
					SYMBOL_10,
					SYMBOL_A,
					SYMBOL_SUN,
					SYMBOL_J,
					SYMBOL_K,
					SYMBOL_Q,
			})
				.withDirection(Reel.Direction.TOP_DOWN).build());

			// Wraps the single reel set in a Q9900 quota, the same quota that GameInfo carries.
			var reelSetQuota = new ReelSetQuota(Quota.Q9900);
			reelSetQuota.Add(reelSet);

			modeBuilder.addReelSetQuota(reelSetQuota);

			return modeBuilder;
		}

		/// <summary>
		/// Uses the same lines and identical reel strips as the main mode, but adds no win
		/// extender.
		/// </summary>
		public override ModeBuilder getFreeBuilder(SlotMachine slotMachine)
		{
			var modeBuilder = new ModeBuilder();
			modeBuilder.addLines(lines);

			var reelSet = new ReelSet(1);
			reelSet.add(new Reel.Builder(new[]{
					SYMBOL_10,
					SYMBOL_A,
					SYMBOL_SUN,
					SYMBOL_J,
					SYMBOL_K,
					SYMBOL_Q,
					SYMBOL_SCATTER,
					SYMBOL_10,
					SYMBOL_A,
					SYMBOL_SUN,
					SYMBOL_J,
					SYMBOL_K,
					SYMBOL_Q,
			})
				.withDirection(Reel.Direction.TOP_DOWN).build());
			reelSet.add(new Reel.Builder(new[]{
					SYMBOL_10,
					SYMBOL_A,
					SYMBOL_SUN,
					SYMBOL_J,
					SYMBOL_K,
					SYMBOL_Q,
					SYMBOL_SCATTER,
					SYMBOL_10,
					SYMBOL_A,
					SYMBOL_SUN,
					SYMBOL_J,
					SYMBOL_K,
					SYMBOL_Q,
			})
				.withDirection(Reel.Direction.TOP_DOWN).build());
			reelSet.add(new Reel.Builder(new[]{
					SYMBOL_10,
					SYMBOL_A,
					SYMBOL_SUN,
					SYMBOL_J,
					SYMBOL_K,
					SYMBOL_Q,
					SYMBOL_SCATTER,
					SYMBOL_10,
					SYMBOL_A,
					SYMBOL_SUN,
					SYMBOL_J,
					SYMBOL_K,
					SYMBOL_Q,
			})
				.withDirection(Reel.Direction.TOP_DOWN).build());
			reelSet.add(new Reel.Builder(new[]{
					SYMBOL_10,
					SYMBOL_A,
					SYMBOL_SUN,
					SYMBOL_J,
					SYMBOL_K,
					SYMBOL_Q,
					SYMBOL_SCATTER,
					SYMBOL_10,
					SYMBOL_A,
					SYMBOL_SUN,
					SYMBOL_J,
					SYMBOL_K,
					SYMBOL_Q,
			})
				.withDirection(Reel.Direction.TOP_DOWN).build());
			reelSet.add(new Reel.Builder(new[]{
					SYMBOL_10,
					SYMBOL_A,
					SYMBOL_SUN,
					SYMBOL_J,
					SYMBOL_K,
					SYMBOL_Q,
					SYMBOL_SCATTER,
					SYMBOL_10,
					SYMBOL_A,
					SYMBOL_SUN,
					SYMBOL_J,
					SYMBOL_K,
					SYMBOL_Q,
			})
				.withDirection(Reel.Direction.TOP_DOWN).build());

			var reelSetQuota = new ReelSetQuota(Quota.Q9900);
			reelSetQuota.Add(reelSet);

			modeBuilder.addReelSetQuota(reelSetQuota);
			return modeBuilder;
		}

		/// <summary>
		/// Returns the list that build filled, which is empty before build runs.
		/// </summary>
		public override List<PayGroup> getPayGroups()
		{
			return payGroups;
		}

		public override SortedList<int, WagerPosition> getWagerPositions()
		{
			return wagerPositions;
		}

		public override List<WagerPositionSet> getWagerPositionSets()
		{
			return wagerPositionSets;
		}

		public override List<int> getCoins()
		{
			return COINS;
		}
	}
}
