/*
 * Exercises the welrara slot game through the DtcTest base. It covers boot state, Init with a
 * rolled or restored grid, spins in the fixed win, loss and normal modes, stake stepping against
 * the credits, collecting and the refusal of commands not offered. It also covers the matrix
 * string round trip, the JSON mapper and DtcStart's stdin-driven run. Most tests Start a mode or
 * Init, then Press commands and compare the returned Result with Slotgame's credit meter and the
 * state Now. A refused command comes back as InvalidCommandResult and leaves the meter unchanged.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using welrara;
using Xunit;

public class WelraraTests : DtcTest
{
	[Fact]
	public void Boot_SetsUpTheGameAndRefusesASecondSlotgame ()
	{
		Assert.Equal (State.Type.INITIAL_STATE, Now);
		Assert.Equal (10000, Slotgame.Credits);
		Assert.Equal (5, Slotgame.creditMeter.Stake);
		Exception e = Record.Exception (() => new GameObject ("second").AddComponent<DTCSlotgame> ());
		// Unity may surface the refusal wrapped in a TargetInvocationException, so the inner
		// exception is unwrapped before the type check.
		Assert.IsType<UnityException> (e is TargetInvocationException ? e.InnerException : e);
		// the refused one goes; the first stays the game
		UnityEngine.Object.Destroy (GameObject.Find ("second"));
		Assert.Equal (10000, Slotgame.defaultCredits);
		Assert.False (CreditMeter.creditsAtZero);
	}

	[Fact]
	public void Start_RollsA3x4GridOnceAndOffersTheSlotCommands ()
	{
		InitResult result = Slotgame.Init ();
		// The grid is 3 reels wide with 4 visible rows, serialized as three bracketed groups of
		// four symbols.
		Assert.Equal (3, result.matrix.width);
		Assert.Equal (4, result.matrix.visibleHeight);
		Assert.Equal (State.Type.PLAYING_SLOTGAME, Now);
		Assert.Equal (new[] { Command.Type.PLAY, Command.Type.CHANGE_STAKE, Command.Type.MAX_STAKE }, result.availableCommands.ConvertAll (c => c.type));
		// A second Init on the same game throws.
		Assert.Throws<Exception> (() => Slotgame.Init ());
	}

	[Fact]
	public void Start_RestoresASavedGridAndCredits ()
	{
		string grid = "[PLUM PLUM BELL SEVEN][RHOMB LEMON LEMON CHERRY][ORANGE MERKURSUN BELL PLUM]";
		// Both the grid and the credit count are taken as given. The serialized grid round-trips
		// exactly.
		InitResult result = Slotgame.Init (new Matrix (grid), 1234);
		Assert.Equal (grid, result.matrix.Serialize ());
		Assert.Equal (1234, Slotgame.Credits);
	}

	[Fact]
	public void Spin_WinningLayoutPays830AtStake5AndLeavesItPending ()
	{
		Start (Slotgame.Mode.WINTEST_WIN);
		SlotResult result = (SlotResult)Press (Command.Type.PLAY);
		Assert.Equal (830, result.GetTotalWin ());
		// Each winning's symbols are exactly the matrix symbols at its points.
		Assert.All (result.winnings, w => Assert.Equal (w.symbols, w.points.ConvertAll (result.matrix.GetSymbolAt)));
		Assert.Equal ("[CHERRY MERKURSUN PLUM CHERRY][CHERRY MERKURSUN PLUM CHERRY][CHERRY MERKURSUN PLUM ORANGE]", result.matrix.Serialize ());
		// The stake of 5 is taken at once, 10000 − 5. The 830 stays on the meter until a risk game
		// or COLLECT.
		Assert.Equal (9995, Slotgame.Credits);
		Assert.Equal (830, Slotgame.creditMeter.Winning);
		Assert.Equal (State.Type.CHOOSING_RISKGAME, Now);
	}

	[Fact]
	public void Spin_LosingLayoutPaysNothingAndStaysInTheSlotGame ()
	{
		Start (Slotgame.Mode.WINTEST_LOSS);
		SlotResult result = (SlotResult)Press (Command.Type.PLAY);
		Assert.Empty (result.winnings);
		Assert.Equal (9995, Slotgame.Credits);
		Assert.Equal (0, Slotgame.creditMeter.Winning);
		Assert.Equal (State.Type.PLAYING_SLOTGAME, Now);
	}

	[Fact]
	public void Spin_NormalModeCutsTheReelsAndPaysOddsTimesLineStake ()
	{
		Start (Slotgame.Mode.NORMAL);
		// CHANGE_STAKE lifts the stake from 5 to 10, and seed 42 fixes where the reels are cut.
		Press (Command.Type.CHANGE_STAKE);
		Coins (42);
		SlotResult result = (SlotResult)Press (Command.Type.PLAY);
		// LEMON x3 on lines 1, 2 and 4 pays 40 each, at line stake 10 / 5.
		Assert.Equal ("[LEMON LEMON RHOMB RHOMB][LEMON LEMON LEMON RHOMB][LEMON LEMON LEMON RHOMB]", result.matrix.Serialize ());
		// The three lines pay 40 each, doubled by 10 / 5: 3 × 40 × 2 = 240.
		Assert.Equal (240, result.GetTotalWin ());
		Assert.Equal (9990, Slotgame.Credits);
		Assert.Equal (240, Slotgame.creditMeter.Winning);
	}

	[Fact]
	public void ChangeStake_StepsUpAndWrapsToTheLowestStake ()
	{
		Start (Slotgame.Mode.NORMAL);
		// Each press moves to the next stake, and after 200 it wraps to 5.
		foreach (int stake in new[] { 10, 20, 50, 100, 200, 5 }) {
			Press (Command.Type.CHANGE_STAKE);
			Assert.Equal (stake, Slotgame.creditMeter.Stake);
		}
		Assert.Equal (State.Type.PLAYING_SLOTGAME, Now);
	}

	[Fact]
	public void ChangeStake_WrapsWhenTheNextStakeIsUnaffordable ()
	{
		Slotgame.Init (new Matrix ("[A][B][C]"), 12);
		// With 12 credits, 10 is affordable but 20 is not, so the next press wraps to 5 instead.
		Press (Command.Type.CHANGE_STAKE);
		Assert.Equal (10, Slotgame.creditMeter.Stake);
		Press (Command.Type.CHANGE_STAKE);
		Assert.Equal (5, Slotgame.creditMeter.Stake);
	}

	[Fact]
	public void MaxStake_PicksTheHighestAffordableStake ()
	{
		Slotgame.Init (new Matrix ("[A][B][C]"), 60);
		Press (Command.Type.MAX_STAKE);
		// With 60 credits, 50 is the highest affordable stake. Raising credits to 10000 allows
		// 200.
		Assert.Equal (50, Slotgame.creditMeter.Stake);
		Slotgame.Credits = 10000;
		Press (Command.Type.MAX_STAKE);
		Assert.Equal (200, Slotgame.creditMeter.Stake);
	}

	[Fact]
	public void Play_IsRefusedWhenTheStakeIsAboveTheCredits ()
	{
		Slotgame.Init (new Matrix ("[A][B][C]"), 3);
		// With only 3 credits no stake fits, so the stake starts at 0 and PLAY is refused.
		Assert.Equal (0, Slotgame.creditMeter.Stake);
		Assert.IsType<InvalidCommandResult> (Press (Command.Type.PLAY));
		Result result = Press (Command.Type.CHANGE_STAKE);
		// CHANGE_STAKE still sets 5 even though it is unaffordable. PLAY stays unoffered, and no
		// credits are taken.
		Assert.Equal (5, Slotgame.creditMeter.Stake);
		Assert.DoesNotContain (result.availableCommands, c => c.type == Command.Type.PLAY);
		Assert.IsType<InvalidCommandResult> (Press (Command.Type.PLAY));
		Assert.Equal (3, Slotgame.Credits);
	}

	[Fact]
	public void ChangeStake_OffersPlayAgainOnceTheStakeIsAffordable ()
	{
		// The mode is set before Init so that the 50 spin loses. That leaves 10 credits, which
		// cannot cover the stake of 50, so the stake drops to 0.
		game.mode = Slotgame.Mode.WINTEST_LOSS;
		Slotgame.Init (new Matrix ("[A][B][C]"), 60);
		Press (Command.Type.MAX_STAKE);
		Press (Command.Type.PLAY);
		Assert.Equal (0, Slotgame.creditMeter.Stake);
		Result result = Press (Command.Type.CHANGE_STAKE);
		// 5 fits the remaining 10 credits, so PLAY is offered again.
		Assert.Equal (5, Slotgame.creditMeter.Stake);
		Assert.Contains (result.availableCommands, c => c.type == Command.Type.PLAY);
	}

	[Fact]
	public void Collect_BooksThePendingWinAndReturnsToTheSlotGame ()
	{
		Start (Slotgame.Mode.WINTEST_WIN);
		Press (Command.Type.PLAY);
		Press (Command.Type.COLLECT);
		// COLLECT books the whole 830 on top of 9995, giving 10825.
		Assert.Equal (9995 + 830, Slotgame.Credits);
		Assert.Equal (0, Slotgame.creditMeter.Winning);
		Assert.Equal (State.Type.PLAYING_SLOTGAME, Now);
	}

	[Fact]
	public void UnofferedCommand_GivesInvalidCommandResultWithTheOfferedCommands ()
	{
		Start (Slotgame.Mode.WINTEST_WIN);
		Result result = Press (Command.Type.COLLECT);
		Assert.IsType<InvalidCommandResult> (result);
		// In the slot game only three commands are offered, and COLLECT is not one of them.
		Assert.Equal (3, result.availableCommands.Count);
		Press (Command.Type.PLAY);
		// While choosing a risk game, none of these commands is accepted.
		foreach (Command.Type type in new[] { Command.Type.PLAY, Command.Type.RISK_RED, Command.Type.DIVIDE_RISK, Command.Type.MAX_STAKE }) {
			Assert.IsType<InvalidCommandResult> (Press (type));
		}
		Press (Command.Type.CHOOSE_LADDER);
		// Once the ladder is chosen, the black/red commands are refused. The 830 stays pending
		// throughout.
		Assert.IsType<InvalidCommandResult> (Press (Command.Type.CHOOSE_BLACKRED));
		Assert.IsType<InvalidCommandResult> (Press (Command.Type.RISK_BLACK));
		Assert.Equal (830, Slotgame.creditMeter.Winning);
	}

	[Fact]
	public void Matrix_SerializedGridParsesBackToTheSameSymbols ()
	{
		string grid = Slotgame.Init ().matrix.Serialize ();
		Matrix parsed = new Matrix (grid);
		Assert.Equal (grid, parsed.Serialize ());
		// Three PLUMs have odds of 40.
		Assert.Equal (40, Slotgame.model.payTable.GetOdds (new Matrix ("[PLUM][B][C]").GetSymbolAt (new Point2D (0, 0)), 3));
	}

	[Fact]
	public void JsonMapper_ReadsRecordsValuesAndArrays ()
	{
		PrirorioJsonMapper map = new PrirorioJsonMapper ("[{\"name\":\"a\",\"n\":5,\"tags\":[\"x\",\"y\"]},{\"name\":\"b\"}]");
		Assert.True (map.IsSuccessful);
		Assert.Equal (2, map.Count);
		// Values come back as strings, so the number 5 reads as "5". The extra index picks an
		// element of an array field.
		Assert.Equal ("5", map.GetValue (0, "n"));
		Assert.Equal ("y", map.GetValue (0, "tags", 1));
		Assert.True (map.ArrayContains (0, "tags", "x"));
		Assert.Equal ("b", map.GetValue (1, "name"));
	}

	[Fact]
	public void JsonMapper_DropsRecordsItCannotMap ()
	{
		// The record with a duplicate key and the record holding a nested array are dropped. Only
		// the third record remains, at index 0.
		PrirorioJsonMapper map = new PrirorioJsonMapper ("[{\"a\":1,\"a\":2},{\"b\":[[1]]},{\"c\":\"kept\"}]");
		Assert.Equal (1, map.Count);
		Assert.Equal ("kept", map.GetValue (0, "c"));
		// An empty string, an array of bare values and a truncated object each fail outright and
		// map no records.
		foreach (string bad in new[] { "", "[1,2]", "{\"a\":" }) {
			map = new PrirorioJsonMapper (bad);
			Assert.False (map.IsSuccessful);
			Assert.Equal (0, map.Count);
		}
	}
}

public class DtcStartTests
{
	[Fact]
	public void Example_DtcPlaysTheButtonsReadFromStdin ()
	{
		StringWriter output = new StringWriter ();
		// Runs the WINTEST_WIN mode with button names read line by line from the reader, ending at
		// quit. Its report is written to the writer.
		DtcStart.Run (new[] { "dtc", "WINTEST_WIN" }, new StringReader ("Start\nRight\nSoftkey\nStart\nSoftkey\nquit\n"), output);
		string text = output.ToString ();
		// Carriage returns are stripped so the check holds with either line ending.
		Assert.Contains ("SlotResult\n  grid [CHERRY MERKURSUN PLUM CHERRY]", text.Replace ("\r", ""));
		Assert.Contains ("win 830", text);
		Assert.Contains ("state=INITIAL", text);
		Assert.Contains ("state=DIVIDE", text);
		// 10825 is 9995 + 830, so the whole win ends up booked with nothing pending.
		Assert.Contains ("credits 10825, stake 5, pending win 0", text);
		// The last Softkey press is reported as offering nothing rather than acted on.
		Assert.Contains ("nothing offered on SOFTKEY", text);
	}
}
