using System;
using UnityEngine;

namespace welrara
{
	/// <summary>
	/// The singleton is enforced in Awake: a second enabled Slotgame throws there instead of
	/// overwriting the static fields that every other call reads.
	/// </summary>
	[ExecuteInEditMode]
	public abstract class Slotgame : MonoBehaviour
	{
		public static GameState currentGameState = GameState.GS_NONE;

		public static String gameName;
		public static System.Random rng;
		public static SlotModel model;
		public static StateMachine stateMachine;
		public static CreditMeter creditMeter;
		public static LadderRiskGame ladderRiskGame;
		public static BlackRedRiskGame blackRedRiskGame;

		public String GameName;

		public int reelStripeLengthBase = 6;
		public int reelStripeLengthFactor = 3;

		public int initialCredits = 10000;
		public Mode mode = Mode.NORMAL;
		public bool resultLoggingEnabled = false;
		public bool unlimitedMoney = false;

		private static Slotgame instance;
		private static CommandHandler commandHandler;

		public enum GameState
		{
			GS_NONE = 0,
			GS_INITIAL = 1,
			GS_SLOTGAME = 2,
			GS_FREEGAME = 3,
			GS_BONUSGAME = 4,
			GS_COLLECTORBET = 5,
			GS_BLACKREDRISK = 6,
			Attract = 8,
			WinAttract = 9,
			Win = 10,
			GS_LADDERRISK = 7
		}

		public enum Mode
		{
			NORMAL = 0,
			WINTEST_WIN = 1,
			WINTEST_FEATURE = 2,
			WINTEST_FREEGAMES = 3,
			WINTEST_LOSS = 4}

		;

		// check if triggered bonusgame in given result
		// != null != false handling differs between games
		abstract protected internal bool HasTriggeredBonusgame (SlotResult result);

		// return current running bonusgame or null if bonusgame not running
		abstract protected internal BonusGame GetBonusGame ();

		// must be overridden in child class
		abstract protected SlotModel BuildModel ();

		// must be overridden to instanciate child als CreditMeter instance
		abstract protected CreditMeter InstanciateCreditMeter ();

		// needed to calculate stake value, if pay table reel values need to be multiplied with a value e.g. like 0.2f or lines value (for line games)  
		abstract protected int CalculatePayTableDependantStakeValue ();
	
		protected Slotgame ()
		{
		}

		private void Awake ()
		{
			// Only the first instance registers itself. OnDestroy clears the reference, so a later
			// scene can create a new one.
			if (instance == null) {
				instance = this;
			} else if (instance != this) {
				throw new UnityException ("An instance of the Singleton class 'Slotgame' already exists!");
			}
			// The order matters: the credit meter, state machine and risk games are built after
			// the model, and the risk games and command handler receive the registered instance.
			Slotgame.gameName = GameName;
			rng = new System.Random ();
			model = BuildModel ();
			creditMeter = InstanciateCreditMeter ();
			stateMachine = StateMachineBuilder.build ();
			Slotgame.ladderRiskGame = new LadderRiskGame (Slotgame.instance);
			Slotgame.blackRedRiskGame = new BlackRedRiskGame (Slotgame.instance);

			commandHandler = new CommandHandler (instance);
		}

		private void OnDestroy ()
		{
			// CreditMeter keeps its own static instance. Releasing it here lets the next Slotgame
			// start with a fresh meter instead of the old credits and stake index. A duplicate that
			// Awake refused leaves the live instance alone.
			if (instance != this) {
				return;
			}
			Slotgame.instance = null;
			CreditMeter.ReleaseInstance ();
		}

		// Update is called once per frame
		void Update ()
		{	
		
		}

		/// <summary>
		/// Entry point for every player command. It returns null for a null command, for a type
		/// with no case below, and when the handler returns null.
		/// </summary>
		public static Result DispatchCommand (Command command)
		{
			if (command == null) {
				return null;
			}

			Result result = null;

			// Every command of the current state is switched on again before the handler runs, so
			// restrictions set while handling a previous command do not carry over.
			Slotgame.stateMachine.currentState.ActivateAllCommands ();

			switch (command.type) {
			case Command.Type.PLAY:
				result = commandHandler.HandlePlayCommand ();
				break;

			case Command.Type.CHOOSE_BLACKRED:
				result = commandHandler.HandleChooseBlackRedCommand ();
				break;

			case Command.Type.CHOOSE_LADDER:
				result = commandHandler.HandleChooseLadderCommand ();
				break;

			case Command.Type.COLLECT:
				result = commandHandler.HandleCollectCommand ();
				break;

			case Command.Type.RISK_BLACK:
				result = commandHandler.HandleRiskBlackCommand ();
				break;

			case Command.Type.RISK_RED:
				result = commandHandler.HandleRiskRedCommand ();
				break;

			case Command.Type.DIVIDE_RISK:
				result = commandHandler.HandleDivideRiskCommand ();
				break;

			case Command.Type.CHANGE_STAKE:
				result = commandHandler.HandleChangeStakeCommand ();
				break;

			case Command.Type.MAX_STAKE:
				result = commandHandler.HandleMaxStakeCommand ();
				break;
			}

			if (result != null) {
				// The available commands are read after the handler, so they reflect any state
				// change the command caused.
				result.availableCommands = stateMachine.GetActiveCommands ();
				return result;
			}
			return null;
		}

		/// <summary>
		/// This may only be called while the state machine is in INITIAL_STATE, and it moves it to
		/// PLAYING_SLOTGAME. A second call throws.
		/// </summary>
		public static InitResult Init ()
		{
			if (stateMachine.currentState.type != State.Type.INITIAL_STATE) {
				throw new Exception ("Cannot call init ");
			}
			Matrix initMatrix = new Matrix (model.matrixWidth, model.matrixHeight);
			for (int i = 0; i < model.reels.Count; i++) {
				// The initial grid cuts exactly matrixHeight symbols per reel, unlike Play, which
				// uses GetReelStripLength.
				initMatrix.SetReelSymbolsAt (i, instance.GenerateReelStripe (model.matrixHeight, model.reels [i]));
			}
			creditMeter.CheckStakeValue ();

			InitResult result = new InitResult (initMatrix);

			stateMachine.SetNewState (State.Type.PLAYING_SLOTGAME);

			result.availableCommands = stateMachine.currentState.GetActiveCommands ();

			return result;
		}

		/// <summary>
		/// Restores a saved grid and credit count instead of rolling a new grid. The same INITIAL_STATE-only
		/// rule applies.
		/// </summary>
		public static InitResult Init (Matrix reconstructedInitMatrix, int initCredits)
		{
			if (stateMachine.currentState.type != State.Type.INITIAL_STATE) {
				throw new Exception ("Cannot call init ");
			}

			creditMeter.Credits = initCredits;
			creditMeter.CheckStakeValue ();

			InitResult result = new InitResult (reconstructedInitMatrix);

			stateMachine.SetNewState (State.Type.PLAYING_SLOTGAME);

			result.availableCommands = stateMachine.currentState.GetActiveCommands ();

			return result;
		}

		public static int defaultCredits {
			get { return instance.initialCredits; }
		}

		internal SlotResult Play ()
		{
			if (Slotgame.instance == null) {
				throw new UnityException ("Instance of Slotgame doesn't exist!");
			}

			Matrix result = instance.GenerateMatrix ();
			return instance.EvaluateMatrix (result);
		}

		private Matrix GenerateMatrix ()
		{
			// Wintest modes hand grid generation to the subclass override.
			if (mode.Equals (Mode.NORMAL)) {
				Matrix initMatrix = new Matrix (model.matrixWidth, model.matrixHeight);
				for (int i = 0; i < model.reels.Count; i++) {
					initMatrix.SetReelSymbolsAt (i, instance.GenerateReelStripe (GetReelStripLength (i), model.reels [i]));
				}
				return initMatrix;
			}
			return GenerateWintestMatrix ();
		}

		protected virtual Matrix GenerateWintestMatrix ()
		{
			Debug.LogWarning ("GenerateWintestMatrix() not overridden, setting mode to NORMAL ");
			// The mode is reset before recursing, so the recursive GenerateMatrix takes the NORMAL
			// branch and cannot loop.
			mode = Mode.NORMAL;
			return GenerateMatrix ();
		}

		private Symbol[] GenerateReelStripe (int length, Reel reel)
		{
			// The start offset is uniform over the whole reel, with the upper bound exclusive.
			// Wrapping past the end is left to Reel.GetSymbolsAt.
			int offset = rng.Next (0, reel.Length ());
			return reel.GetSymbolsAt (offset, length);
		}

		private SlotResult EvaluateMatrix (Matrix matrix)
		{
			SlotResult result = new SlotResult (matrix);

			// calculating win
			result.winnings = model.evaluator.generateWinnings (matrix, CalculatePayTableDependantStakeValue ());

			return result;
		}

		private int GetReelStripLength (int reelId)
		{
			// Strips grow per reel. With base 6 and factor 3, reel 0 gets 6 symbols, reel 1 gets 9
			// and reel 2 gets 12.
			return reelStripeLengthBase + reelId * reelStripeLengthFactor;
		}

		public static void PrintDebug (String s)
		{
			Debug.Log (s);
		}

		public static void ResetCredits ()
		{
			CreditMeter.Reset ();
		}

		public static int Credits {
			get { return creditMeter.Credits; }
			set { creditMeter.Credits = value; }
		}

		/// <summary>
		/// The winning is moved out of credits into the meter's winning, so the risk game books
		/// only that amount. The state is forced to CHOOSING_RISKGAME so that CHOOSE_LADDER is
		/// dispatched from a state that offers it.
		/// </summary>
		public static void PlayLadderRisk (int winning)
		{
			
			Slotgame.creditMeter.Credits = 0;
			Slotgame.creditMeter.SetWinning (winning);
			Slotgame.currentGameState = GameState.GS_LADDERRISK;
			Slotgame.stateMachine.SetNewState (State.Type.CHOOSING_RISKGAME);

			Command command = new Command (Command.Type.CHOOSE_LADDER, Command.Button.LEFT);
			Slotgame.DispatchCommand (command);

		}

		public static void PlayBlackRedRisk (int winning)
		{
			Slotgame.creditMeter.Credits = 0;
			// add winning credits to winning, so booking works like it should 
			Slotgame.creditMeter.SetWinning (winning);


			Slotgame.currentGameState = GameState.GS_BLACKREDRISK;
			Slotgame.stateMachine.SetNewState (State.Type.CHOOSING_RISKGAME);

			Command command = new Command (Command.Type.CHOOSE_BLACKRED, Command.Button.LEFT);
			Slotgame.DispatchCommand (command);
				
		}
	}
}
