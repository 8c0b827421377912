namespace welrara
{
	/// <summary>
	/// Builds the DTC states and the commands each offers. Every state gets its own Command
	/// objects, since the active flag is kept per object.
	/// </summary>
	public static class StateMachineBuilder
	{
		public static StateMachine build ()
		{
			State init = new State (State.Type.INITIAL_STATE);

			State slot = new State (State.Type.PLAYING_SLOTGAME);
			slot.AddCommands (new Command (Command.Type.PLAY, Command.Button.START), new Command (Command.Type.CHANGE_STAKE, Command.Button.LEFT), new Command (Command.Type.MAX_STAKE, Command.Button.RIGHT));

			State choose = new State (State.Type.CHOOSING_RISKGAME);
			choose.AddCommands (new Command (Command.Type.COLLECT, Command.Button.START), new Command (Command.Type.CHOOSE_LADDER, Command.Button.LEFT), new Command (Command.Type.CHOOSE_BLACKRED, Command.Button.RIGHT));

			State blackRed = new State (State.Type.PLAYING_BLACKREDRISK);
			blackRed.AddCommands (new Command (Command.Type.COLLECT, Command.Button.START), new Command (Command.Type.RISK_RED, Command.Button.LEFT), new Command (Command.Type.RISK_BLACK, Command.Button.RIGHT), new Command (Command.Type.DIVIDE_RISK, Command.Button.SOFTKEY));

			// CHOOSE_LADDER on the ladder button takes one ladder step here.
			State ladder = new State (State.Type.PLAYING_LADDERRISK);
			ladder.AddCommands (new Command (Command.Type.COLLECT, Command.Button.START), new Command (Command.Type.CHOOSE_LADDER, Command.Button.LEFT), new Command (Command.Type.DIVIDE_RISK, Command.Button.SOFTKEY));

			// PLAY plays one rewin round.
			State bonus = new State (State.Type.PLAYING_BONUSGAME);
			bonus.AddCommands (new Command (Command.Type.PLAY, Command.Button.START));

			return StateMachine.getInstance (init, init, slot, choose, blackRed, ladder, bonus);
		}
	}
}
