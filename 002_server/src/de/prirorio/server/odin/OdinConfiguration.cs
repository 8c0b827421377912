/*
 * Configures a five-reel slot game: it defines fourteen reel symbols, builds the pay table, the
 * paylines with their evaluators and the wager positions, and supplies the reel strips for the
 * main and free modes. build must run first, because it installs the matrix generator, modes,
 * feature trigger and scatter wager on the slot machine and fills the payGroups, lines,
 * wagerPositions and wagerPositionSets fields. getMainBuilder, getFreeBuilder and the getters read
 * those fields afterwards. The getters return the live lists, and each builder call creates new
 * reel sets, so only build mutates shared configuration state.
 */
namespace de.prirorio.server.odin {
	using System.Collections.Generic;
	using de.prirorio.server;
	using de.prirorio.server.gamingbase.dummy;
	using de.prirorio.server.gamingbase.model.betting;
	using de.prirorio.server.gamingbase.model.game;
	using de.prirorio.server.gamingbase.model.paytable;
	using de.prirorio.server.gamingbase.slotmachine;
	using de.prirorio.server.gamingbase.slotmachine.evaluator;
	using de.prirorio.server.gamingbase.slotmachine.line;
	using de.prirorio.server.gamingbase.slotmachine.line.data;
	using de.prirorio.server.gamingbase.slotmachine.mode;
	using de.prirorio.server.gamingbase.slotmachine.padding;
	using de.prirorio.server.gamingbase.slotmachine.quota;
	using de.prirorio.server.gamingbase.slotmachine.reel;
	using de.prirorio.server.gamingbase.slotmachine.symbol;
	using de.prirorio.server.gamingbase.slotmachine.win.@extension;
	using de.prirorio.server.gamingbase.statemachine;
	using de.prirorio.server.gamingbase.utils;
	using SlotMachine = de.prirorio.server.gamingbase.slotmachine.SlotMachine;

	using JsonObject = Newtonsoft.Json.JsonObjectAttribute;
	using MemberSerialization = Newtonsoft.Json.MemberSerialization;

	/// <summary>
	/// Newtonsoft serializes this object by its fields, private ones included, and not by its
	/// properties. So the lists filled in build are part of the serialized state.
	/// </summary>
	[JsonObject(MemberSerialization.Fields)]
	public class OdinConfiguration : SlotMachineConfiguration {

		/// <summary>
		/// Each symbol gets a distinct numeric id from 0 to 13, in the order of these declarations.
		/// </summary>
		public static readonly ReelSymbol _T = new ReelSymbol("_T", 0);
		public static readonly ReelSymbol _J = new ReelSymbol("_J", 1);
		public static readonly ReelSymbol _Q = new ReelSymbol("_Q", 2);
		public static readonly ReelSymbol _K = new ReelSymbol("_K", 3);
		public static readonly ReelSymbol _A = new ReelSymbol("_A", 4);

		public static readonly ReelSymbol Rune = new ReelSymbol("Rune", 5);
		public static readonly ReelSymbol Axe = new ReelSymbol("Axe", 6);
		public static readonly ReelSymbol Horn = new ReelSymbol("Horn", 7);
		public static readonly ReelSymbol Helmet = new ReelSymbol("Helmet", 8);
		public static readonly ReelSymbol Woman = new ReelSymbol("Woman", 9);
		public static readonly ReelSymbol Odin = new ReelSymbol("Odin", 10);

		public static readonly ReelSymbol FireBowl = new ReelSymbol("FireBowl", 11);
		public static readonly ReelSymbol Shield = new ReelSymbol("Shield", 12);
		public static readonly ReelSymbol Planks = new ReelSymbol("Planks", 13);

		/// <summary>
		/// The array order matches the ids, so SYMBOLS[i] is the symbol created with id i; for
		/// example, SYMBOLS[10] is Odin. Symbols returns this same array instance.
		/// </summary>
		public static readonly ReelSymbol[] SYMBOLS = new ReelSymbol[]{_T, _J, _Q, _K, _A, Rune, Axe, Horn, Helmet, Woman, Odin, FireBowl, Shield, Planks};

		/// <summary>
		/// Each configuration owns one padding facade, which the PaddingFacade property returns
		/// unchanged.
		/// </summary>
		private readonly PaddingFacade paddingFacade = new OdinPaddingFacade();

		/// <summary>
		/// Built once per process and shared by all instances through the GameInfo property.
		/// </summary>
		public static readonly GameInfo GAME_INFO = (new GameInfo.Builder("Odin", MainGame.Type.SLOT, new DummyPackage("odin", "prirorio", "0.1"), Quota.Q9900, 0)).build();

		/// <summary>
		/// The initial capacities only presize the lists: 4 pay groups and 21 lines (20 paylines
		/// plus the scatter line) match what build adds.
		/// </summary>
		private readonly List<PayGroup> payGroups = new List<PayGroup>(4);
		private readonly List<Line> lines = new List<Line>(21);
		private readonly SortedList<int, WagerPosition> wagerPositions = new SortedList<int, WagerPosition>(20);
		private readonly List<WagerPositionSet> wagerPositionSets = new List<WagerPositionSet>(1);

		/// <summary>
		/// The same values are passed literally to buildWagerPositionForEachLine in build, so a
		/// change here must be repeated there. The smallest and largest entries equal MinTotalWager
		/// and MaxTotalWager.
		/// </summary>
		private static readonly List<int> COINS = new List<int>(new int[]{10, 20, 50, 80, 100, 200});

		/// <summary>
		/// Registered on the slot machine in build. The same LineData5MG.SCATTER line number is
		/// passed for both of the first two arguments.
		/// </summary>
		private readonly FreeWager scatterWager = new FreeWager(LineData5MG.SCATTER.LineNumber, LineData5MG.SCATTER.LineNumber, 0, FreeWager.Type.SCATTER_WAGER);

		/// <summary>
		/// This one instance is added to both the main and the free mode builders, so both modes
		/// share its state.
		/// </summary>
		private FreeGameExtender mFreeGameExtender = new FreeGameExtender(FireBowl, 10, Range.from(3));
		/// <summary>
		/// Added only to the main mode builder; getFreeBuilder does not use it.
		/// </summary>
		private readonly ScatterWinExtender scatterWinExtender = new ScatterWinExtender(FireBowl);

		/// <summary>
		/// No setup happens here; every list stays empty until build runs.
		/// </summary>
		public OdinConfiguration() {
		}

		/// <summary>
		/// Each call appends to the pay group, line and wager position collections without clearing
		/// them, so a second call on the same instance would duplicate every entry.
		/// </summary>
		public override void build(SlotMachine slotMachine, GameState gameState) {
			// The main and free modes are constructed with the same slot machine and game state as
			// this call.
			slotMachine.MatrixGenerator = new OdinMatrixGenerator();
			slotMachine.MainMode = new OdinMainMode(slotMachine, gameState);
			slotMachine.FreeMode = new OdinFreeMode(slotMachine, gameState);

			slotMachine.enableSlotSubResultGenerator(new OdinFeatureTrigger());
			slotMachine.addFreeWager(scatterWager);


			// A pay group gives one set of win factors to every symbol in it. Odin alone pays 40,
			// 100 and 1000 for three, four and five occurrences.
			PayGroup payGroupA = new PayGroup(new PayTableElement[]{Odin});
			payGroupA.addWinFactor(Occurrence.THREE, 40);
			payGroupA.addWinFactor(Occurrence.FOUR, 100);
			payGroupA.addWinFactor(Occurrence.FIVE, 1000);
			payGroups.Add(payGroupA);

			PayGroup payGroupB = new PayGroup(new PayTableElement[]{Woman});
			payGroupB.addWinFactor(Occurrence.THREE, 20);
			payGroupB.addWinFactor(Occurrence.FOUR, 50);
			payGroupB.addWinFactor(Occurrence.FIVE, 300);
			payGroups.Add(payGroupB);

			// All four symbols share one factor table, so four Axe and four Rune both map to
			// factor 40.
			PayGroup payGroupC = new PayGroup(new PayTableElement[]{Helmet, Horn, Axe, Rune});
			payGroupC.addWinFactor(Occurrence.THREE, 10);
			payGroupC.addWinFactor(Occurrence.FOUR, 40);
			payGroupC.addWinFactor(Occurrence.FIVE, 150);
			payGroups.Add(payGroupC);

			// The lowest-paying group. Shield, FireBowl and Planks belong to no pay group.
			PayGroup payGroupD = new PayGroup(new PayTableElement[]{_A, _K, _Q, _J, _T});
			payGroupD.addWinFactor(Occurrence.THREE, 5);
			payGroupD.addWinFactor(Occurrence.FOUR, 25);
			payGroupD.addWinFactor(Occurrence.FIVE, 100);
			payGroups.Add(payGroupD);

			// Range.from(3) matches the pay tables, which start at Occurrence.THREE. Shield acts
			// as a wild, but it cannot stand in for FireBowl.
			Evaluator mainEvaluator = new LeftEvaluator(Range.from(3));
			mainEvaluator.addWild(new Wild(Shield).excluding(FireBowl));
			// Removing FireBowl from the line evaluator's scope leaves FireBowl to the scatter
			// evaluator alone.
			mainEvaluator.SymbolScope = new SymbolScope().excluding(FireBowl);

			// The scatter evaluator considers only FireBowl.
			Evaluator scatterEvaluator = new ScatterEvaluator(Range.from(3));
			scatterEvaluator.SymbolScope = new SymbolScope().including(FireBowl);

			// All twenty paylines get the same offset; the scatter line below uses the constructor
			// without one.
			int lineNumberOffset = 1;
			// Every payline shares this single mainEvaluator instance, so a change to its wilds or
			// scope affects all twenty lines.
			lines.Add(new Line(OdinLineData5MG.LINE1, lineNumberOffset, new Evaluator[]{mainEvaluator}));
			lines.Add(new Line(OdinLineData5MG.LINE2, lineNumberOffset, new Evaluator[]{mainEvaluator}));
			lines.Add(new Line(OdinLineData5MG.LINE3, lineNumberOffset, new Evaluator[]{mainEvaluator}));
			lines.Add(new Line(OdinLineData5MG.LINE4, lineNumberOffset, new Evaluator[]{mainEvaluator}));
			lines.Add(new Line(OdinLineData5MG.LINE5, lineNumberOffset, new Evaluator[]{mainEvaluator}));
			lines.Add(new Line(OdinLineData5MG.LINE6, lineNumberOffset, new Evaluator[]{mainEvaluator}));
			lines.Add(new Line(OdinLineData5MG.LINE7, lineNumberOffset, new Evaluator[]{mainEvaluator}));
			lines.Add(new Line(OdinLineData5MG.LINE8, lineNumberOffset, new Evaluator[]{mainEvaluator}));
			lines.Add(new Line(OdinLineData5MG.LINE9, lineNumberOffset, new Evaluator[]{mainEvaluator}));
			lines.Add(new Line(OdinLineData5MG.LINE10, lineNumberOffset, new Evaluator[]{mainEvaluator}));
			lines.Add(new Line(OdinLineData5MG.LINE11, lineNumberOffset, new Evaluator[]{mainEvaluator}));
			lines.Add(new Line(OdinLineData5MG.LINE12, lineNumberOffset, new Evaluator[]{mainEvaluator}));
			lines.Add(new Line(OdinLineData5MG.LINE13, lineNumberOffset, new Evaluator[]{mainEvaluator}));
			lines.Add(new Line(OdinLineData5MG.LINE14, lineNumberOffset, new Evaluator[]{mainEvaluator}));
			lines.Add(new Line(OdinLineData5MG.LINE15, lineNumberOffset, new Evaluator[]{mainEvaluator}));
			lines.Add(new Line(OdinLineData5MG.LINE16, lineNumberOffset, new Evaluator[]{mainEvaluator}));
			lines.Add(new Line(OdinLineData5MG.LINE17, lineNumberOffset, new Evaluator[]{mainEvaluator}));
			lines.Add(new Line(OdinLineData5MG.LINE18, lineNumberOffset, new Evaluator[]{mainEvaluator}));
			lines.Add(new Line(OdinLineData5MG.LINE19, lineNumberOffset, new Evaluator[]{mainEvaluator}));
			lines.Add(new Line(OdinLineData5MG.LINE20, lineNumberOffset, new Evaluator[]{mainEvaluator}));
			// The scatter line is the twenty-first entry and is evaluated only by
			// scatterEvaluator.
			lines.Add(new Line(OdinLineData5MG.SCATTER, new Evaluator[]{scatterEvaluator}));

			// The coin values are passed here separately from COINS, so the two lists must be kept
			// equal by hand.
			buildWagerPositionForEachLine(wagerPositions, lines, 10, 20, 50, 80, 100, 200);

			// A single set holding every wager position key filled in just above.
			wagerPositionSets.Add(new WagerPositionSet(wagerPositions.Keys));
		}

		/// <summary>
		/// The builder gets the lines from build, so calling this method before build yields a
		/// builder with no lines. The reel strips are rebuilt on every call.
		/// </summary>
		public override ModeBuilder getMainBuilder(SlotMachine slotMachine) {
			ModeBuilder builder = new ModeBuilder();
			builder.addLines(lines);
			builder.addWinExtender(mFreeGameExtender);
			builder.addWinExtender(scatterWinExtender);

			// Each strip in this set starts with Odin. The first reel carries four consecutive
			// Planks and the others three. Shield, the wild, never appears on the first reel.
			// FireBowl appears only on reels one to three: three times on each of the first two
			// and four times on the third.
			ReelSet reelSet = new ReelSet(1);
			reelSet.add((new Reel.Builder(new ReelSymbol[]{Odin, _T, _J, _Q, _K, Planks, Planks, Planks, Planks, _T, _J, Horn, _Q, _A, _J, Woman, _Q, _K, FireBowl, _A, Horn, _K, _Q, _A, _T, Axe, _A, _K, Helmet, _T, _K, _J, Rune, _K, _Q, _J, Horn, _J, FireBowl, _K, _T, Rune, _J, _Q, Horn, _T, _Q, _J, Horn, _T, _A, _J, FireBowl, _A, _J, _Q, Axe})).build());
			reelSet.add((new Reel.Builder(new ReelSymbol[]{Odin, _J, _K, _J, _A, Planks, Planks, Planks, _Q, _A, Rune, _Q, FireBowl, _J, Woman, _Q, Axe, _T, _A, Horn, _K, FireBowl, _A, _T, Axe, _J, _K, _Q, Horn, _T, Shield, _A, Rune, _Q, _J, Rune, _T, _A, Helmet, _T, _K, Axe, _K, _J, FireBowl, _Q, _A, Helmet, _T, _J, Helmet, _T, _J, Helmet, _Q, _A, Axe})).build());
			reelSet.add((new Reel.Builder(new ReelSymbol[]{Odin, _A, _T, _Q, _J, Planks, Planks, Planks, _A, _T, Rune, _Q, Shield, _J, Woman, _Q, Rune, _T, _A, Helmet, _K, _Q, FireBowl, _T, Axe, _A, _T, _Q, Axe, _T, FireBowl, _K, Rune, _Q, _J, Helmet, _T, FireBowl, _K, _T, _A, Rune, _Q, _J, Horn, _A, _J, Horn, _T, _J, Axe, _K, _J, FireBowl, Helmet, _K, Axe})).build());
			reelSet.add((new Reel.Builder(new ReelSymbol[]{Odin, _J, _A, _Q, _J, Planks, Planks, Planks, _J, _T, Rune, _Q, _A, _J, Woman, _Q, Helmet, _K, _A, Horn, _K, _Q, _A, _J, Axe, _A, _K, _Q, Rune, _T, Shield, _A, Rune, _Q, _K, _T, Helmet, _A, _K, _T, Axe, _K, _A, _T, Horn, _Q, _J, Horn, _K, _Q, Axe, _K, _J, _K, Rune, _J, Axe})).build());
			reelSet.add((new Reel.Builder(new ReelSymbol[]{Odin, _A, _K, _Q, _J, Planks, Planks, Planks, _J, _T, _A, _Q, Shield, _J, Woman, _Q, Horn, _T, _A, Horn, _K, _Q, _J, _T, Axe, _T, _A, _Q, Rune, _T, _K, _A, Rune, _T, _Q, _T, Helmet, _A, _K, Rune, _A, _K, _Q, _A, Helmet, _T, _Q, Axe, _J, _A, Rune, _K, _Q, Helmet, _J, _K, Axe})).build());

			// The first strip of this set holds nothing but three Planks. None of its five strips
			// contains FireBowl, while Shield appears as a pair on reels two to five.
			ReelSet freeSpinReelSet = new ReelSet(2);
			freeSpinReelSet.add((new Reel.Builder(new ReelSymbol[]{Planks, Planks, Planks})).build());
			freeSpinReelSet.add((new Reel.Builder(new ReelSymbol[]{_A, _K, Horn, _A, _K, _Q, Planks, Planks, Planks, _J, _T, Rune, _Q, _J, _T, Axe, _Q, _K, Rune, _T, _A, _K, Shield, Shield, _Q, _J, _T, Odin, _A, _K, _Q, _J, Woman, _T, _A, _J, _K, Helmet, _Q, _A, _T})).build());
			freeSpinReelSet.add((new Reel.Builder(new ReelSymbol[]{_A, _K, _Q, Horn, _A, _K, _Q, Planks, Planks, Planks, _J, _T, Rune, _Q, _J, _T, _K, Axe, _J, _K, _T, _A, _J, Shield, Shield, _Q, _J, _T, Odin, _A, _K, _Q, _A, Woman, _T, _A, _K, Helmet, _Q, _J, _T})).build());
			freeSpinReelSet.add((new Reel.Builder(new ReelSymbol[]{_A, _K, Horn, _K, _Q, _J, Planks, Planks, Planks, _J, _T, Rune, _Q, _A, _K, Horn, _J, _T, _Q, Axe, _K, _T, _A, _K, Shield, Shield, _Q, _J, _T, Odin, _Q, _J, _A, Woman, _T, _A, _K, Helmet, _Q, _J, _T})).build());
			freeSpinReelSet.add((new Reel.Builder(new ReelSymbol[]{_A, _K, Horn, _Q, _A, _K, Planks, Planks, Planks, _J, _T, Rune, _Q, _Q, _A, Helmet, _J, _T, _Q, Axe, _K, _T, _A, _K, Shield, Shield, _Q, _J, _T, Odin, _A, _K, _J, Woman, _T, _A, _K, Helmet, _Q, _J, _T})).build());

			// Both reel sets are registered under the slot machine's quota. Their order follows
			// the ids 1 and 2 given above.
			ReelSetQuota reelSetQuota = new ReelSetQuota(slotMachine.Quota);
			reelSetQuota.Add(reelSet);
			reelSetQuota.Add(freeSpinReelSet);

			builder.addReelSetQuota(reelSetQuota);

			return builder;
		}

		/// <summary>
		/// Uses the same lines as the main mode but only the free game extender; the scatter win
		/// extender is not added here.
		/// </summary>
		public override ModeBuilder getFreeBuilder(SlotMachine slotMachine) {
			ModeBuilder builder = new ModeBuilder();
			builder.addLines(lines);
			builder.addWinExtender(mFreeGameExtender);

			// As in the main set, FireBowl occurs only on reels one to three and Shield is absent
			// from the first reel. Planks come in runs of three, several per strip.
			ReelSet featureReelSets = new ReelSet(3);
			featureReelSets.add((new Reel.Builder(new ReelSymbol[]{_A, Helmet, _K, _J, Planks, Planks, Planks, _J, Odin, _T, _A, _T, _Q, _A, FireBowl, Horn, _J, Woman, Axe, _Q, _K, _A, Horn, _Q, _J, _T, Planks, Planks, Planks, _K, _T, Rune, _K, _Q, _J, _T, _K, _A, Planks, Planks, Planks, Helmet, _K, Axe, Rune, _Q, _T})).build());
			featureReelSets.add((new Reel.Builder(new ReelSymbol[]{_A, Helmet, _K, Horn, Planks, Planks, Planks, _J, Odin, _T, Rune, _T, _Q, _A, FireBowl, _A, _K, Axe, _J, Shield, Shield, Woman, Axe, _Q, _K, _Q, _J, Planks, Planks, Planks, _T, _J, _T, FireBowl, _A, _T, _Q, _K, Planks, Planks, Planks, _K, _Q, _J, Shield, Shield, _J})).build());
			featureReelSets.add((new Reel.Builder(new ReelSymbol[]{_A, Helmet, _K, Horn, Planks, Planks, Planks, _J, Odin, _T, Rune, _T, _Q, _A, _A, _K, FireBowl, _Q, _J, Horn, _J, Shield, Shield, Woman, Axe, _Q, _K, _T, Planks, Planks, Planks, _J, _T, _A, FireBowl, _T, _J, _Q, Planks, Planks, Planks, _K, _Q, _J, Shield, Shield, _Q})).build());
			featureReelSets.add((new Reel.Builder(new ReelSymbol[]{_A, Helmet, _K, Horn, _Q, _J, Planks, Planks, Planks, _J, Odin, _T, _Q, _A, _T, Rune, _A, _K, Horn, _J, Shield, Shield, Shield, Woman, Axe, _Q, _K, _T, Planks, Planks, Planks, _J, _T, _A, _J, _T, _Q, Planks, Planks, Planks, _K, _T, _J, _A, Shield, Shield, _K})).build());
			featureReelSets.add((new Reel.Builder(new ReelSymbol[]{_A, Helmet, _K, Horn, _A, _K, _Q, Planks, Planks, Planks, _J, _T, _Q, _A, Odin, _T, Rune, _J, _T, Horn, Shield, Shield, Shield, _J, _Q, _K, Planks, Planks, Planks, _J, _T, _A, Planks, Planks, Planks, _T, _A, _T, _K, Woman, Axe, _Q, _J, _K, Shield, Shield, _A})).build());

			// Like set 2, the first strip holds only three Planks and no strip contains FireBowl.
			// Shield appears in stacks of two or three on reels two to five.
			ReelSet freeSpinReelSets = new ReelSet(4);
			freeSpinReelSets.add((new Reel.Builder(new ReelSymbol[]{Planks, Planks, Planks})).build());
			freeSpinReelSets.add((new Reel.Builder(new ReelSymbol[]{_A, Helmet, _K, Horn, Planks, Planks, Planks, _J, _T, Rune, _K, _A, _Q, _J, Horn, _J, Shield, Shield, Shield, _K, _Q, Woman, Axe, _Q, _A, Odin, _J, _T, Planks, Planks, Planks, _J, _T, Rune, _A, _K, Shield, Shield, Helmet, _Q, _A, _T, Planks, Planks, Planks, _Q, _A, _J, Rune, _T})).build());
			freeSpinReelSets.add((new Reel.Builder(new ReelSymbol[]{_A, Helmet, _K, Horn, Planks, Planks, Planks, _J, _T, Rune, _J, _K, _K, _Q, Horn, _J, Shield, Shield, Shield, _A, _K, Woman, Axe, _Q, _K, Odin, _Q, _T, Planks, Planks, Planks, _J, _T, Axe, _A, _J, Shield, Shield, Horn, _Q, _K, _T, Planks, Planks, Planks, _Q, _K, _Q, Axe, _T})).build());
			freeSpinReelSets.add((new Reel.Builder(new ReelSymbol[]{_A, Helmet, _K, Horn, Planks, Planks, Planks, _J, _T, Rune, Shield, _T, _Q, _J, Shield, Shield, Shield, _K, _Q, Woman, _A, _J, Axe, _Q, _K, Odin, _A, _J, Planks, Planks, Planks, _J, _T, Horn, _K, _Q, Shield, Shield, Axe, _Q, _K, _T, Planks, Planks, Planks, _Q, _Q, _A, Horn, _T})).build());
			freeSpinReelSets.add((new Reel.Builder(new ReelSymbol[]{_A, Helmet, _K, Horn, _J, Planks, Planks, Planks, _J, _T, Rune, _K, _J, Horn, _J, Shield, Shield, Shield, _J, _T, Woman, _K, Axe, _Q, _K, Odin, _A, _Q, Planks, Planks, Planks, _J, _T, Helmet, _A, _Q, Shield, Shield, Rune, _Q, _K, _T, Planks, Planks, Planks, _Q, _J, _A, Helmet, _T})).build());

			// A new quota object is created per call, so the main and free modes never share one.
			ReelSetQuota reelSetQuota = new ReelSetQuota(slotMachine.Quota);
			reelSetQuota.Add(featureReelSets);
			reelSetQuota.Add(freeSpinReelSets);

			builder.addReelSetQuota(reelSetQuota);

			return builder;
		}

		/// <summary>
		/// Returns the live list filled by build, not a copy; it is empty before build runs.
		/// </summary>
		public override List<PayGroup> getPayGroups() {
			return payGroups;
		}

		/// <summary>
		/// Keys come from buildWagerPositionForEachLine in build; the list is empty until then.
		/// </summary>
		public override SortedList<int, WagerPosition> getWagerPositions() {
			return wagerPositions;
		}

		/// <summary>
		/// Holds exactly one set after a single call to build.
		/// </summary>
		public override List<WagerPositionSet> getWagerPositionSets() {
			return wagerPositionSets;
		}

		public override ReelSymbol[] Symbols {
			get {
				return SYMBOLS;
			}
		}

		public override PaddingFacade PaddingFacade {
			get {
				return paddingFacade;
			}
		}

		/// <summary>
		/// Equals the smallest coin value in COINS.
		/// </summary>
		public override int MinTotalWager {
			get {
				return 10;
			}
		}

		/// <summary>
		/// Equals the largest coin value in COINS.
		/// </summary>
		public override int MaxTotalWager {
			get {
				return 200;
			}
		}

		public override GameInfo GameInfo {
			get {
				return GAME_INFO;
			}
		}

		public override List<int> getCoins() {
			return COINS;
		}

		/// <summary>
		/// Every access creates a new calculator instance, so callers do not share calculator
		/// state.
		/// </summary>
		public override de.prirorio.server.gamingbase.control.WinningsCalculator WinningsCalculator {
			get {
				return new OdinWinningCalulator();
			}
		}
	}
}
