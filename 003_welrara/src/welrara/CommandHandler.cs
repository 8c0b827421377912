/*
 * Turns each player command into changes on the shared static Slotgame objects: the state machine,
 * the credit meter and the two risk games. Every handler first checks IsOffered, and that check
 * reruns Restrict, so the active flags reflect the current stake and win. Risk results pass
 * through Settle, which copies their win to the meter and collects when the gamble has ended.
 * Collect books the win and returns the player to PLAYING_SLOTGAME.
 */
namespace welrara
{
	/// <summary>
	/// Carries out the commands that Slotgame.DispatchCommand passes on. A command the current
	/// state does not offer gives an InvalidCommandResult. The pending win (creditMeter.Winning)
	/// follows the running game's result; a game that ends books it and returns to the slot game.
	/// </summary>
	public class CommandHandler
	{
		private Slotgame game;

		public CommandHandler (Slotgame game)
		{
			this.game = game;
		}

		public Result HandlePlayCommand ()
		{
			if (!IsOffered (Command.Type.PLAY)) {
				return new InvalidCommandResult ();
			}
			// In the bonus state, PLAY plays one round of the bonus game instead of a spin. That
			// round's win updates the pending win, and once the game stops the player moves on to
			// the risk choice.
			if (Slotgame.stateMachine.currentState.type == State.Type.PLAYING_BONUSGAME) {
				GameResult round = game.GetBonusGame ().PlayRound ();
				Slotgame.creditMeter.UpdateWinnig (round.GetTotalWin ());
				if (!game.GetBonusGame ().IsRunning) {
					SetState (State.Type.CHOOSING_RISKGAME, Slotgame.GameState.GS_SLOTGAME);
				}
				return round;
			}
			// The stake is booked before the spin, so it is paid on a losing spin too.
			Slotgame.creditMeter.BookStake ();
			SlotResult result = game.Play ();
			int win = result.GetTotalWin ();
			// A win leads to the bonus game if it triggered one, and otherwise to the risk choice.
			// A zero win stays in the slot game, where Restrict turns PLAY off if the stake is 0
			// or above the credits.
			if (win > 0) {
				Slotgame.creditMeter.UpdateWinnig (win);
				if (game.HasTriggeredBonusgame (result)) {
					SetState (State.Type.PLAYING_BONUSGAME, Slotgame.GameState.GS_BONUSGAME);
				} else {
					SetState (State.Type.CHOOSING_RISKGAME, Slotgame.GameState.GS_SLOTGAME);
				}
			} else {
				SetState (State.Type.PLAYING_SLOTGAME, Slotgame.GameState.GS_SLOTGAME);
				Slotgame.creditMeter.CheckStakeValue ();
				Restrict ();
			}
			return result;
		}

		public Result HandleChooseBlackRedCommand ()
		{
			if (!IsOffered (Command.Type.CHOOSE_BLACKRED)) {
				return new InvalidCommandResult ();
			}
			// The gamble starts from the meter's pending win; Settle with ended false then writes
			// the initial result's win back to the meter.
			BlackRedResult result = Slotgame.blackRedRiskGame.Start (Slotgame.creditMeter.Winning);
			SetState (State.Type.PLAYING_BLACKREDRISK, Slotgame.GameState.GS_BLACKREDRISK);
			return Settle (result, false);
		}

		/// <summary>
		/// Starts the ladder from the risk choice; in the ladder it takes one step.
		/// </summary>
		public Result HandleChooseLadderCommand ()
		{
			if (!IsOffered (Command.Type.CHOOSE_LADDER)) {
				return new InvalidCommandResult ();
			}
			// Inside the ladder the same command takes one step. A step that reaches LOSS or PEAK
			// ends the gamble, so Settle collects.
			if (Slotgame.stateMachine.currentState.type == State.Type.PLAYING_LADDERRISK) {
				LadderResult step = Slotgame.ladderRiskGame.Step ();
				return Settle (step, step.ladderState == LadderResult.LadderState.LOSS || step.ladderState == LadderResult.LadderState.PEAK);
			}
			LadderResult result = Slotgame.ladderRiskGame.Start (Slotgame.creditMeter.Winning);
			SetState (State.Type.PLAYING_LADDERRISK, Slotgame.GameState.GS_LADDERRISK);
			return Settle (result, false);
		}

		public Result HandleCollectCommand ()
		{
			if (!IsOffered (Command.Type.COLLECT)) {
				return new InvalidCommandResult ();
			}
			Collect ();
			return new Result ();
		}

		public Result HandleRiskBlackCommand ()
		{
			return Risk (Command.Type.RISK_BLACK, Card.CColor.BLACK);
		}

		public Result HandleRiskRedCommand ()
		{
			return Risk (Command.Type.RISK_RED, Card.CColor.RED);
		}

		/// <summary>
		/// Books half the win and keeps the rest at risk.
		/// </summary>
		public Result HandleDivideRiskCommand ()
		{
			if (!IsOffered (Command.Type.DIVIDE_RISK)) {
				return new InvalidCommandResult ();
			}
			GameResult result;
			if (Slotgame.stateMachine.currentState.type == State.Type.PLAYING_LADDERRISK) {
				result = Slotgame.ladderRiskGame.Divide ();
			} else {
				result = Slotgame.blackRedRiskGame.Divide ();
			}
			// The part booked is the old pending win minus what the divide keeps. For example, a
			// win of 15 keeps 15 - 7 = 8 and books 7.
			Slotgame.creditMeter.BookWinning (Slotgame.creditMeter.Winning - result.GetTotalWin ());
			return Settle (result, false);
		}

		public Result HandleChangeStakeCommand ()
		{
			if (!IsOffered (Command.Type.CHANGE_STAKE)) {
				return new InvalidCommandResult ();
			}
			// After the stake switch, Restrict checks again whether PLAY is affordable.
			CreditMeter.SwitchNextStakeValue ();
			Restrict ();
			return new Result ();
		}

		public Result HandleMaxStakeCommand ()
		{
			if (!IsOffered (Command.Type.MAX_STAKE)) {
				return new InvalidCommandResult ();
			}
			CreditMeter.SwitchMaxStakeValue ();
			Restrict ();
			return new Result ();
		}

		private Result Risk (Command.Type type, Card.CColor color)
		{
			if (!IsOffered (type)) {
				return new InvalidCommandResult ();
			}
			BlackRedResult result = Slotgame.blackRedRiskGame.Risk (color);
			// LOSS and PEAK end the gamble. Settle then books the win, which is 0 after a loss,
			// and returns to the slot game.
			return Settle (result, result.blackRedState == BlackRedResult.BlackRedState.LOSS || result.blackRedState == BlackRedResult.BlackRedState.PEAK);
		}

		private GameResult Settle (GameResult result, bool ended)
		{
			Slotgame.creditMeter.SetWinning (result.GetTotalWin ());
			if (ended) {
				Collect ();
			}
			Restrict ();
			return result;
		}

		private void Collect ()
		{
			Slotgame.creditMeter.BookWinning ();
			// The state has to be PLAYING_SLOTGAME before Restrict runs, so that the stake rule is
			// applied rather than a risk rule.
			SetState (State.Type.PLAYING_SLOTGAME, Slotgame.GameState.GS_SLOTGAME);
			Slotgame.creditMeter.CheckStakeValue ();
			Restrict ();
		}

		private bool IsOffered (Command.Type type)
		{
			Restrict ();
			return Slotgame.stateMachine.GetCommandByType (type) != null;
		}

		private void SetState (State.Type type, Slotgame.GameState gameState)
		{
			// The state machine and Slotgame.currentGameState change together; this method is the
			// only place in the handler where either is set.
			Slotgame.stateMachine.SetNewState (type);
			Slotgame.currentGameState = gameState;
		}

		/// <summary>
		/// Offers every command of the current state except those whose condition fails: PLAY needs
		/// an affordable stake above 0, DIVIDE_RISK a win that can be split. Each handler runs this
		/// after what it changed (state, stake, win).
		/// </summary>
		private void Restrict ()
		{
			State state = Slotgame.stateMachine.currentState;
			CreditMeter meter = Slotgame.creditMeter;
			state.ActivateAllCommands ();
			// At most one rule applies to each state. For example, in PLAYING_BLACKREDRISK a win
			// of 1 is below MIN_DIVIDE_WIN, so DIVIDE_RISK is turned off, while a win of 2 splits
			// into 1 booked and 1 kept.
			if (state.type == State.Type.PLAYING_SLOTGAME && (meter.Stake == 0 || meter.Stake > meter.Credits)) {
				state.GetCommandByType (Command.Type.PLAY).Deactivate ();
			} else if (state.type == State.Type.PLAYING_BLACKREDRISK && Slotgame.blackRedRiskGame.CurrentResult.winSum < BlackRedRiskGame.MIN_DIVIDE_WIN) {
				state.GetCommandByType (Command.Type.DIVIDE_RISK).Deactivate ();
			} else if (state.type == State.Type.PLAYING_LADDERRISK && Slotgame.ladderRiskGame.CurrentResult.currentLevel < LadderRiskGame.MIN_DIVIDE_LEVEL) {
				state.GetCommandByType (Command.Type.DIVIDE_RISK).Deactivate ();
			}
		}
	}
}
