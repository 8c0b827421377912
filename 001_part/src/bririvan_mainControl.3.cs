/*
 * Runs the end-of-spin, betting and round-start steps of a five-reel symbol game, and tracks the
 * visible symbols of each reel in five GameObject arrays indexed 0 to 4. startRound checks and
 * stakes the points, picks random start indices and starts the reels. Each call to reelsDone
 * counts one finished reel, and only the fifth call realigns the containers, reverses the symbol
 * arrays and starts checkWinPatterns. stepSymbolList and swapSymbolsAfterCombo rewrite those
 * arrays in place through the shared temp fields, and checkPatterns reads them to score one line
 * across the five reels.
 */
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;

public partial class bririvan_mainControl : MonoBehaviour
{
	public virtual void reelsDone()
	{
		bririvan_mainControl bririvanMainControl = this;
		// Every call refreshes the sprite script of every child in all five containers, whichever
		// reel finished, by calling its Update directly; a child without the script gives null
		// from the as cast, and the call then throws.
		foreach (Transform transform in this.reel0Container)
		{
			bririvan_spriteScript component = transform.gameObject.GetComponent("bririvan_spriteScript") as bririvan_spriteScript;
			component.Update();
		}

		foreach (Transform transform2 in this.reel1Container)
		{
			bririvan_spriteScript component2 = transform2.gameObject.GetComponent("bririvan_spriteScript") as bririvan_spriteScript;
			component2.Update();
		}

		foreach (Transform transform3 in this.reel2Container)
		{
			bririvan_spriteScript component3 = transform3.gameObject.GetComponent("bririvan_spriteScript") as bririvan_spriteScript;
			component3.Update();
		}

		foreach (Transform transform4 in this.reel3Container)
		{
			bririvan_spriteScript component4 = transform4.gameObject.GetComponent("bririvan_spriteScript") as bririvan_spriteScript;
			component4.Update();
		}

		foreach (Transform transform5 in this.reel4Container)
		{
			bririvan_spriteScript component5 = transform5.gameObject.GetComponent("bririvan_spriteScript") as bririvan_spriteScript;
			component5.Update();
		}

		// The realignment and win check below wait until this counter reaches 5, so they run once
		// per spin and not once per reel.
		this.reelDoneCount++;
		if (this.reelDoneCount == 5) {
			// Each container moves up in world space while its children move down in local space,
			// by amounts that grow by 0.85 and 272 per reel (reel 0: 2.975 and 952; reel 4: 6.375
			// and 2040); every pair keeps the same ratio, 952 / 2.975 = 320.
			Vector3 position = reel0Container.position;
			position.y = reel0Container.position.y + 2.975f;
			reel0Container.position = position;
			foreach (Transform transform6 in this.reel0Container)
			{
				Vector3 localPosition = transform6.localPosition;
				localPosition.y = transform6.localPosition.y - 952;
				transform6.localPosition = localPosition;
				bririvanMainControl.fixSymbolHack(transform6);
			}

			position = reel1Container.position;
			position.y = reel1Container.position.y + 3.825f;
			reel1Container.position = position;
			foreach (Transform transform7 in this.reel1Container)
			{
				Vector3 localPosition = transform7.localPosition;
				localPosition.y = transform7.localPosition.y - 1224;
				transform7.localPosition = localPosition;
				bririvanMainControl.fixSymbolHack(transform7);
			}

			position = reel2Container.position;
			position.y = reel2Container.position.y + 4.675f;
			reel2Container.position = position;
			foreach (Transform transform8 in this.reel2Container)
			{
				Vector3 localPosition = transform8.localPosition;
				localPosition.y = transform8.localPosition.y - 1496;
				transform8.localPosition = localPosition;
				bririvanMainControl.fixSymbolHack(transform8);
			}

			position = reel3Container.position;
			position.y = reel3Container.position.y + 5.525f;
			reel3Container.position = position;
			foreach (Transform transform9 in this.reel3Container)
			{
				Vector3 localPosition = transform9.localPosition;
				localPosition.y = transform9.localPosition.y - 1768;
				transform9.localPosition = localPosition;
				bririvanMainControl.fixSymbolHack(transform9);
			}

			position = reel4Container.position;
			position.y = reel4Container.position.y + 6.375f;
			reel4Container.position = position;
			foreach (Transform transform10 in this.reel4Container)
			{
				Vector3 localPosition = transform10.localPosition;
				localPosition.y = transform10.localPosition.y - 2040;
				transform10.localPosition = localPosition;
				bririvanMainControl.fixSymbolHack(transform10);
			}

			// The counter is cleared before the coroutine starts, so the next spin counts its five
			// reels from zero.
			this.reelDoneCount = 0;
			// stepSymbolList puts the newest symbol at index 0, and this reversal flips each list
			// end for end before checkWinPatterns reads symbols by position.
			this.symbolList0 = (GameObject[])((Array)new Array((IEnumerable)this.symbolList0).Reverse()).ToBuiltin(typeof(GameObject));
			this.symbolList1 = (GameObject[])((Array)new Array((IEnumerable)this.symbolList1).Reverse()).ToBuiltin(typeof(GameObject));
			this.symbolList2 = (GameObject[])((Array)new Array((IEnumerable)this.symbolList2).Reverse()).ToBuiltin(typeof(GameObject));
			this.symbolList3 = (GameObject[])((Array)new Array((IEnumerable)this.symbolList3).Reverse()).ToBuiltin(typeof(GameObject));
			this.symbolList4 = (GameObject[])((Array)new Array((IEnumerable)this.symbolList4).Reverse()).ToBuiltin(typeof(GameObject));
			this.StartCoroutine(this.checkWinPatterns());
		}
	}

	/// <summary>
	/// Pushes obj onto the front of one reel's list: entries 0 to 3 move to 1 to 4, the old entry 4
	/// is dropped, and obj becomes entry 0; a reelNum outside 0 to 4 changes nothing.
	/// </summary>
	public virtual void stepSymbolList(int reelNum, int symID, GameObject obj)
	{
		switch (reelNum)
		{
		case 0:
			// All four entries are copied to the shared temp fields before any write, because
			// shifting in place would overwrite entries that have not been read yet.
			this.temp1 = this.symbolList0[0];
			this.temp2 = this.symbolList0[1];
			this.temp3 = this.symbolList0[2];
			this.temp4 = this.symbolList0[3];
			this.symbolList0[0] = obj;
			this.symbolList0[1] = this.temp1;
			this.symbolList0[2] = this.temp2;
			this.symbolList0[3] = this.temp3;
			this.symbolList0[4] = this.temp4;
			break;
		case 1:
			this.temp1 = this.symbolList1[0];
			this.temp2 = this.symbolList1[1];
			this.temp3 = this.symbolList1[2];
			this.temp4 = this.symbolList1[3];
			this.symbolList1[0] = obj;
			this.symbolList1[1] = this.temp1;
			this.symbolList1[2] = this.temp2;
			this.symbolList1[3] = this.temp3;
			this.symbolList1[4] = this.temp4;
			break;
		case 2:
			this.temp1 = this.symbolList2[0];
			this.temp2 = this.symbolList2[1];
			this.temp3 = this.symbolList2[2];
			this.temp4 = this.symbolList2[3];
			this.symbolList2[0] = obj;
			this.symbolList2[1] = this.temp1;
			this.symbolList2[2] = this.temp2;
			this.symbolList2[3] = this.temp3;
			this.symbolList2[4] = this.temp4;
			break;
		case 3:
			this.temp1 = this.symbolList3[0];
			this.temp2 = this.symbolList3[1];
			this.temp3 = this.symbolList3[2];
			this.temp4 = this.symbolList3[3];
			this.symbolList3[0] = obj;
			this.symbolList3[1] = this.temp1;
			this.symbolList3[2] = this.temp2;
			this.symbolList3[3] = this.temp3;
			this.symbolList3[4] = this.temp4;
			break;
		case 4:
			this.temp1 = this.symbolList4[0];
			this.temp2 = this.symbolList4[1];
			this.temp3 = this.symbolList4[2];
			this.temp4 = this.symbolList4[3];
			this.symbolList4[0] = obj;
			this.symbolList4[1] = this.temp1;
			this.symbolList4[2] = this.temp2;
			this.symbolList4[3] = this.temp3;
			this.symbolList4[4] = this.temp4;
			break;
		}
	}

	/// <summary>
	/// Steps the bet up the ladder and wraps it. While betStep is below 10, the bet is
	/// betLadder[betStep] and betStep then advances; at 10 the bet resets to 10 and betStep to 1,
	/// so betLadder[0] is read only while betStep is still 0.
	/// </summary>
	public virtual void betAmount()
	{
		if (this.betStep < 10)
		{
			this.bet = RuntimeServices.UnboxInt32(this.betLadder[this.betStep]);
			this.betStep++;
		}
		else
		{
			// Example: with betStep 9 the bet becomes betLadder[9] and betStep 10; the next call
			// lands here and sets the bet to 10; the call after that reads betLadder[1].
			this.betStep = 1;
			this.bet = 10;
		}
		this.betDisplayNew.Value = this.bet;
		// The max-bet sound plays whenever the ladder lands on 200, and not only when called from
		// betMax.
		if (this.bet == 200)
		{
			this.FXaudio.PlayOneShot(this.snd_maxBet, this.mainVolume);
		}
	}

	/// <summary>
	/// The sound plays only when the bet was not already 200, so pressing this again at the maximum
	/// stays silent.
	/// </summary>
	public virtual void betMax()
	{
		if (this.bet != 200)
		{
			this.FXaudio.PlayOneShot(this.snd_maxBet, this.mainVolume);
		}
		this.bet = 200;
		// Setting betStep to 10 makes the next betAmount call wrap back to a bet of 10.
		this.betStep = 10;
		this.betDisplayNew.Value = this.bet;
	}

	public virtual void startRound()
	{
		// startRoundPossible is cleared below, so repeated calls do nothing until something sets
		// it again.
		if (this.startRoundPossible)
		{
			// Random.Range with ints excludes its upper bound, so the index runs from 0 to length
			// minus 6 and five consecutive entries from it stay inside the array; with length 30
			// the largest start is 24, and its window ends at 28.
			int num = UnityEngine.Random.Range(0, this.reel0Array.length - 5);
			int num2 = UnityEngine.Random.Range(0, this.reel1Array.length - 5);
			int num3 = UnityEngine.Random.Range(0, this.reel2Array.length - 5);
			int num4 = UnityEngine.Random.Range(0, this.reel3Array.length - 5);
			int num5 = UnityEngine.Random.Range(0, this.reel4Array.length - 5);
			this.lastReel0Index = num;
			this.lastReel1Index = num2;
			this.lastReel2Index = num3;
			this.lastReel3Index = num4;
			this.lastReel4Index = num5;
			this.buttonLock = true;
			welrara.BririvanDandBScript.UnlightButtons();
			BririvanDebugScript.Log("START ROUND YHEAHEHAEHEAH");
			this.startRoundPossible = false;
			// gameMode is copied from lastGameMode only for these two values; any other value
			// leaves gameMode as it was.
			if (this.lastGameMode == "normal")
			{
				this.gameMode = "normal";
			}
			if (this.lastGameMode == "freegame")
			{
				this.gameMode = "freegame";
			}
			this.comboDemo(false);
			this.resetStones();
			this.chooseRiskTimeDone = false;
			this.comboFoundFreegame = false;
			this.BGMstopped = false;
			this.roundStarted = true;
			this.attract("off");
			this.lineDisplayCon.hideAll();
			this.lineDisplayCon.soundCounter = 0;
			this.displayPointsDone = false;
			this.symCounter0 = 0;
			this.symCounter1 = 0;
			this.symCounter2 = 0;
			this.symCounter3 = 0;
			this.symCounter4 = 0;
			if (this.gameMode == "normal")
			{
				// In normal mode, a balance that the bet would bring to zero or below is refilled
				// to 10000, and the refill is added to bookedPoints; for example, points 50 with
				// bet 50 triggers it.
				if (this.points - this.bet <= 0)
				{
					this.points = 10000;
					this.bookedPoints += 10000;
				}
			}
			else if (this.gameMode == "freegame")
			{
				// The free-game counter advances only while freegamesPlayed is at most freegames,
				// and no bet is staked or added to allBets in this mode.
				if (this.freegamesPlayed <= this.freegames)
				{
					this.freegamesPlayed++;
				}
				this.displayFreeGames();
				// parseFloat turns the divisor into a float, so this is a float division rather
				// than an integer one.
				this.overallQuote = (this.allBets + (this.points - this.bookedPoints)) / UnityBuiltins.parseFloat(this.allBets);
			}
			if (this.gameMode == "normal")
			{
				// allBets grows before the quote is computed, so a positive bet keeps the divisor
				// above zero; the numerator adds the bet back onto points.
				this.displayPointsBet(-this.bet);
				this.allBets += this.bet;
				this.overallQuote = (this.allBets + (this.points + this.bet - this.bookedPoints)) / UnityBuiltins.parseFloat(this.allBets);
			}
			// The earnings of the previous round are cleared just before the reels start.
			this.earnings = 0;
			saveEarnings = 0;
			this.nextRoundWaitTime = 0.4f;
			this.startReelRotation();
		}
	}

	/// <summary>
	/// Pays out only when earnings are at least the bet; with earnings below the bet it ends
	/// without doing anything.
	/// </summary>
	public virtual IEnumerator earningsToPoints(bool para)
	{
		if (this.earnings - this.bet >= 0)
		{
			if (para)
			{
				// With para set and the win mode canceled, only the stake display runs instead of
				// the earnings. In every other paying case the caller waits until the
				// displayPoints coroutine finishes.
				if (!this.winModeCanceled)
				{
					yield return StartCoroutine(this.displayPoints(this.earnings));
				}
				else
				{
					this.displayPointsBet(-this.bet);
				}
			}
			else
			{
				yield return StartCoroutine(this.displayPoints(this.earnings));
			}
		}
	}

	/// <summary>
	/// Hides the lines through the lineDisplay object's script by SendMessage, then runs the same
	/// guarded startRound as a manual start.
	/// </summary>
	public virtual void autoStartRound()
	{
		this.lineDisplay.GetComponent("bririvan_lineDisplayScript").SendMessage("hideAll");
		this.startRound();
	}

	/// <summary>
	/// Scores one line given a row position on each reel. The symbol number on reel 0 sets the
	/// line, and on reels 1 to 4 a number of 11 or more also counts as a match. It returns 3, 4 or
	/// 5 for the length of the match from the left, and 0 otherwise.
	/// </summary>
	public virtual int checkPatterns(int pattern, int reel0Pos, int reel1Pos, int reel2Pos, int reel3Pos, int reel4Pos)
	{
		int num;
		int nr = ((bririvan_spriteScript)(object)this.symbolList0[reel0Pos].GetComponent(typeof(bririvan_spriteScript))).getNR();
		int nr2 = ((bririvan_spriteScript)(object)this.symbolList1[reel1Pos].GetComponent(typeof(bririvan_spriteScript))).getNR();
		int nr3 = ((bririvan_spriteScript)(object)this.symbolList2[reel2Pos].GetComponent(typeof(bririvan_spriteScript))).getNR();
		// The four alternatives reduce to this: reels 1 and 2 each equal reel 0's number or are 11
		// or above. Example: numbers 3, 3 and 12 pass, and 3, 4 and 12 fail.
		if (nr == nr2 && nr == nr3 || (nr == nr2 && 11 <= nr3) || (nr == nr3 && 11 <= nr2) || (11 <= nr3 && 11 <= nr2))
		{
			if (((bririvan_spriteScript)(object)this.symbolList0[reel0Pos].GetComponent(typeof(bririvan_spriteScript))).getNR() == ((bririvan_spriteScript)(object)this.symbolList3[reel3Pos].GetComponent(typeof(bririvan_spriteScript))).getNR() || 11 <= ((bririvan_spriteScript)(object)this.symbolList3[reel3Pos].GetComponent(typeof(bririvan_spriteScript))).getNR())
			{
				if (((bririvan_spriteScript)(object)this.symbolList0[reel0Pos].GetComponent(typeof(bririvan_spriteScript))).getNR() == ((bririvan_spriteScript)(object)this.symbolList4[reel4Pos].GetComponent(typeof(bririvan_spriteScript))).getNR() || 11 <= ((bririvan_spriteScript)(object)this.symbolList4[reel4Pos].GetComponent(typeof(bririvan_spriteScript))).getNR())
				{
					this.addCombosPosFirstThreeWheels(pattern);
					this.addCombosPos3Wheel(pattern);
					this.addCombosPos4Wheel(pattern);
					// reelDoneEnd keeps the longest match seen across calls: 25 always overwrites,
					// 20 never replaces 25, and 15 replaces neither.
					this.reelDoneEnd = 25;
					num = 5;
				}
				else
				{
					// A four-reel match calls the first two combo helpers, while a five-reel match
					// adds the third.
					this.addCombosPosFirstThreeWheels(pattern);
					this.addCombosPos3Wheel(pattern);
					if (this.reelDoneEnd != 25)
					{
						this.reelDoneEnd = 20;
					}
					num = 4;
				}
			}
			else
			{
				this.addCombosPosFirstThreeWheels(pattern);
				if (this.reelDoneEnd != 25 && this.reelDoneEnd != 20)
				{
					this.reelDoneEnd = 15;
				}
				num = 3;
			}
		}
		else
		{
			// Matches on only one or two reels score 0 and leave reelDoneEnd and the combo
			// positions unchanged.
			num = 0;
		}
		return num;
	}

	/// <summary>
	/// Starts one twist coroutine per reel, each with 0f as its second argument and its own count.
	/// </summary>
	public virtual void twistSymbolsByAmount(int twistsSymbol0, int twistsSymbol1, int twistsSymbol2, int twistsSymbol3, int twistsSymbol4, Transform symbollist0, Transform symbollist1, Transform symbollist2, Transform symbollist3, Transform symbollist4)
	{
		// twistingSymbols grows by 5, one for each coroutine started below.
		this.twistingSymbols += 5;
		this.StartCoroutine(this.startTwistSymbol(symbollist0, 0f, twistsSymbol0));
		this.StartCoroutine(this.startTwistSymbol(symbollist1, 0f, twistsSymbol1));
		this.StartCoroutine(this.startTwistSymbol(symbollist2, 0f, twistsSymbol2));
		this.StartCoroutine(this.startTwistSymbol(symbollist3, 0f, twistsSymbol3));
		this.StartCoroutine(this.startTwistSymbol(symbollist4, 0f, twistsSymbol4));
	}

	/// <summary>
	/// Reorders the first five entries of one list, so that the entry first at index k goes to
	/// index SwapSymbol(k+1), then applies changeSymboleFGArray to the last one to three entries. A
	/// listNumber outside 0 to 4 matches no branch.
	/// </summary>
	public virtual void swapSymbolsAfterCombo(int listNumber, int SwapSymbol1, int SwapSymbol2, int SwapSymbol3, int SwapSymbol4, int SwapSymbol5, int amountNewFGSymbols)
	{
		if (listNumber == 0)
		{
			// All five entries are copied first because the writes below can target indices not
			// yet read. Example: targets 4, 0, 1, 2, 3 move old 0 to 4 and old 1 to 0, rotating
			// the list by one. If two targets are equal, one entry is lost and another appears
			// twice.
			this.temp1 = this.symbolList0[0];
			this.temp2 = this.symbolList0[1];
			this.temp3 = this.symbolList0[2];
			this.temp4 = this.symbolList0[3];
			this.temp5 = this.symbolList0[4];
			this.symbolList0[SwapSymbol1] = this.temp1;
			this.symbolList0[SwapSymbol2] = this.temp2;
			this.symbolList0[SwapSymbol3] = this.temp3;
			this.symbolList0[SwapSymbol4] = this.temp4;
			this.symbolList0[SwapSymbol5] = this.temp5;
			// amountNewFGSymbols selects the tail that is changed: 1 changes index 4, 2 changes 3
			// and 4, 3 changes 2, 3 and 4. Any other value changes none, and the calls run after
			// the reorder, so they act on the moved entries.
			if (amountNewFGSymbols == 2)
			{
				((bririvan_spriteScript)(object)this.symbolList0[3].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(0);
				((bririvan_spriteScript)(object)this.symbolList0[4].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(0);
			}
			else if (amountNewFGSymbols == 1)
			{
				((bririvan_spriteScript)(object)this.symbolList0[4].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(0);
			}
			else if (amountNewFGSymbols == 3)
			{
				((bririvan_spriteScript)(object)this.symbolList0[4].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(0);
				((bririvan_spriteScript)(object)this.symbolList0[3].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(0);
				((bririvan_spriteScript)(object)this.symbolList0[2].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(0);
			}
		}
		else if (listNumber == 1)
		{
			this.temp1 = this.symbolList1[0];
			this.temp2 = this.symbolList1[1];
			this.temp3 = this.symbolList1[2];
			this.temp4 = this.symbolList1[3];
			this.temp5 = this.symbolList1[4];
			this.symbolList1[SwapSymbol1] = this.temp1;
			this.symbolList1[SwapSymbol2] = this.temp2;
			this.symbolList1[SwapSymbol3] = this.temp3;
			this.symbolList1[SwapSymbol4] = this.temp4;
			this.symbolList1[SwapSymbol5] = this.temp5;
			// Each branch passes its own list number to changeSymboleFGArray, here 1.
			if (amountNewFGSymbols == 2)
			{
				((bririvan_spriteScript)(object)this.symbolList1[3].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(1);
				((bririvan_spriteScript)(object)this.symbolList1[4].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(1);
			}
			else if (amountNewFGSymbols == 1)
			{
				((bririvan_spriteScript)(object)this.symbolList1[4].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(1);
			}
			else if (amountNewFGSymbols == 3)
			{
				((bririvan_spriteScript)(object)this.symbolList1[4].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(1);
				((bririvan_spriteScript)(object)this.symbolList1[3].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(1);
				((bririvan_spriteScript)(object)this.symbolList1[2].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(1);
			}
		}
		else if (listNumber == 2)
		{
			this.temp1 = this.symbolList2[0];
			this.temp2 = this.symbolList2[1];
			this.temp3 = this.symbolList2[2];
			this.temp4 = this.symbolList2[3];
			this.temp5 = this.symbolList2[4];
			this.symbolList2[SwapSymbol1] = this.temp1;
			this.symbolList2[SwapSymbol2] = this.temp2;
			this.symbolList2[SwapSymbol3] = this.temp3;
			this.symbolList2[SwapSymbol4] = this.temp4;
			this.symbolList2[SwapSymbol5] = this.temp5;
			if (amountNewFGSymbols == 2)
			{
				((bririvan_spriteScript)(object)this.symbolList2[3].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(2);
				((bririvan_spriteScript)(object)this.symbolList2[4].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(2);
			}
			else if (amountNewFGSymbols == 1)
			{
				((bririvan_spriteScript)(object)this.symbolList2[4].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(2);
			}
			else if (amountNewFGSymbols == 3)
			{
				((bririvan_spriteScript)(object)this.symbolList2[4].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(2);
				((bririvan_spriteScript)(object)this.symbolList2[3].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(2);
				((bririvan_spriteScript)(object)this.symbolList2[2].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(2);
			}
		}
		else if (listNumber == 3)
		{
			this.temp1 = this.symbolList3[0];
			this.temp2 = this.symbolList3[1];
			this.temp3 = this.symbolList3[2];
			this.temp4 = this.symbolList3[3];
			this.temp5 = this.symbolList3[4];
			this.symbolList3[SwapSymbol1] = this.temp1;
			this.symbolList3[SwapSymbol2] = this.temp2;
			this.symbolList3[SwapSymbol3] = this.temp3;
			this.symbolList3[SwapSymbol4] = this.temp4;
			this.symbolList3[SwapSymbol5] = this.temp5;
			if (amountNewFGSymbols == 2)
			{
				((bririvan_spriteScript)(object)this.symbolList3[3].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(3);
				((bririvan_spriteScript)(object)this.symbolList3[4].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(3);
			}
			else if (amountNewFGSymbols == 1)
			{
				((bririvan_spriteScript)(object)this.symbolList3[4].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(3);
			}
			else if (amountNewFGSymbols == 3)
			{
				((bririvan_spriteScript)(object)this.symbolList3[4].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(3);
				((bririvan_spriteScript)(object)this.symbolList3[3].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(3);
				((bririvan_spriteScript)(object)this.symbolList3[2].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(3);
			}
		}
		else if (listNumber == 4)
		{
			// The temp fields are shared with stepSymbolList and still hold these references after
			// the method returns.
			this.temp1 = this.symbolList4[0];
			this.temp2 = this.symbolList4[1];
			this.temp3 = this.symbolList4[2];
			this.temp4 = this.symbolList4[3];
			this.temp5 = this.symbolList4[4];
			this.symbolList4[SwapSymbol1] = this.temp1;
			this.symbolList4[SwapSymbol2] = this.temp2;
			this.symbolList4[SwapSymbol3] = this.temp3;
			this.symbolList4[SwapSymbol4] = this.temp4;
			this.symbolList4[SwapSymbol5] = this.temp5;
			if (amountNewFGSymbols == 2)
			{
				((bririvan_spriteScript)(object)this.symbolList4[3].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(4);
				((bririvan_spriteScript)(object)this.symbolList4[4].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(4);
			}
			else if (amountNewFGSymbols == 1)
			{
				((bririvan_spriteScript)(object)this.symbolList4[4].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(4);
			}
			else if (amountNewFGSymbols == 3)
			{
				((bririvan_spriteScript)(object)this.symbolList4[4].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(4);
				((bririvan_spriteScript)(object)this.symbolList4[3].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(4);
				((bririvan_spriteScript)(object)this.symbolList4[2].GetComponent(typeof(bririvan_spriteScript))).changeSymboleFGArray(4);
			}
		}
	}
}
