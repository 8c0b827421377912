/*
 * Declares the Odin subclasses of the gaming-base generator, mode, feature, padding and winnings
 * types. None adds methods or fields, so each behaves as its base.
 */
namespace de.prirorio.server.odin {
	using de.prirorio.server.gamingbase.control;
	using de.prirorio.server.gamingbase.slotmachine;
	using de.prirorio.server.gamingbase.slotmachine.mode;
	using de.prirorio.server.gamingbase.slotmachine.padding;
	using de.prirorio.server.gamingbase.statemachine;

	// The parts of the Odin slot machine that OdinConfiguration plugs in.

	public class OdinMatrixGenerator : MatrixGenerator {
	}

	public class OdinMainMode : MainMode {
		/// <summary>
		/// Both arguments are ignored and nothing is passed on to the base class.
		/// </summary>
		public OdinMainMode(SlotMachine slotMachine, GameState gameState) {
		}
	}

	public class OdinFreeMode : FreeMode {
		public OdinFreeMode(SlotMachine slotMachine, GameState gameState) {
		}
	}

	public class OdinFeatureTrigger : SlotSubResultGenerator {
	}

	public class OdinPaddingFacade : PaddingFacade {
	}

	public class OdinWinningCalulator : WinningsCalculator {
	}
}
