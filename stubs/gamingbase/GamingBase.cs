// Stand-in for the game server framework (namespaces de.prirorio.server.gamingbase.*): a plain
// replacement that keeps what the slot configurations hand it, so a configuration can be built and
// read. It does not spin or pay. Only the members the project calls are here, plus readers of what
// they keep.
using System.Collections.Generic;

namespace de.prirorio.server.gamingbase.dummy
{
	/// <summary>
	/// Constructors, builders and add methods keep their arguments in properties and lists that are
	/// read back afterwards, and nothing here validates them. Beyond Line adding its offset to the
	/// data's line number, the only computation is buildWagerPositionForEachLine, which derived
	/// configurations can call to fill one wager position per paying line.
	/// </summary>
	public class DummyPackage
	{
		public string Name { get; }
		public string Vendor { get; }
		public string Version { get; }

		public DummyPackage (string name, string vendor, string version)
		{
			Name = name;
			Vendor = vendor;
			Version = version;
		}
	}
}

namespace de.prirorio.server.gamingbase.utils
{
	// A count from Min upward, with no maximum.
	public class Range
	{
		public int Min { get; }

		private Range (int min)
		{
			Min = min;
		}

		public static Range from (int min)
		{
			return new Range (min);
		}
	}
}

namespace de.prirorio.server.gamingbase.statemachine
{
	public class GameState
	{
	}
}

namespace de.prirorio.server.gamingbase.control
{
	public class WinningsCalculator
	{
	}
}

namespace de.prirorio.server.gamingbase.model.paytable
{
	public abstract class PayTableElement
	{
	}

	public enum Occurrence
	{
		TWO = 2,
		THREE = 3,
		FOUR = 4,
		FIVE = 5
	}

	public class PayGroup
	{
		public PayTableElement[] Elements { get; }
		// A repeated Occurrence replaces the earlier factor.
		public Dictionary<Occurrence, int> WinFactors { get; } = new Dictionary<Occurrence, int> ();

		public PayGroup (PayTableElement[] elements)
		{
			Elements = elements;
		}

		public void addWinFactor (Occurrence occurrence, int factor)
		{
			WinFactors [occurrence] = factor;
		}
	}
}

namespace de.prirorio.server.gamingbase.slotmachine.symbol
{
	using de.prirorio.server.gamingbase.model.paytable;

	public class ReelSymbol : PayTableElement
	{
		public string Name { get; }
		public int Id { get; }

		public ReelSymbol (string name, int id)
		{
			Name = name;
			Id = id;
		}
	}
}

namespace de.prirorio.server.gamingbase.slotmachine.quota
{
	using de.prirorio.server.gamingbase.slotmachine.reel;

	public enum Quota
	{
		Q9900
	}

	public class ReelSetQuota : List<ReelSet>
	{
		public Quota Quota { get; }

		public ReelSetQuota (Quota quota)
		{
			Quota = quota;
		}
	}
}

namespace de.prirorio.server.gamingbase.model.game
{
	using de.prirorio.server.gamingbase.dummy;
	using de.prirorio.server.gamingbase.slotmachine.quota;

	public class MainGame
	{
		public enum Type
		{
			SLOT
		}
	}

	public class GameInfo
	{
		public string Name { get; private set; }
		public MainGame.Type Type { get; private set; }
		public DummyPackage Package { get; private set; }
		public Quota Quota { get; private set; }
		// The callers do not tell what this number means: Odin gives 0, the test game 1000.
		public int Value { get; private set; }

		public class Builder
		{
			private readonly GameInfo info = new GameInfo ();

			public Builder (string name, MainGame.Type type, DummyPackage package, Quota quota, int value)
			{
				info.Name = name;
				info.Type = type;
				info.Package = package;
				info.Quota = quota;
				info.Value = value;
			}

			public GameInfo build ()
			{
				return info;
			}
		}
	}
}

namespace de.prirorio.server.gamingbase.model.betting
{
	public class WagerPosition
	{
		public int[] Coins { get; }

		public WagerPosition (int[] coins)
		{
			Coins = coins;
		}
	}

	public class WagerPositionSet
	{
		public List<int> Positions { get; }

		public WagerPositionSet (IEnumerable<int> positions)
		{
			Positions = new List<int> (positions);
		}
	}

	// A wager the player does not pay for, such as the one that covers a scatter line.
	public class FreeWager
	{
		public enum Type
		{
			SCATTER_WAGER
		}

		public int Position { get; }
		public int LineNumber { get; }
		public int Coins { get; }
		public Type WagerType { get; }

		public FreeWager (int position, int lineNumber, int coins, Type wagerType)
		{
			Position = position;
			LineNumber = lineNumber;
			Coins = coins;
			WagerType = wagerType;
		}
	}
}

namespace de.prirorio.server.gamingbase.slotmachine.evaluator
{
	using de.prirorio.server.gamingbase.slotmachine.symbol;
	using de.prirorio.server.gamingbase.utils;

	public class Wild
	{
		public ReelSymbol Symbol { get; }
		// The symbols the wild cannot stand in for.
		public List<ReelSymbol> Excluded { get; } = new List<ReelSymbol> ();

		public Wild (ReelSymbol symbol)
		{
			Symbol = symbol;
		}

		public Wild excluding (params ReelSymbol[] symbols)
		{
			Excluded.AddRange (symbols);
			return this;
		}
	}

	public class SymbolScope
	{
		public List<ReelSymbol> Included { get; } = new List<ReelSymbol> ();
		public List<ReelSymbol> Excluded { get; } = new List<ReelSymbol> ();

		public SymbolScope including (params ReelSymbol[] symbols)
		{
			Included.AddRange (symbols);
			return this;
		}

		public SymbolScope excluding (params ReelSymbol[] symbols)
		{
			Excluded.AddRange (symbols);
			return this;
		}
	}

	public abstract class Evaluator
	{
		public Range Range { get; }
		public List<Wild> Wilds { get; } = new List<Wild> ();
		public SymbolScope SymbolScope { get; set; }

		protected Evaluator (Range range)
		{
			Range = range;
		}

		public void addWild (Wild wild)
		{
			Wilds.Add (wild);
		}
	}

	public class LeftEvaluator : Evaluator
	{
		public LeftEvaluator (Range range) : base (range)
		{
		}
	}

	public class ScatterEvaluator : Evaluator
	{
		public ScatterEvaluator (Range range) : base (range)
		{
		}
	}
}

namespace de.prirorio.server.gamingbase.slotmachine.line.data
{
	// A line's number and the row it takes on each reel (0 = top); a scatter line has no rows.
	public class LineData
	{
		public int LineNumber { get; }
		public int[] Rows { get; }

		public LineData (int lineNumber, params int[] rows)
		{
			LineNumber = lineNumber;
			Rows = rows;
		}
	}

	// Lines for 5 reels of 3 rows.
	public class LineData5
	{
		public static readonly LineData SCATTER = new LineData (0);
		public static readonly LineData LINE1 = new LineData (1, 1, 1, 1, 1, 1);
		public static readonly LineData LINE2 = new LineData (2, 0, 0, 0, 0, 0);
		public static readonly LineData LINE3 = new LineData (3, 2, 2, 2, 2, 2);
		public static readonly LineData LINE4 = new LineData (4, 0, 1, 2, 1, 0);
		public static readonly LineData LINE5 = new LineData (5, 2, 1, 0, 1, 2);
	}

	// The base of a game's own lines for 5 reels of 3 rows; they share this scatter line.
	public class LineData5MG
	{
		public static readonly LineData SCATTER = new LineData (0);
	}
}

namespace de.prirorio.server.gamingbase.slotmachine.line
{
	using de.prirorio.server.gamingbase.slotmachine.evaluator;
	using de.prirorio.server.gamingbase.slotmachine.line.data;

	public class Line
	{
		public LineData Data { get; }
		public int LineNumber { get; }
		public Evaluator[] Evaluators { get; }

		public Line (LineData data, int lineNumberOffset, params Evaluator[] evaluators)
		{
			Data = data;
			LineNumber = data.LineNumber + lineNumberOffset;
			Evaluators = evaluators;
		}

		public Line (LineData data, params Evaluator[] evaluators) : this (data, 0, evaluators)
		{
		}
	}
}

namespace de.prirorio.server.gamingbase.slotmachine.factory
{
	public class LineSet
	{
	}
}

namespace de.prirorio.server.gamingbase.slotmachine.reel
{
	using de.prirorio.server.gamingbase.slotmachine.symbol;

	public class Reel
	{
		public enum Direction
		{
			TOP_DOWN
		}

		public ReelSymbol[] Symbols { get; private set; }
		public Direction ReelDirection { get; private set; }

		public class Builder
		{
			private readonly Reel reel = new Reel ();

			public Builder (ReelSymbol[] symbols)
			{
				reel.Symbols = symbols;
			}

			public Builder withDirection (Direction direction)
			{
				reel.ReelDirection = direction;
				return this;
			}

			public Reel build ()
			{
				return reel;
			}
		}
	}

	public class ReelSet
	{
		public int Id { get; }
		public List<Reel> Reels { get; } = new List<Reel> ();

		public ReelSet (int id)
		{
			Id = id;
		}

		public void add (Reel reel)
		{
			Reels.Add (reel);
		}
	}

	// The symbols one reel shows, top to bottom.
	public class ReelExtract
	{
		public ReelSymbol[] Symbols { get; }

		public ReelExtract (int height)
		{
			Symbols = new ReelSymbol[height];
		}

		public void setSymbolAt (int index, ReelSymbol symbol)
		{
			Symbols [index] = symbol;
		}
	}
}

namespace de.prirorio.server.gamingbase.slotmachine.mechanics
{
	public class CommonFormula
	{
	}
}

namespace de.prirorio.server.gamingbase.slotmachine.padding
{
	using de.prirorio.server.gamingbase.slotmachine.mechanics;

	public abstract class PaddingFacade
	{
	}

	public class PaddingModule
	{
		public CommonFormula Formula { get; }
		public int Value { get; }

		public PaddingModule (CommonFormula formula, int value)
		{
			Formula = formula;
			Value = value;
		}
	}

	public class DefaultPaddingFacade : PaddingFacade
	{
		public PaddingModule Module { get; }

		public DefaultPaddingFacade (PaddingModule module)
		{
			Module = module;
		}
	}
}

namespace de.prirorio.server.gamingbase.slotmachine.win.extension
{
	using de.prirorio.server.gamingbase.slotmachine.symbol;
	using de.prirorio.server.gamingbase.utils;

	public abstract class WinExtender
	{
	}

	public class FreeGameExtender : WinExtender
	{
		public ReelSymbol Symbol { get; }
		public int FreeGames { get; }
		public Range Range { get; }
		// The callers do not tell what the test game's 2 means; without it the value is 1.
		public int Value { get; }

		public FreeGameExtender (ReelSymbol symbol, int freeGames, Range range) : this (symbol, freeGames, range, 1)
		{
		}

		public FreeGameExtender (ReelSymbol symbol, int freeGames, Range range, int value)
		{
			Symbol = symbol;
			FreeGames = freeGames;
			Range = range;
			Value = value;
		}
	}

	public class ScatterWinExtender : WinExtender
	{
		public ReelSymbol Symbol { get; }

		public ScatterWinExtender (ReelSymbol symbol)
		{
			Symbol = symbol;
		}
	}
}

namespace de.prirorio.server.gamingbase.slotmachine.mode
{
	using de.prirorio.server.gamingbase.slotmachine.line;
	using de.prirorio.server.gamingbase.slotmachine.quota;
	using de.prirorio.server.gamingbase.slotmachine.win.extension;

	public class ModeBuilder
	{
		public List<Line> Lines { get; } = new List<Line> ();
		public List<WinExtender> WinExtenders { get; } = new List<WinExtender> ();
		public List<ReelSetQuota> ReelSetQuotas { get; } = new List<ReelSetQuota> ();

		public void addLines (List<Line> lines)
		{
			Lines.AddRange (lines);
		}

		public void addWinExtender (WinExtender extender)
		{
			WinExtenders.Add (extender);
		}

		public void addReelSetQuota (ReelSetQuota quota)
		{
			ReelSetQuotas.Add (quota);
		}
	}

	public abstract class MainMode
	{
	}

	public abstract class FreeMode
	{
	}
}

namespace de.prirorio.server.gamingbase.slotmachine
{
	using de.prirorio.server.gamingbase.control;
	using de.prirorio.server.gamingbase.model.betting;
	using de.prirorio.server.gamingbase.model.game;
	using de.prirorio.server.gamingbase.model.paytable;
	using de.prirorio.server.gamingbase.slotmachine.evaluator;
	using de.prirorio.server.gamingbase.slotmachine.line;
	using de.prirorio.server.gamingbase.slotmachine.mode;
	using de.prirorio.server.gamingbase.slotmachine.padding;
	using de.prirorio.server.gamingbase.slotmachine.quota;
	using de.prirorio.server.gamingbase.slotmachine.reel;
	using de.prirorio.server.gamingbase.slotmachine.symbol;
	using de.prirorio.server.gamingbase.statemachine;

	public abstract class MatrixGenerator
	{
	}

	public abstract class SlotSubResultGenerator
	{
	}

	// The symbols the reels show, one extract per reel.
	public class Matrix
	{
		public ReelExtract[] Extracts { get; }

		public Matrix (int reels)
		{
			Extracts = new ReelExtract[reels];
		}

		public void setExtractAt (int reel, ReelExtract extract)
		{
			Extracts [reel] = extract;
		}
	}

	public class SlotMachine
	{
		public Quota Quota { get; }
		public MatrixGenerator MatrixGenerator { get; set; }
		public MainMode MainMode { get; set; }
		public FreeMode FreeMode { get; set; }
		public SlotSubResultGenerator SubResultGenerator { get; private set; }
		public List<FreeWager> FreeWagers { get; } = new List<FreeWager> ();

		public SlotMachine (Quota quota)
		{
			Quota = quota;
		}

		public void enableSlotSubResultGenerator (SlotSubResultGenerator generator)
		{
			SubResultGenerator = generator;
		}

		public void addFreeWager (FreeWager wager)
		{
			FreeWagers.Add (wager);
		}
	}

	public abstract class SlotMachineConfiguration
	{
		public abstract void build (SlotMachine slotMachine, GameState gameState);

		public abstract ModeBuilder getMainBuilder (SlotMachine slotMachine);

		public abstract ModeBuilder getFreeBuilder (SlotMachine slotMachine);

		public abstract List<PayGroup> getPayGroups ();

		public abstract SortedList<int, WagerPosition> getWagerPositions ();

		public abstract List<WagerPositionSet> getWagerPositionSets ();

		public abstract List<int> getCoins ();

		public abstract ReelSymbol[] Symbols { get; }

		public abstract PaddingFacade PaddingFacade { get; }

		public abstract int MinTotalWager { get; }

		public abstract int MaxTotalWager { get; }

		public abstract GameInfo GameInfo { get; }

		public virtual WinningsCalculator WinningsCalculator {
			get {
				return new WinningsCalculator ();
			}
		}

		// One position per payline, keyed by its line number, each offering the coin values. A scatter
		// line (evaluated by ScatterEvaluators alone) gets none: a free wager covers it. A key already
		// there is replaced, so building again does not throw.
		protected void buildWagerPositionForEachLine (SortedList<int, WagerPosition> positions, List<Line> lines, params int[] coins)
		{
			foreach (Line line in lines) {
				bool scatterOnly = true;
				foreach (Evaluator evaluator in line.Evaluators)
					scatterOnly &= evaluator is ScatterEvaluator;
				if (!scatterOnly)
					positions [line.LineNumber] = new WagerPosition (coins);
			}
		}
	}
}
