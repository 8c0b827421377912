/*
 * Snapshot of one step of the ladder risk game, built only through the static factories. Each
 * factory corresponds to one LadderState. Level values come from LadderRiskGame.LEVELS, where
 * column 0 holds a level's value and columns 1 and 2 hold its lower and higher alternating levels.
 * The total win is taken from an explicit sum when one was set, otherwise from the current level.
 */
namespace welrara
{
    public class LadderResult:GameResult
    {
        public int ladderRound;
        /// <summary>
        /// Level and value fields start at -1 and stay -1 when a factory does not set them, for
        /// example the alternating fields in the playoff, loss and peak results.
        /// </summary>
        public int currentLevel = -1;
        public int alternatingLowerLevel = -1;
        public int alternatingHigherLevel = -1;
        public int currentValue = -1;
        public int alternatingLowerValue = -1;
        public int alternatingHigherValue = -1;
        /// <summary>
        /// Only CreateInitialResult and CreateDivideResult set this. Any value of 0 or more
        /// overrides the level-based total in GetTotalWin.
        /// </summary>
        private int explicitWinSum = -1;

        public LadderState ladderState;
        public ProgressType progress;

        private LadderResult():base("LadderResult") {

        }

        /// <summary>
        /// currentLevel and currentValue stay -1 here, so GetTotalWin returns initialStake and the
        /// history string is "[-1,-1]".
        /// </summary>
        public static LadderResult CreateInitialResult(int alternatingLowerLevel, int alternatingHigherLevel, int initialStake)
        {
            LadderResult ladderResult = new LadderResult();
            ladderResult.alternatingLowerLevel = alternatingLowerLevel;
            ladderResult.alternatingHigherLevel = alternatingHigherLevel;
            ladderResult.alternatingLowerValue = LadderRiskGame.LEVELS[alternatingLowerLevel, 0];
            ladderResult.alternatingHigherValue = LadderRiskGame.LEVELS[alternatingHigherLevel, 0];
            ladderResult.ladderRound = 1;
            ladderResult.progress = ProgressType.NONE;
            ladderResult.ladderState = LadderState.INITIAL;
            ladderResult.explicitWinSum = initialStake;
            return ladderResult;
        }

        /// <summary>
        /// currentLevel must be a valid row of LEVELS, and so must the levels stored in its columns
        /// 1 and 2, since both are then looked up again for their values.
        /// </summary>
        public static LadderResult CreateNormalResult(int currentLevel, int ladderRound, ProgressType progress)
        {
            LadderResult ladderResult = new LadderResult();
            ladderResult.currentLevel = currentLevel;
            ladderResult.alternatingLowerLevel = LadderRiskGame.LEVELS[currentLevel, 1];
            ladderResult.alternatingHigherLevel = LadderRiskGame.LEVELS[currentLevel, 2];
            ladderResult.currentValue = LadderRiskGame.LEVELS[currentLevel, 0];
            ladderResult.alternatingLowerValue = LadderRiskGame.LEVELS[ladderResult.alternatingLowerLevel, 0];
            ladderResult.alternatingHigherValue = LadderRiskGame.LEVELS[ladderResult.alternatingHigherLevel, 0];
            ladderResult.ladderRound = ladderRound;
            ladderResult.progress = progress;
            ladderResult.ladderState = LadderState.NORMAL;
            return ladderResult;
        }

        /// <summary>
        /// currentValue is not set, so GetTotalWin has to take its value from LEVELS through its
        /// playoff branch.
        /// </summary>
        public static LadderResult CreatePlayoffResult(int ladderRound)
        {
            LadderResult ladderResult = new LadderResult();
            ladderResult.currentLevel = LadderRiskGame.PLAYOFF_LEVEL;
            ladderResult.ladderRound = ladderRound;
            ladderResult.progress = ProgressType.RAISED_TO_PLAYOFF;
            ladderResult.ladderState = LadderState.PLAYOFF;
            return ladderResult;
        }

        /// <summary>
        /// Fills in the same level data as a normal result, but records winSum as the explicit
        /// total.
        /// </summary>
        public static LadderResult CreateDivideResult(int currentLevel, int winSum, int ladderRound)
        {
            LadderResult ladderResult = new LadderResult();
            ladderResult.currentLevel = currentLevel;
            ladderResult.alternatingLowerLevel = LadderRiskGame.LEVELS[currentLevel, 1];
            ladderResult.alternatingHigherLevel = LadderRiskGame.LEVELS[currentLevel, 2];
            ladderResult.currentValue = LadderRiskGame.LEVELS[currentLevel, 0];
            ladderResult.alternatingLowerValue = LadderRiskGame.LEVELS[ladderResult.alternatingLowerLevel, 0];
            ladderResult.alternatingHigherValue = LadderRiskGame.LEVELS[ladderResult.alternatingHigherLevel, 0];
            ladderResult.ladderRound = ladderRound;
            ladderResult.progress = ProgressType.FALLEN_BY_DIVIDE;
            ladderResult.ladderState = LadderState.DIVIDE;
            ladderResult.explicitWinSum = winSum;
            return ladderResult;
        }

        /// <summary>
        /// Sets level and value to 0, so GetTotalWin returns 0.
        /// </summary>
        public static LadderResult CreateLossResult(int ladderRound)
        {
            LadderResult ladderResult = new LadderResult();
            ladderResult.currentLevel = 0;
            ladderResult.currentValue = 0;
            ladderResult.ladderRound = ladderRound;
            ladderResult.ladderState = LadderState.LOSS;
            ladderResult.progress = ProgressType.FALLEN_TO_ZERO;
            return ladderResult;
        }

        /// <summary>
        /// The value 14000 is set directly here rather than read from LEVELS.
        /// </summary>
        public static LadderResult CreatePeakResult(int ladderRound)
        {
            LadderResult ladderResult = new LadderResult();
            ladderResult.currentLevel = LadderRiskGame.PEAK_LEVEL;
            ladderResult.currentValue = 14000;
            ladderResult.ladderRound = ladderRound;
            ladderResult.ladderState = LadderState.PEAK;
            ladderResult.progress = ProgressType.RAISED_TO_PEAK;
            return ladderResult;
        }

        /// <summary>
        /// Worked case: a playoff result has explicitWinSum -1 and currentLevel PLAYOFF_LEVEL, so
        /// it returns the value in row PLAYOFF_LEVEL-1. A divide result with winSum 0 returns 0
        /// through the first branch, because the check is &gt;= 0.
        /// </summary>
        public override int GetTotalWin()
        {
            if(explicitWinSum >= 0)
            {
                return explicitWinSum;
            }
            if (currentLevel == LadderRiskGame.PLAYOFF_LEVEL)
            {
                return LadderRiskGame.LEVELS[LadderRiskGame.PLAYOFF_LEVEL-1,0];
            }
            return currentValue;
        }

        public override string ToString()
        {
            return string.Format("[LadderResult: ladderRound={0}, currentWinSum={1}, currentLevel={2}, state={3}, progress={4}]", ladderRound, GetTotalWin(), currentLevel, ladderState.ToString(), progress.ToString());
        }

        /// <summary>
        /// Shows raw level and value, so unset fields appear as -1.
        /// </summary>
        public override string GetHistoryString()
        {
            return "[" + currentLevel + "," + currentValue +"]";
        }

        public enum LadderState
        {
            INITIAL, NORMAL, PLAYOFF, DIVIDE, LOSS, PEAK
        }

        public enum ProgressType
        {
            NONE, INIT_FALLEN, INIT_RAISED, FALLEN_TO_ZERO, RAISED_TO_DOUBLE, FALLEN, RAISED, RAISED_TO_PLAYOFF, RAISED_BY_PLAYOFF, RAISED_TO_PEAK, FALLEN_BY_DIVIDE
        }
    }
}
