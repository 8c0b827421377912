/*
 * Runs a button press as a resumable state machine on the fields of fw. MoveNext sends the value
 * in fv first through handleButton for Start, Left and Right, then through handleMenu for
 * DropDownMenu, Paytable and Reels. Each long step yields and stores a state number, and the next
 * MoveNext jumps straight to the matching continuation: the earnings count-up, the ladder and card
 * risk games, cross-fades and the points display. The wait methods re-yield the same state each
 * frame until their flag clears. A normal exit goes through finish, which parks the machine in
 * state 1.
 */
#pragma warning disable 114

using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

public partial class bririvan_mainControl : MonoBehaviour
{
	internal sealed partial class ag : Boo.Lang.GenericGenerator<YieldInstruction>
	{
		internal sealed partial class ah : Boo.Lang.GenericGeneratorEnumerator<YieldInstruction>, System.Collections.IEnumerator
		{
			/// <summary>
			/// State 0 and any unlisted value fall to the default branch, so a fresh enumerator
			/// starts in handleButton; each numbered case resumes right after the yield that stored
			/// that number.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					return continueAfterEarnings();
				case 3:
					return waitForLadderRisk();
				case 4:
					return waitForLadderPoints();
				case 5:
					return waitForCardsFadeOut();
				case 6:
					return waitForCardsRisk();
				case 7:
					return waitForCardsFadeIn();
				case 8:
					return waitForCardsPoints();
				case 9:
					return paytableFadeOut();
				case 10:
					return waitForPaytableFadeOut();
				case 11:
					return waitForPaytableFadeIn();
				case 12:
					return reelsFadeOut();
				case 13:
					return waitForReelsFadeOut();
				case 14:
					return waitForReelsFadeIn();
				}
				return handleButton();
			}

			private bool handleButton()
			{
				if (fv == "Start")
				{
					fw.buttonStartTime = Time.time;
					fw.startButtonPressed = true;
					// With autoTillWin on, Start outside win mode only switches autoTillWin off
					// and ends the enumerator. No other button or menu handling runs.
					if (fw.autoTillWin && fw.gameMode != "win")
					{
						fw.autoTillWin = false;
						BririvanDebugScript.Log("END AUTOWINLABEL");
						return false;
					}
				}
				// While buttonLock is set, Start, Left and Right do nothing, but menu names in fv
				// still reach handleMenu.
				if (!fw.buttonLock)
				{
					fr = fv;
					if (fr == "Start")
					{
						fw.FXaudio.PlayOneShot(fw.snd_buttonClick, fw.mainVolume);
						if (fw.gameMode == "normal" || fw.gameMode == "freegame" || fw.gameMode == "win")
						{
							if (fw.gameMode == "normal" || fw.gameMode == "freegame")
							{
								fw.lastGameMode = fw.gameMode;
							}
							if (fw.autoTillWin)
							{
								if (fw.gameMode != "win")
								{
									fw.autoTillWin = false;
									BririvanDebugScript.Log("END AUTOWINLABEL");
									return false;
								}
							}
							fw.comboDemo(false);
							fw.attract("off");
							fw.CancelInvoke("autoStartRound");
							fw.autoStart = false;
							fw.autoStartToggled = false;
							fw.CancelInvoke("chooseRisk");
							fw.CancelInvoke("endWinMode");
							if (fw.gameMode != "freegame")
							{
								fw.stopBGM();
							}
							fw.FXaudioWin.Stop();
							if (fw.gameMode != "freegame")
							{
								if (fw.gameMode == "win")
								{
									// In win mode Start cuts the win presentation short. The
									// enumerator waits on the earningsToPoints coroutine and
									// resumes in state 2 (continueAfterEarnings) when it ends.
									fw.winModeCanceled = true;
									return Yield(2, fw.StartCoroutine(fw.earningsToPoints(false)));
								}
								// In normal mode a round starts only once displayPointsDone is
								// set, which finishRiskGame does. This method never clears
								// buttonLock after setting it.
								if (fw.displayPointsDone)
								{
									fw.startRound();
									fw.buttonLock = true;
								}
								fw.winModeCanceled = false;
							}
							else
							{
								// Freegame starts the next round without checking
								// displayPointsDone.
								fw.startRound();
								fw.buttonLock = true;
							}
						}
					}
					else if (fr == "Left")
					{
						BririvanDebugScript.Log("leiter btn");
						fw.FXaudio.PlayOneShot(fw.snd_buttonClick, fw.mainVolume);
						if (fw.gameMode == "normal")
						{
							fw.FXaudio.PlayOneShot(fw.snd_Bet, fw.mainVolume);
							fw.betAmount();
							fw.paytable.updateTable(fw.bet);
							fw.comboDemo(true);
							if (fw.bannerScript.isOnScreen)
							{
								fw.bannerScript.hide();
							}
							fw.SaveGameState();
						}
						else if (fw.gameMode == "win")
						{
							// Risk games can be entered from win mode only while autoStart is off.
							// Pending invokes and win audio are stopped first so they cannot fire
							// during the risk game.
							if (!fw.autoStart)
							{
								fw.CancelInvoke("autoStartRound");
								fw.CancelInvoke("endWinMode");
								fw.CancelInvoke("chooseRisk");
								fw.stopBGM();
								fw.FXaudioWin.Stop();
								fw.attract("off");
								fw.gameMode = "ladder";
								BririvanDebugScript.Log("SWICH TO RISKGAMES  WITH AUTOSTART: " + fw.autoStart);
								// The ladder game gets the current earnings and its prefab is
								// stored in fs. waitForLadderRisk is then called directly rather
								// than yielded, so its first check runs in this same frame.
								fw.PrirorioGameLogic.SendMessage("OnPlayLadderRisk", fw.earnings);
								fs = UnityEngine.Object.Instantiate<GameObject>(fw.LadderRiskPrefab);
								return waitForLadderRisk();
							}
						}
					}
					else if (fr == "Right")
					{
						BririvanDebugScript.Log("karte btn");
						fw.FXaudio.PlayOneShot(fw.snd_buttonClick, fw.mainVolume);
						if (fw.gameMode == "normal")
						{
							fw.betMax();
							fw.paytable.updateTable(fw.bet);
							fw.comboDemo(true);
							if (fw.bannerScript.isOnScreen)
							{
								fw.bannerScript.hide();
							}
							fw.SaveGameState();
						}
						else if (fw.gameMode == "win")
						{
							if (!fw.autoStart)
							{
								fw.CancelInvoke("autoStartRound");
								fw.CancelInvoke("endWinMode");
								fw.CancelInvoke("chooseRisk");
								fw.stopBGM();
								fw.FXaudioWin.Stop();
								fw.attract("off");
								// The card game is not spawned until this fade-out has finished
								// (state 5).
								fw.gameMode = "cards";
								BririvanCrossFadeScript.FadeOut();
								return waitForCardsFadeOut();
							}
						}
					}
				}
				return handleMenu();
			}

			private bool continueAfterEarnings()
			{
				// This runs once earningsToPoints is done. fw.Update is called directly, and the
				// next round is queued 0.5 seconds later: through autoStartRound when autoStart is
				// on, or startRound when only autoTillWin is. Any pending invoke of that name is
				// cancelled first so it cannot run twice.
				fw.gameMode = "normal";
				fw.attract("normal");
				Debug.Log("Start Book up earnings");
				fw.Update();
				if (fw.autoStart)
				{
					Debug.Log("Start AutostartMode");
					fw.CancelInvoke("autoStartRound");
					fw.Invoke("autoStartRound", 0.5f);
				}
				else if (fw.autoTillWin)
				{
					Debug.Log("Start StartMode");
					fw.CancelInvoke("startRound");
					fw.Invoke("startRound", 0.5f);
				}
				fw.startPressedInAutostartMode = true;
				return handleMenu();
			}

			private bool waitForLadderRisk()
			{
				// Stays in state 3 while fs is active. After that fs is destroyed and the credit
				// meter value is counted into the points display, which state 4 waits on.
				if (fs.active)
				{
					return YieldDefault(3);
				}
				UnityEngine.Object.Destroy(fs);
				BririvanDebugScript.Log("LadderRiskWinning ", welrara.Slotgame.creditMeter.Credits);
				fw.StartCoroutine(fw.displayPointsRiskGames(welrara.Slotgame.creditMeter.Credits));
				return waitForLadderPoints();
			}

			private bool waitForLadderPoints()
			{
				if (fw.pointsDisplayNew.IsAnimatingFlag)
				{
					return YieldDefault(4);
				}
				return finishRiskGame();
			}

			private bool waitForCardsFadeOut()
			{
				// Card sequence: wait for the fade-out (5), spawn ft and wait while it is active
				// (6), destroy it and wait for the fade-in (7), then wait for the points animation
				// (8).
				if (BririvanCrossFadeScript.IsFadingFlag)
				{
					return YieldDefault(5);
				}
				fw.PrirorioGameLogic.SendMessage("OnPlayBlackRedRisk", fw.earnings);
				ft = UnityEngine.Object.Instantiate<GameObject>(fw.BlackRedRiskPrefab);
				return waitForCardsRisk();
			}

			private bool waitForCardsRisk()
			{
				if (ft.active)
				{
					return YieldDefault(6);
				}
				UnityEngine.Object.Destroy(ft);
				ft = null;
				BririvanCrossFadeScript.FadeIn();
				return waitForCardsFadeIn();
			}

			private bool waitForCardsFadeIn()
			{
				if (BririvanCrossFadeScript.IsFadingFlag)
				{
					return YieldDefault(7);
				}
				fw.StartCoroutine(fw.displayPointsRiskGames(welrara.Slotgame.creditMeter.Credits));
				return waitForCardsPoints();
			}

			private bool waitForCardsPoints()
			{
				if (fw.pointsDisplayNew.IsAnimatingFlag)
				{
					return YieldDefault(8);
				}
				return finishRiskGame();
			}

			private bool finishRiskGame()
			{
				// Shared end of both risk games. displayPointsDone lets a later Start in normal
				// mode begin a round, and unlike continueAfterEarnings no pending invoke is
				// cancelled before queuing.
				fw.displayPointsDone = true;
				fw.gameMode = "normal";
				fw.attract("normal");
				if (fw.autoStart)
				{
					fw.Invoke("autoStartRound", 0.5f);
				}
				else if (fw.autoTillWin)
				{
					fw.Invoke("startRound", 0.5f);
				}
				return handleMenu();
			}

			private bool handleMenu()
			{
				fu = fv;
				if (fu == "DropDownMenu")
				{
					fw.comboDemo(false);
					welrara.BririvanDandBScript.ToggleDropDownMenu();
				}
				else if (fu == "Paytable")
				{
					// The paytable opens only from normal, freegame or win. The mode is saved in
					// lastGameMode, the menu is disabled, and after 0.25 seconds state 9 starts
					// the fade.
					if (fw.gameMode == "normal" || fw.gameMode == "freegame" || fw.gameMode == "win")
					{
						fw.lastGameMode = fw.gameMode;
						fw.gameMode = "paytable";
						welrara.BririvanDandBScript.EnableDropDownMenu(false);
						return Yield(9, new WaitForSeconds(0.25f));
					}
				}
				else if (fu == "Reels")
				{
					// Reels goes back from the paytable only when lastGameMode holds one of the
					// three playable modes.
					if (fw.lastGameMode == "normal" || fw.lastGameMode == "freegame" || fw.lastGameMode == "win")
					{
						welrara.BririvanDandBScript.EnableDropDownMenu(false);
						return Yield(12, new WaitForSeconds(0.25f));
					}
				}
				return finish();
			}

			private bool paytableFadeOut()
			{
				BririvanCrossFadeScript.FadeOut();
				return waitForPaytableFadeOut();
			}

			private bool waitForPaytableFadeOut()
			{
				if (BririvanCrossFadeScript.IsFadingFlag)
				{
					return YieldDefault(10);
				}
				// The camera mask is saved and reduced to the Default layer while the paytable
				// shows. waitForReelsFadeOut restores this saved value, so Reels depends on
				// Paytable having run first.
				fw.mMemCullingMask = Camera.main.cullingMask;
				Camera.main.cullingMask = BririvanLayerManagerScript.GetLayerValue("Default");
				fw.paytable.show();
				BririvanCrossFadeScript.FadeIn();
				return waitForPaytableFadeIn();
			}

			private bool waitForPaytableFadeIn()
			{
				if (BririvanCrossFadeScript.IsFadingFlag)
				{
					return YieldDefault(11);
				}
				welrara.BririvanDandBScript.EnableDropDownMenu(true);
				return finish();
			}

			private bool reelsFadeOut()
			{
				BririvanCrossFadeScript.FadeOut();
				return waitForReelsFadeOut();
			}

			private bool waitForReelsFadeOut()
			{
				if (BririvanCrossFadeScript.IsFadingFlag)
				{
					return YieldDefault(13);
				}
				Camera.main.cullingMask = fw.mMemCullingMask;
				fw.paytable.hide();
				BririvanCrossFadeScript.FadeIn();
				return waitForReelsFadeIn();
			}

			private bool waitForReelsFadeIn()
			{
				if (BririvanCrossFadeScript.IsFadingFlag)
				{
					return YieldDefault(14);
				}
				welrara.BririvanDandBScript.EnableDropDownMenu(true);
				// Unpauses time and restores the saved mode. A saved win returns to win and resets
				// lastGameMode to normal; otherwise lastGameMode takes the restored mode, e.g.
				// freegame stays freegame.
				Time.timeScale = 1f;
				fw.paused = false;
				fw.showMain();
				if (fw.lastGameMode == "normal")
				{
					fw.gameMode = "normal";
				}
				if (fw.lastGameMode == "freegame")
				{
					fw.gameMode = "freegame";
				}
				if (fw.lastGameMode == "win")
				{
					fw.gameMode = "win";
					fw.lastGameMode = "normal";
				}
				else
				{
					fw.lastGameMode = fw.gameMode;
				}
				return finish();
			}

			private bool finish()
			{
				// State 1 makes every later MoveNext return false at once, and returning false
				// ends this call too.
				YieldDefault(1);
				return false;
			}
		}
	}
}
