namespace welrara
{
	/// <summary>
	/// Ladder gamble on a pending win: each step goes 50/50 to the higher or the lower level.
	/// Level 0 is the loss, PLAYOFF_LEVEL the last step before PEAK_LEVEL.
	/// </summary>
	public class LadderRiskGame
	{
		// {value, lower level, higher level}; the values of levels 1 to 11 double from 10.
		public static readonly int[,] LEVELS = {
			{ 0, 0, 0 },
			{ 10, 0, 2 },
			{ 20, 1, 3 },
			{ 40, 2, 4 },
			{ 80, 3, 5 },
			{ 160, 4, 6 },
			{ 320, 5, 7 },
			{ 640, 6, 8 },
			{ 1280, 7, 9 },
			{ 2560, 8, 10 },
			{ 5120, 9, 11 },
			{ 10240, 10, 12 },
			{ 14000, 11, 13 }
		};
		public const int PLAYOFF_LEVEL = 12;
		public const int PEAK_LEVEL = 13;
		public const int MIN_DIVIDE_LEVEL = 2;

		private LadderResult currentResult;

		public LadderRiskGame (Slotgame game)
		{
		}

		public LadderResult CurrentResult {
			get { return currentResult; }
		}

		/// <summary>
		/// The first step alternates between the levels just below and just above the win.
		/// </summary>
		public LadderResult Start (int win)
		{
			int lower = 0;
			int higher = PLAYOFF_LEVEL - 1;
			for (int level = PLAYOFF_LEVEL - 1; level > 0; level--) {
				if (LEVELS [level, 0] > win) {
					higher = level;
				} else if (LEVELS [level, 0] < win && lower == 0) {
					lower = level;
				}
			}
			currentResult = LadderResult.CreateInitialResult (lower, higher, win);
			return currentResult;
		}

		public LadderResult Step ()
		{
			int round = currentResult.ladderRound + 1;
			bool initial = currentResult.ladderState == LadderResult.LadderState.INITIAL;
			int lower = initial ? currentResult.alternatingLowerLevel : LEVELS [currentResult.currentLevel, 1];
			int higher = initial ? currentResult.alternatingHigherLevel : LEVELS [currentResult.currentLevel, 2];
			if (Slotgame.rng.Next (2) == 0) {
				if (higher == PEAK_LEVEL) {
					currentResult = LadderResult.CreatePeakResult (round);
				} else if (higher == PLAYOFF_LEVEL) {
					currentResult = LadderResult.CreatePlayoffResult (round);
				} else {
					currentResult = LadderResult.CreateNormalResult (higher, round, initial ? LadderResult.ProgressType.INIT_RAISED : LadderResult.ProgressType.RAISED);
				}
			} else if (lower == 0) {
				currentResult = LadderResult.CreateLossResult (round);
			} else {
				currentResult = LadderResult.CreateNormalResult (lower, round, initial ? LadderResult.ProgressType.INIT_FALLEN : LadderResult.ProgressType.FALLEN);
			}
			return currentResult;
		}

		/// <summary>
		/// Keeps the larger half of the win at risk one level lower; the caller books the other half.
		/// </summary>
		public LadderResult Divide ()
		{
			int win = currentResult.GetTotalWin ();
			currentResult = LadderResult.CreateDivideResult (LEVELS [currentResult.currentLevel, 1], win - win / 2, currentResult.ladderRound);
			return currentResult;
		}
	}
}
