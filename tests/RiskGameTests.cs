/*
 * Drives the black/red card risk game, the ladder risk game and the rewin feature through
 * DtcTest's Start, Press and Coins helpers. Each test checks the returned Result against
 * Slotgame's credit meter, its credits and the current state Now. Tests reach a risk game in one
 * of two ways: from the 830 left pending by Win, or directly through PlayBlackRedRisk or
 * PlayLadderRisk with a chosen amount. Coins seeds the coin before the flips that matter, so each
 * outcome, and every amount that follows from it, is fixed by the seed table.
 */
using System.Collections.Generic;
using welrara;
using Xunit;

// Coin seeds (Slotgame.rng.Next (2), 0 = red / rise / GREEN): 0 -> 1 1 1 1 0, 1 -> 0 0 0 1 1,
// 3 -> 0 1 1 0, 60 -> 0 0 1 0 0.
public class RiskGameTests : DtcTest
{
	// 830 pending from the winning layout, in CHOOSING_RISKGAME.
	void Win ()
	{
		Start (Slotgame.Mode.WINTEST_WIN);
		Press (Command.Type.PLAY);
	}

	/// <summary>
	/// The newest drawn card sits at the end of the hand. An empty list would make the index −1 and
	/// throw.
	/// </summary>
	static Card.CColor LastCardColor (BlackRedResult result)
	{
		return result.cards [result.cards.Count - 1].Color;
	}

	[Fact]
	public void ChooseBlackRed_StartsOnThePendingWinWithFourHistoryCards ()
	{
		Win ();
		BlackRedResult result = (BlackRedResult)Press (Command.Type.CHOOSE_BLACKRED);
		Assert.Equal (BlackRedResult.BlackRedState.INITIAL, result.blackRedState);
		// Black/red stakes the whole pending win, so nextWinSum is twice it: 830 × 2 = 1660.
		Assert.Equal (new[] { 830, 830, 1660 }, new[] { result.winSum, result.nextStake, result.nextWinSum });
		Assert.Equal (4, result.cards.Count);
		Assert.Same (result, Slotgame.blackRedRiskGame.CurrentResult);
		Assert.Equal (State.Type.PLAYING_BLACKREDRISK, Now);
		Assert.Equal (Slotgame.GameState.GS_BLACKREDRISK, Slotgame.currentGameState);
		Assert.Equal (4, result.availableCommands.Count);
	}

	[Fact]
	public void RiskRed_RightColourDoublesTheWinAndTheCardJoinsTheHand ()
	{
		Win ();
		List<Card> before = ((BlackRedResult)Press (Command.Type.CHOOSE_BLACKRED)).cards;
		// Seed 1 flips 0 first, which is red, so a RISK_RED call wins.
		Coins (1);
		BlackRedResult result = (BlackRedResult)Press (Command.Type.RISK_RED);
		Assert.Equal (BlackRedResult.BlackRedState.NORMAL, result.blackRedState);
		// The win doubles, 830 → 1660, and the next step shows 3320. The round counter moves from
		// 0 to 1.
		Assert.Equal (new[] { 1, 1660, 3320 }, new[] { result.blackRedRound, result.winSum, result.nextWinSum });
		Assert.Equal (1660, Slotgame.creditMeter.Winning);
		// The oldest card drops out, the three newer ones move down one place, and the drawn card
		// is appended.
		Assert.Equal (before.GetRange (1, 3), result.cards.GetRange (0, 3));
		Assert.Equal (Card.CColor.RED, LastCardColor (result));
	}

	[Fact]
	public void RiskBlack_WrongColourLosesTheWin ()
	{
		Win ();
		Press (Command.Type.CHOOSE_BLACKRED);
		Coins (1);
		BlackRedResult result = (BlackRedResult)Press (Command.Type.RISK_BLACK);
		Assert.Equal (BlackRedResult.BlackRedState.LOSS, result.blackRedState);
		Assert.Equal (0, result.winSum);
		// A loss appends the drawn red card without dropping the oldest, so the hand grows from
		// four to five.
		Assert.Equal (5, result.cards.Count);
		Assert.Equal (Card.CColor.RED, LastCardColor (result));
		Assert.Equal (0, Slotgame.creditMeter.Winning);
		// 9995 is the 10000 start less the stake of 5. None of the 830 is booked.
		Assert.Equal (9995, Slotgame.Credits);
		Assert.Equal (State.Type.PLAYING_SLOTGAME, Now);
	}

	[Fact]
	public void DivideBlackRed_BooksHalfAndKeepsTheRestAtRisk ()
	{
		Win ();
		Press (Command.Type.CHOOSE_BLACKRED);
		BlackRedResult result = (BlackRedResult)Press (Command.Type.DIVIDE_RISK);
		Assert.Equal (BlackRedResult.BlackRedState.DIVIDE, result.blackRedState);
		// Dividing books half and keeps half at risk without a flip: 830 / 2 = 415 booked, 415 at
		// risk. The next win would be 830, and the round stays 0.
		Assert.Equal (new[] { 0, 415, 830 }, new[] { result.blackRedRound, result.winSum, result.nextWinSum });
		Assert.Equal (9995 + 415, Slotgame.Credits);
		Assert.Equal (415, Slotgame.creditMeter.Winning);
		Assert.Equal (State.Type.PLAYING_BLACKREDRISK, Now);
	}

	[Fact]
	public void PlayBlackRedRisk_CapsThePeakAt14000AndLeavesItInCredits ()
	{
		// Enters the risk game directly with 8000 pending. Seed 1 makes RISK_RED win, so the
		// double to 16000 is cut to 14000.
		Slotgame.PlayBlackRedRisk (8000);
		Coins (1);
		BlackRedResult result = (BlackRedResult)Press (Command.Type.RISK_RED);
		Assert.Equal (BlackRedResult.BlackRedState.PEAK, result.blackRedState);
		Assert.Equal (14000, result.winSum);
		// The booked peak makes up the whole credit balance afterwards. The game then drops back
		// to the slot game.
		Assert.Equal (14000, Slotgame.creditMeter.Credits);
		Assert.Equal (State.Type.PLAYING_SLOTGAME, Now);
	}

	[Fact]
	public void BlackRedLongRun_NeverRunsOutOfCards ()
	{
		// The deck's draw throws once all cards of a colour are in play.
		for (int round = 0; round < 200; round++) {
			// No seed is set here, so the flips come from the running generator. From 10 the
			// doubles run 10, 20, … 10240 before one first passes 14000, so rounds can last many
			// draws.
			Slotgame.PlayBlackRedRisk (10);
			BlackRedResult result = null;
			while (Now == State.Type.PLAYING_BLACKREDRISK) {
				result = (BlackRedResult)Press (Command.Type.RISK_RED);
			}
			// each round ends in the slot game: lost, or the peak booked
			Assert.Equal (State.Type.PLAYING_SLOTGAME, Now);
			Assert.Equal (0, Slotgame.creditMeter.Winning);
			// Losing leaves 0 credits. A peak leaves exactly the capped win, and either way
			// nothing stays pending.
			Assert.Equal (result.blackRedState == BlackRedResult.BlackRedState.LOSS ? 0 : result.winSum, Slotgame.Credits);
		}
	}

	[Fact]
	public void ChooseLadder_StartsBetweenTheLevelsAroundTheWin ()
	{
		Win ();
		LadderResult result = (LadderResult)Press (Command.Type.CHOOSE_LADDER);
		Assert.Equal (LadderResult.LadderState.INITIAL, result.ladderState);
		// 830 lies between level 7 (640) and level 8 (1280). These levels fit 10 × 2^(level − 1).
		Assert.Equal (new[] { 7, 640, 8, 1280 }, new[] { result.alternatingLowerLevel, result.alternatingLowerValue, result.alternatingHigherLevel, result.alternatingHigherValue });
		// Until the first step, the total win is still the unrounded 830.
		Assert.Equal (830, result.GetTotalWin ());
		Assert.Same (result, Slotgame.ladderRiskGame.CurrentResult);
		Assert.Equal (State.Type.PLAYING_LADDERRISK, Now);
		Assert.Equal (Slotgame.GameState.GS_LADDERRISK, Slotgame.currentGameState);
	}

	[Fact]
	public void LadderStep_RisesToThePlayoffAndThePeakOrFalls ()
	{
		// 6000 lies between level 10 (5120) and level 11 (10240).
		Slotgame.PlayLadderRisk (6000);
		// Seed 60 flips 0 0 1 0 0. That gives rise to 11, rise to the playoff level 12, fall back
		// to 11, rise to 12 again, and rise to the peak 13.
		Coins (60);
		List<string> steps = new List<string> ();
		while (Now == State.Type.PLAYING_LADDERRISK) {
			LadderResult step = (LadderResult)Press (Command.Type.CHOOSE_LADDER);
			steps.Add (step.progress + " " + step.currentLevel + " " + step.GetTotalWin ());
			// The meter tracks the total at each step, except at the peak, which is booked to
			// credits and leaves the meter at 0.
			Assert.Equal (step.ladderState == LadderResult.LadderState.PEAK ? 0 : step.GetTotalWin (), Slotgame.creditMeter.Winning);
		}
		Assert.Equal (new[] { "INIT_RAISED 11 10240", "RAISED_TO_PLAYOFF 12 10240", "FALLEN 11 10240", "RAISED_TO_PLAYOFF 12 10240", "RAISED_TO_PEAK 13 14000" }, steps);
		Assert.Equal (14000, Slotgame.creditMeter.Credits);
	}

	[Fact]
	public void PlayLadderRisk_FallsToZeroAndLeavesNothingInCredits ()
	{
		// 15 lies between level 1 (10) and level 2 (20). Seed 0 flips 1 1, so the game falls
		// twice.
		Slotgame.PlayLadderRisk (15);
		Coins (0);
		LadderResult first = (LadderResult)Press (Command.Type.CHOOSE_LADDER);
		// The first fall rounds down to level 1, worth 10.
		Assert.Equal (LadderResult.ProgressType.INIT_FALLEN, first.progress);
		Assert.Equal (10, first.GetTotalWin ());
		LadderResult loss = (LadderResult)Press (Command.Type.CHOOSE_LADDER);
		Assert.Equal (LadderResult.LadderState.LOSS, loss.ladderState);
		Assert.Equal (LadderResult.ProgressType.FALLEN_TO_ZERO, loss.progress);
		// The second fall leaves nothing pending and nothing in credits.
		Assert.Equal (0, Slotgame.creditMeter.Credits);
		Assert.Equal (0, Slotgame.creditMeter.Winning);
		Assert.Equal (State.Type.PLAYING_SLOTGAME, Now);
	}

	[Fact]
	public void LadderDivide_BooksHalfAndContinuesOneLevelLower ()
	{
		Win ();
		Press (Command.Type.CHOOSE_LADDER);
		// Seed 1 flips 0 0. The first flip raises 830 to level 8 (1280), and the second is used
		// after the divide.
		Coins (1);
		Press (Command.Type.CHOOSE_LADDER);
		LadderResult result = (LadderResult)Press (Command.Type.DIVIDE_RISK);
		Assert.Equal (LadderResult.LadderState.DIVIDE, result.ladderState);
		// Dividing 1280 books 640 (9995 + 640) and continues with 640 at level 7.
		Assert.Equal (new[] { 7, 640 }, new[] { result.currentLevel, result.GetTotalWin () });
		Assert.Equal (9995 + 640, Slotgame.Credits);
		Assert.Equal (640, Slotgame.creditMeter.Winning);
		// The second 0 flip raises the remaining stake back to level 8.
		Assert.Equal (8, ((LadderResult)Press (Command.Type.CHOOSE_LADDER)).currentLevel);
	}

	[Fact]
	public void Divide_IsNotOfferedBelowItsMinimum ()
	{
		Slotgame.PlayBlackRedRisk (1);
		// A pending win of 1 is not offered for division. Pressing DIVIDE_RISK anyway is refused
		// and leaves the 1 pending.
		Assert.False (Offers (Command.Type.DIVIDE_RISK));
		Assert.IsType<InvalidCommandResult> (Press (Command.Type.DIVIDE_RISK));
		Assert.Equal (1, Slotgame.creditMeter.Winning);
		Slotgame.PlayLadderRisk (15);
		Assert.False (Offers (Command.Type.DIVIDE_RISK));
		Coins (0);
		Press (Command.Type.CHOOSE_LADDER);
		// After the fall to level 1 (10), dividing is still refused and the 10 stays pending.
		Assert.IsType<InvalidCommandResult> (Press (Command.Type.DIVIDE_RISK));
		Assert.Equal (10, Slotgame.creditMeter.Winning);
	}

	[Fact]
	public void RewinFeature_PaysTheTriggerWinAgainUntilRed ()
	{
		Start (Slotgame.Mode.WINTEST_FEATURE);
		// The feature spin enters the bonus game, where PLAY is the only command offered.
		Result spin = Press (Command.Type.PLAY);
		Assert.Equal (State.Type.PLAYING_BONUSGAME, Now);
		Assert.Equal (new[] { Command.Type.PLAY }, spin.availableCommands.ConvertAll (c => c.type));
		// Seed 3 flips 0 then 1: GREEN first, then RED.
		Coins (3);
		Assert.Equal ("[GREEN,1]", ((RewinFeatureResult)Press (Command.Type.PLAY)).GetHistoryString ());
		Assert.Equal (400, Slotgame.creditMeter.Winning);
		Assert.Equal ("[RED,2]", ((RewinFeatureResult)Press (Command.Type.PLAY)).GetHistoryString ());
		// The RED flip adds nothing to the 400 already pending. It ends the feature and leaves the
		// player choosing a risk game.
		Assert.Equal (400, Slotgame.creditMeter.Winning);
		Assert.Equal (State.Type.CHOOSING_RISKGAME, Now);
	}
}
