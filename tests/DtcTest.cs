// Shared by the DTC tests: each test boots the logic object as `example -- dtc` does, seeds
// Slotgame.rng, and releases the singleton afterwards (Destroy calls OnDestroy).
using System;
using welrara;

public abstract class DtcTest : IDisposable
{
	protected DTCSlotgame game = DtcStart.Boot ();

	protected DtcTest ()
	{
		Slotgame.rng = new Random (0);
	}

	public void Dispose ()
	{
		UnityEngine.Object.Destroy (game);
	}

	protected void Start (Slotgame.Mode mode)
	{
		game.mode = mode;
		Slotgame.Init ();
	}

	// Seeds the coin for the next risk steps; Next (2) == 0 is red, a ladder rise, a GREEN round.
	protected static void Coins (int seed)
	{
		Slotgame.rng = new Random (seed);
	}

	protected static Result Press (Command.Type type)
	{
		return Slotgame.DispatchCommand (new Command (type, Command.Button.START));
	}

	protected static State.Type Now {
		get { return Slotgame.stateMachine.currentState.type; }
	}

	protected static bool Offers (Command.Type type)
	{
		return Slotgame.stateMachine.GetCommandByType (type) != null;
	}
}
