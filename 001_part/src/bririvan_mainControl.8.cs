/*
 * Runs the work that follows a spin as resumable coroutine state machines that all share one
 * bririvan_mainControl. The largest, t, waits for twisting symbols to settle and scores ten fixed
 * paylines. It shows each winning line in turn, blasts the winning symbols and slides the reels,
 * then ends after setting comboFound. When no line won, it instead settles the round: win mode,
 * free-game award or end, automatic restart and reset. Each MoveNext resumes at the integer _state
 * left by its last Yield, so any value that must survive a wait is kept in a field, not a local.
 * The smaller enumerators credit points and wait for the display animation, leave win mode, and
 * restart automatic play, mostly through controller fields and Invoke or CancelInvoke by method
 * name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class bririvan_mainControl : MonoBehaviour
{
    internal sealed partial class s : GenericGenerator<YieldInstruction>
    {
        /// <summary>
        /// Controller passed on to every enumerator this generator creates.
        /// </summary>
        internal bririvan_mainControl owner;

        public s(bririvan_mainControl self_)
        {
            owner = self_;
        }

        /// <summary>
        /// Each enumeration starts a fresh state machine, so the loop indices and counters below
        /// begin at zero for every run.
        /// </summary>
        public override IEnumerator<YieldInstruction> GetEnumerator() => new bririvan_mainControl.s.t(owner);

        internal sealed partial class t : GenericGeneratorEnumerator<YieldInstruction>, IEnumerator
        {
            /// <summary>
            /// dx is the time the twist wait began. en, eo and ep hold points-display durations
            /// that are turned into delays before the banner, at the end of free games and before
            /// an automatic restart.
            /// </summary>
            internal float dx, en, eo, ep;

            /// <summary>
            /// dy counts paylines with no win, so 10 means a losing pass. ea is the last line
            /// payout and eb the payline being shown. The rest are loop indices and cached lengths,
            /// kept as fields so a loop can be resumed after a yield.
            /// </summary>
            internal int dy, ea, eb, el, em, eq, es, et, ev, ew, ey, ez, fb;

            /// <summary>
            /// Current items of the patternNum enumerations for reels 3 and 4, compared against the
            /// 1-based line number.
            /// </summary>
            internal object ed, eg, ej;

            /// <summary>
            /// Enumerators over a symbol's patternNum, one for each reel loop in ShowWinningLines.
            /// </summary>
            internal IEnumerator ee, eh, ek;

            /// <summary>
            /// Alias of fc.patternChecker, used while counting lines that scored zero.
            /// </summary>
            internal int[] er;

            /// <summary>
            /// Aliases of symbolList3 and symbolList4 used by the reel-3 and reel-4 animation
            /// loops.
            /// </summary>
            internal GameObject[] eu, ex, fa;

            internal bririvan_mainControl fc;

            /// <summary>
            /// The enumerator keeps its own reference to the controller in fc and reads and writes
            /// its state directly.
            /// </summary>
            public t(bririvan_mainControl self_)
            {
                fc = self_;
            }

            /// <summary>
            /// Dispatches on the state stored by the last Yield. State 0 is the first call, 1 is
            /// finished, 2 retries the twist wait, 3 to 5 follow a line animation, 6 and 7 follow
            /// the blast and count delays, 8 follows the free-game award, 9 to 13 follow the
            /// closing waits.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    // Set by EndRoutine, so any further MoveNext reports the sequence as finished.
                    case 1:
                        return false;
                    case 2:
                        // dx is only set on the first entry, so the three seconds are measured
                        // from the start of the wait, not from the last frame. For example, with
                        // dx = 10.0 the counter is forced to zero on the first frame after time
                        // 13.0, and the next check then passes.
                        if (Time.time > dx + 3f)
                        {
                            fc.twistingSymbols = 0;
                            Debug.Log(">>>>>>>>>>>>>>>>>>>>>Wait 3 Secs and symbols still twisting -> reset counter");
                        }
                        return WaitForTwistingSymbols();
                    // Resumed after WaitForSymbolAnims for a 3-, 4- or 5-symbol line. eb is
                    // advanced here because the scanning loop only advances it past lines that did
                    // not win.
                    case 3:
                    case 4:
                    case 5:
                        fc.lineDisplayCon.hideAll();
                        fc.ivyAnimRunning = false;
                        eb++;
                        return ShowWinningLines();
                    // After the 1.2 s blast delay.
                    case 6:
                        return CountTwistSymbols();
                    // After the 0.3 s delay that follows counting the twist symbols.
                    case 7:
                        return TwistAndSlideSymbols();
                    // After the free-game award wait. Earnings are shown, copied to
                    // tmpEarningsBeforeBannerEnd for the end-of-free-games check, then cleared so
                    // they are not shown again.
                    case 8:
                        fc.StartCoroutine(fc.displayPoints(fc.earnings));
                        fc.tmpEarningsBeforeBannerEnd = fc.earnings;
                        fc.earnings = 0;
                        return CheckFreegamesEnd();
                    // Last free game with earnings: show them, then wait their display time eo
                    // before the end banner.
                    case 9:
                        fc.StartCoroutine(fc.displayPoints(fc.earnings));
                        return Yield(10, new WaitForSeconds(eo));
                    case 10:
                        return EndFreegames();
                    // Automatic play in win or freegame mode with earnings: the wait has elapsed,
                    // so the points are shown before the reset.
                    case 11:
                    case 12:
                        fc.StartCoroutine(fc.displayPoints(fc.earnings));
                        return ResetRound();
                    // Manual free-game win: earningsToPoints has finished, so the build-up sound
                    // is stopped before the reset.
                    case 13:
                        fc.FXaudioBuildUp.Stop();
                        return ResetRound();
                    default:
                        // First entry: remember when the twist wait began for the three-second
                        // limit in state 2.
                        dx = Time.time;
                        return WaitForTwistingSymbols();
                }
            }

            /// <summary>
            /// Polls once per frame until no symbol is twisting, then scores every payline and
            /// starts the winning-line display.
            /// </summary>
            private bool WaitForTwistingSymbols()
            {
                if (fc.twistingSymbols > 0)
                {
                    Debug.Log(">>>>>>>>>>>>>>>>>>>>>CheckWinPattern and symbols still twisting");
                    // Yields null and resumes in state 2 on the next frame.
                    return YieldDefault(2);
                }
                // Each call passes a 1-based line number and one row index (0 to 2) for each of
                // the five reels. The result stored per line is read below as 0 for no win or 3, 4
                // or 5 for the number of matching symbols.
                fc.patternChecker[0] = fc.checkPatterns(1, 1, 1, 1, 1, 1);
                fc.patternChecker[1] = fc.checkPatterns(2, 2, 2, 2, 2, 2);
                fc.patternChecker[2] = fc.checkPatterns(3, 0, 0, 0, 0, 0);
                fc.patternChecker[3] = fc.checkPatterns(4, 2, 1, 0, 1, 2);
                fc.patternChecker[4] = fc.checkPatterns(5, 0, 1, 2, 1, 0);
                fc.patternChecker[5] = fc.checkPatterns(6, 2, 2, 1, 0, 0);
                fc.patternChecker[6] = fc.checkPatterns(7, 0, 0, 1, 2, 2);
                fc.patternChecker[7] = fc.checkPatterns(8, 1, 2, 2, 2, 1);
                fc.patternChecker[8] = fc.checkPatterns(9, 1, 0, 0, 0, 1);
                fc.patternChecker[9] = fc.checkPatterns(10, 2, 1, 1, 1, 2);
                dy = 0;
                eq = 0;
                er = fc.patternChecker;
                es = er.Length;
                // Counts losing lines. dy stays 10 only if all ten lines scored 0, and later steps
                // branch on dy != 10 to tell a winning pass from a losing one.
                while (eq < es)
                {
                    if (er[eq] == 0)
                    {
                        dy++;
                    }
                    eq++;
                }
                // A winning pass adds one to slideCounter, which counts winning passes until
                // ResetRound clears it. It drives the skeleton animation, the build-up sound from
                // the third pass and the free-game award from the fourth.
                if (dy != 10)
                {
                    fc.slideCounter++;
                    BririvanDebugScript.Log(RuntimeServices.op_Addition("slides: ", fc.slideCounter));
                    fc.animateSkeleton(fc.slideCounter);
                    fc.lineDisplayCon.soundCounter = 0;
                    // In free games the background music is faded once per cascade; BGMstopped
                    // stops a repeat fade on later passes.
                    if (fc.gameMode == "freegame" && !fc.BGMstopped)
                    {
                        fc.fadeBGM(0);
                        fc.BGMstopped = true;
                    }
                    if (fc.slideCounter >= 3)
                    {
                        fc.playBuildUpFX();
                    }
                }
                ea = 0;
                eb = 0;
                return ShowWinningLines();
            }

            /// <summary>
            /// Shows the winning lines one at a time. For the first line from eb with a 3, 4 or 5
            /// result it draws the combo, pays out and starts the symbol animations, then suspends
            /// until WaitForSymbolAnims ends; MoveNext then advances eb and calls back here. Once
            /// all ten lines are done it moves on to the blast.
            /// </summary>
            private bool ShowWinningLines()
            {
                while (eb < 10)
                {
                    if (fc.patternChecker[eb] == 3)
                    {
                        fc.lineDisplayCon.displayCombo(eb + 1, 3);
                        // The payout symbol is read from reel 0 at the row allPatterns gives for
                        // this line. The line's result serves as the combo length, together with
                        // the current bet.
                        ea = fc.winCalculator((fc.symbolList0[fc.allPatterns[eb][0]].GetComponent("bririvan_spriteScript") as bririvan_spriteScript).getNR(), fc.patternChecker[eb], fc.bet);
                        fc.displayEarnings(ea);
                        // Reels 0 to 2 are animated by the controller. The loops below add reel 3
                        // for four-symbol lines, and reels 3 and 4 for five-symbol lines.
                        fc.getAnimationsInReels012(eb);
                        return Yield(3, fc.StartCoroutine(fc.WaitForSymbolAnims()));
                    }
                    if (fc.patternChecker[eb] == 4)
                    {
                        fc.lineDisplayCon.displayCombo(eb + 1, 4);
                        ea = fc.winCalculator((fc.symbolList0[fc.allPatterns[eb][0]].GetComponent("bririvan_spriteScript") as bririvan_spriteScript).getNR(), fc.patternChecker[eb], fc.bet);
                        fc.displayEarnings(ea);
                        fc.getAnimationsInReels012(eb);
                        et = 0;
                        eu = fc.symbolList3;
                        ev = eu.Length;
                        while (et < ev)
                        {
                            // A reel-3 symbol animates only if it is flagged to animate and its
                            // patternNum list holds this line's 1-based number, so symbols on
                            // other winning lines stay still.
                            if ((eu[et].GetComponent("bririvan_spriteScript") as bririvan_spriteScript).willAnimate)
                            {
                                ee = UnityRuntimeServices.GetEnumerator((eu[et].GetComponent("bririvan_spriteScript") as bririvan_spriteScript).patternNum);
                                while (ee.MoveNext())
                                {
                                    ed = ee.Current;
                                    if (RuntimeServices.EqualityOperator(ed, eb + 1))
                                    {
                                        (eu[et].GetComponent("bririvan_spriteScript") as bririvan_spriteScript).animate();
                                    }
                                }
                            }
                            et++;
                        }
                        // Resumes in state 4 after the animation coroutine ends.
                        return Yield(4, fc.StartCoroutine(fc.WaitForSymbolAnims()));
                    }
                    if (fc.patternChecker[eb] == 5)
                    {
                        fc.lineDisplayCon.displayCombo(eb + 1, 5);
                        ea = fc.winCalculator((fc.symbolList0[fc.allPatterns[eb][0]].GetComponent("bririvan_spriteScript") as bririvan_spriteScript).getNR(), fc.patternChecker[eb], fc.bet);
                        fc.displayEarnings(ea);
                        fc.getAnimationsInReels012(eb);
                        ew = 0;
                        ex = fc.symbolList3;
                        ey = ex.Length;
                        while (ew < ey)
                        {
                            if ((ex[ew].GetComponent("bririvan_spriteScript") as bririvan_spriteScript).willAnimate)
                            {
                                // Same filter as reel 3: animate only symbols whose patternNum
                                // holds this line's number.
                                eh = UnityRuntimeServices.GetEnumerator((ex[ew].GetComponent("bririvan_spriteScript") as bririvan_spriteScript).patternNum);
                                while (eh.MoveNext())
                                {
                                    eg = eh.Current;
                                    if (RuntimeServices.EqualityOperator(eg, eb + 1))
                                    {
                                        (ex[ew].GetComponent("bririvan_spriteScript") as bririvan_spriteScript).animate();
                                    }
                                }
                            }
                            ew++;
                        }
                        ez = 0;
                        fa = fc.symbolList4;
                        fb = fa.Length;
                        while (ez < fb)
                        {
                            if ((fa[ez].GetComponent("bririvan_spriteScript") as bririvan_spriteScript).willAnimate)
                            {
                                // Reel 4 takes part only in five-symbol lines.
                                ek = UnityRuntimeServices.GetEnumerator((fa[ez].GetComponent("bririvan_spriteScript") as bririvan_spriteScript).patternNum);
                                while (ek.MoveNext())
                                {
                                    ej = ek.Current;
                                    if (RuntimeServices.EqualityOperator(ej, eb + 1))
                                    {
                                        (fa[ez].GetComponent("bririvan_spriteScript") as bririvan_spriteScript).animate();
                                    }
                                }
                            }
                            ez++;
                        }
                        // Resumes in state 5 after the animation coroutine ends.
                        return Yield(5, fc.StartCoroutine(fc.WaitForSymbolAnims()));
                    }
                    eb++;
                }
                // Reached only after eb passes 9, so every winning line has been shown.
                return BlastComboSymbols();
            }

            /// <summary>
            /// Sends "blast" to every symbol flagged 1 in its wheel's combo-position array,
            /// position by position across the five wheels.
            /// </summary>
            private bool BlastComboSymbols()
            {
                el = 0;
                while (el < UnityScript.Lang.Extensions.get_length(fc.ComboSymbolsPosWheel1))
                {
                    if (fc.ComboSymbolsPosWheel0[el] == 1)
                    {
                        fc.symbolList0[el].GetComponent("bririvan_spriteScript").SendMessage("blast");
                        // The blast sound is played only on the first reel-0 blast of this call;
                        // the lock is cleared once the loop ends so the next pass can play it
                        // again.
                        if (!fc.blastFXlock)
                        {
                            fc.FXaudio.PlayOneShot(fc.snd_blast, fc.mainVolume);
                            fc.blastFXlock = true;
                        }
                    }
                    if (fc.ComboSymbolsPosWheel1[el] == 1)
                    {
                        fc.symbolList1[el].GetComponent("bririvan_spriteScript").SendMessage("blast");
                    }
                    if (fc.ComboSymbolsPosWheel2[el] == 1)
                    {
                        fc.symbolList2[el].GetComponent("bririvan_spriteScript").SendMessage("blast");
                    }
                    if (fc.ComboSymbolsPosWheel3[el] == 1)
                    {
                        fc.symbolList3[el].GetComponent("bririvan_spriteScript").SendMessage("blast");
                    }
                    if (fc.ComboSymbolsPosWheel4[el] == 1)
                    {
                        fc.symbolList4[el].GetComponent("bririvan_spriteScript").SendMessage("blast");
                    }
                    el++;
                }
                fc.blastFXlock = false;
                fc.ghostFXlock = false;
                // A winning pass pauses 1.2 s so the blasts can play; a losing pass goes straight
                // on.
                if (dy != 10)
                {
                    return Yield(6, new WaitForSeconds(1.2f));
                }
                return CountTwistSymbols();
            }

            /// <summary>
            /// Counts, per wheel, how many of the three visible positions were blasted. These
            /// totals tell twistAndSlideAllSymbolinAllWheels how far each wheel's symbols must
            /// move.
            /// </summary>
            private bool CountTwistSymbols()
            {
                em = 0;
                // Only positions 0 to 2 are counted, the rows the paylines use.
                while (em < 3)
                {
                    if (fc.ComboSymbolsPosWheel0[em] == 1)
                    {
                        fc.amountTwistSymbolsWheel0++;
                    }
                    if (fc.ComboSymbolsPosWheel1[em] == 1)
                    {
                        fc.amountTwistSymbolsWheel1++;
                    }
                    if (fc.ComboSymbolsPosWheel2[em] == 1)
                    {
                        fc.amountTwistSymbolsWheel2++;
                    }
                    if (fc.ComboSymbolsPosWheel3[em] == 1)
                    {
                        fc.amountTwistSymbolsWheel3++;
                    }
                    if (fc.ComboSymbolsPosWheel4[em] == 1)
                    {
                        fc.amountTwistSymbolsWheel4++;
                    }
                    em++;
                }
                // A winning pass waits 0.3 s before the slide; a losing pass goes straight on.
                if (dy != 10)
                {
                    return Yield(7, new WaitForSeconds(0.3f));
                }
                return TwistAndSlideSymbols();
            }

            /// <summary>
            /// Moves each wheel's five symbols by its twist count and combo flags, then clears the
            /// counts and pattern numbers. A winning pass ends here. A losing pass settles the
            /// round: win handling, free-game award and the choice of the next step.
            /// </summary>
            private bool TwistAndSlideSymbols()
            {
                // Each call gets the wheel index, its twist count, the three combo flags of the
                // visible rows and the transforms of all five symbols on that wheel.
                fc.twistAndSlideAllSymbolinAllWheels(0, fc.amountTwistSymbolsWheel0, fc.ComboSymbolsPosWheel0[0], fc.ComboSymbolsPosWheel0[1], fc.ComboSymbolsPosWheel0[2], fc.symbolList0[0].transform, fc.symbolList0[1].transform, fc.symbolList0[2].transform, fc.symbolList0[3].transform, fc.symbolList0[4].transform);
                fc.twistAndSlideAllSymbolinAllWheels(1, fc.amountTwistSymbolsWheel1, fc.ComboSymbolsPosWheel1[0], fc.ComboSymbolsPosWheel1[1], fc.ComboSymbolsPosWheel1[2], fc.symbolList1[0].transform, fc.symbolList1[1].transform, fc.symbolList1[2].transform, fc.symbolList1[3].transform, fc.symbolList1[4].transform);
                fc.twistAndSlideAllSymbolinAllWheels(2, fc.amountTwistSymbolsWheel2, fc.ComboSymbolsPosWheel2[0], fc.ComboSymbolsPosWheel2[1], fc.ComboSymbolsPosWheel2[2], fc.symbolList2[0].transform, fc.symbolList2[1].transform, fc.symbolList2[2].transform, fc.symbolList2[3].transform, fc.symbolList2[4].transform);
                fc.twistAndSlideAllSymbolinAllWheels(3, fc.amountTwistSymbolsWheel3, fc.ComboSymbolsPosWheel3[0], fc.ComboSymbolsPosWheel3[1], fc.ComboSymbolsPosWheel3[2], fc.symbolList3[0].transform, fc.symbolList3[1].transform, fc.symbolList3[2].transform, fc.symbolList3[3].transform, fc.symbolList3[4].transform);
                fc.twistAndSlideAllSymbolinAllWheels(4, fc.amountTwistSymbolsWheel4, fc.ComboSymbolsPosWheel4[0], fc.ComboSymbolsPosWheel4[1], fc.ComboSymbolsPosWheel4[2], fc.symbolList4[0].transform, fc.symbolList4[1].transform, fc.symbolList4[2].transform, fc.symbolList4[3].transform, fc.symbolList4[4].transform);
                fc.resetPosFirstThreeWheels();
                // Counts are cleared after the slide because CountTwistSymbols adds to them and
                // does not reset them.
                fc.amountTwistSymbolsWheel0 = 0;
                fc.amountTwistSymbolsWheel1 = 0;
                fc.amountTwistSymbolsWheel2 = 0;
                fc.amountTwistSymbolsWheel3 = 0;
                fc.amountTwistSymbolsWheel4 = 0;
                fc.resetSymbolPatternNums();
                // Winning pass: the flags record that a combo happened in this cascade and the
                // routine stops with slideCounter kept, so a later pass can still add to it.
                if (dy != 10)
                {
                    fc.comboFound = true;
                    fc.comboFoundFreegame = true;
                    return EndRoutine();
                }
                // From here on dy is 10: the layout after the last slide has no win, so the round
                // is over.
                fc.SaveGameState();
                fc.FXaudioBuildUp.Stop();
                fc.startRoundPossible = true;
                // comboFound here comes from an earlier winning pass of this cascade, as this
                // losing pass does not set it.
                if (fc.comboFound)
                {
                    BririvanDebugScript.Log("COMBOFOUND BEGIN FREEGAMES");
                    // The auto-start setting is remembered so the path that restarts play can
                    // resume chooseRisk and endWinMode once auto play is switched off.
                    fc.lastAutostardModeOn = fc.autoStart;
                    // While the paytable is open, the mode to return to is kept instead of being
                    // replaced by "paytable".
                    if (fc.gameMode != "paytable")
                    {
                        fc.lastGameMode = fc.gameMode;
                    }
                    else if (fc.lastGameMode == "normal")
                    {
                        // a win behind the paytable (opened during the spin): Reels goes to the win mode
                        fc.lastGameMode = "win";
                    }
                    // Only normal play moves into win mode; freegame and other modes keep their
                    // mode.
                    if (fc.gameMode == "normal")
                    {
                        fc.gameMode = "win";
                    }
                    fc.playWinSound();
                }
                else
                {
                    BririvanDebugScript.Log("NO COMBOFOUND BEGIN FREEGAMES");
                    fc.nextRoundWaitTime = 0.4f;
                    // In auto-till-win mode with no award, the next round starts after 0.2 s,
                    // except on the last free game, where the end banner must come first.
                    if (fc.autoTillWin && fc.slideCounter < 4)
                    {
                        if (fc.freegames != 0 && fc.freegamesPlayed != 0 && fc.freegames <= fc.freegamesPlayed)
                        {
                            BririvanDebugScript.Log("nicht am ende von freegames invoken");
                        }
                        else
                        {
                            fc.Invoke("startRound", 0.2f);
                        }
                    }
                }
                // Fewer than four winning passes award no free games.
                if (fc.slideCounter < 4)
                {
                    return CheckFreegamesEnd();
                }
                // Four or more passes: buttons lock and the banner is delayed by the earnings
                // display time, so it appears after the count-up ends.
                fc.buttonLock = true;
                en = fc.getDisplayPointsTime(fc.earnings);
                // freegames above zero means a free-game session is already running, so an "add"
                // banner is shown and the music stops.
                if (fc.freegames > 0)
                {
                    fc.freeGameDisplayAmount = fc.slideCounter;
                    fc.Invoke("showBannerAdd", fc.nextRoundWaitTime + en);
                    fc.fadeBGM(0);
                    fc.Invoke("stopBGM", 0.2f);
                }
                else
                {
                    // A new session records credits plus pending earnings as its starting point,
                    // so EndFreegames can later work out what the session earned.
                    fc.mFreegameBeginCredits = welrara.Slotgame.creditMeter.Credits + fc.earnings;
                    fc.freeGameDisplayAmount = fc.slideCounter;
                    fc.Invoke("showBannerStart", fc.nextRoundWaitTime + en);
                }
                // Award: 4 passes give 10 games, 5 give 20, 8 give 50, and 9 or more are capped at
                // 50.
                if (fc.slideCounter <= 8)
                {
                    fc.freegames += (fc.slideCounter - 3) * 10;
                }
                else
                {
                    fc.freegames += 50;
                }
                fc.comboFoundFreegame = false;
                // A pending endWinMode is cancelled so it does not end the banner.
                fc.CancelInvoke("endWinMode");
                fc.gameMode = "banner";
                fc.attract("winFreegames");
                fc.displayFreeGames();
                // Resumes in state 8 after nextRoundWaitTime.
                return Yield(8, new WaitForSeconds(fc.nextRoundWaitTime));
            }

            /// <summary>
            /// Detects the last free game. It is over when games were awarded, at least one was
            /// played and none remain. Otherwise play continues normally.
            /// </summary>
            private bool CheckFreegamesEnd()
            {
                // Zero in either counter means no free-game session, so this is not treated as an
                // ending.
                if (fc.freegames == 0 || fc.freegamesPlayed == 0 || fc.freegames > fc.freegamesPlayed)
                {
                    return ContinueAfterRound();
                }
                fc.gameMode = "banner";
                fc.comboFoundFreegame = false;
                fc.buttonLock = true;
                fc.fadeBGM(0);
                BririvanDebugScript.Log(RuntimeServices.op_Addition("tmpEarningsBeforeBannerEnd: ", fc.tmpEarningsBeforeBannerEnd));
                // Without stored earnings, the end banner is shown at once with no wait.
                if (fc.tmpEarningsBeforeBannerEnd <= 0)
                {
                    return EndFreegames();
                }
                // eo is the display time of the current earnings, used as the second wait in state
                // 9.
                eo = fc.getDisplayPointsTime(fc.earnings);
                return Yield(9, new WaitForSeconds(fc.nextRoundWaitTime));
            }

            /// <summary>
            /// Shows the end banner and clears every free-game counter, then resets the round.
            /// </summary>
            private bool EndFreegames()
            {
                // Credits now minus the credits recorded when the session started.
                fc.freeGamePoints = (int)(welrara.Slotgame.creditMeter.Credits - fc.mFreegameBeginCredits);
                fc.StartCoroutine(fc.bannerScript.show("end", 0));
                fc.startBtmSkeleton();
                fc.freegames = 0;
                fc.freegamesPlayed = 0;
                fc.freeGamePoints = 0;
                fc.tmpEarningsBeforeBannerEnd = 0;
                return ResetRound();
            }

            /// <summary>
            /// Picks the next step for automatic play: schedule the next round with a delay that
            /// fits the earnings display, or go to EndManualRound when auto start is off.
            /// </summary>
            private bool ContinueAfterRound()
            {
                if (!fc.autoStart)
                {
                    return EndManualRound();
                }
                ep = 0;
                // In win mode a restart is scheduled only once winSoundPlaying is false. While it
                // is true, nothing is scheduled here.
                if (fc.gameMode == "win")
                {
                    if (!fc.winSoundPlaying)
                    {
                        if (fc.comboFound && !fc.autoTillWin)
                        {
                            fc.attract("auto");
                            BririvanDebugScript.Log("attract AUTO FUCK UP");
                        }
                        ep = fc.getDisplayPointsTime(fc.earnings);
                        BririvanDebugScript.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("win auto waitTime: ", fc.nextRoundWaitTime), " displayTime "), ep));
                        // The delay covers the wait, the count-up and an extra 0.5 s; for example
                        // 0.4 + 1.0 + 0.5 starts the next round 1.9 s later.
                        fc.Invoke("autoStartRound", fc.nextRoundWaitTime + ep + 0.5f);
                        BririvanDebugScript.Log(RuntimeServices.op_Addition("auto retrigger, earnings: ", fc.earnings));
                        if (fc.earnings > 0)
                        {
                            return Yield(11, new WaitForSeconds(fc.nextRoundWaitTime));
                        }
                    }
                }
                else if (fc.gameMode == "banner")
                {
                    fc.CancelInvoke("autoStartRound");
                }
                else if (fc.gameMode == "freegame")
                {
                    ep = fc.getDisplayPointsTime(fc.earnings);
                    BririvanDebugScript.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("else auto waitTime: ", fc.nextRoundWaitTime), " displayTime "), ep));
                    // After a free-game win the restart waits for the earnings display; with no
                    // win it follows after 0.2 s.
                    if (fc.comboFound)
                    {
                        fc.Invoke("autoStartRound", fc.nextRoundWaitTime + ep);
                    }
                    else
                    {
                        fc.Invoke("autoStartRound", 0.2f);
                    }
                    if (fc.earnings > 0)
                    {
                        return Yield(12, new WaitForSeconds(fc.nextRoundWaitTime));
                    }
                }
                else
                {
                    fc.Invoke("autoStartRound", 0.2f);
                }
                // Zero earnings and the other branches reset at once without showing points.
                return ResetRound();
            }

            /// <summary>
            /// Ends a round without auto start: unlocks or keeps buttons locked, moves free-game
            /// wins to points, or schedules the risk choice and the end of win mode.
            /// </summary>
            private bool EndManualRound()
            {
                // With no win the attract screen matches the mode, and buttons stay locked only
                // while auto-till-win runs.
                if (!fc.comboFound)
                {
                    fc.displayPointsDone = true;
                    if (fc.gameMode == "freegame")
                    {
                        fc.attract("freegame");
                        fc.buttonLock = fc.autoTillWin;
                    }
                    else
                    {
                        fc.attract("normal");
                        fc.buttonLock = fc.autoTillWin;
                    }
                    return ResetRound();
                }
                // A free-game win is turned into points now, and the routine resumes in state 13
                // when that coroutine ends.
                if (fc.gameMode == "freegame")
                {
                    fc.attract("freegame");
                    fc.winModeCanceled = true;
                    fc.buttonLock = true;
                    return Yield(13, fc.StartCoroutine(fc.earningsToPoints(false)));
                }
                // Four or more passes, or the banner mode, skip the risk choice, since the
                // free-game banner takes over.
                if (fc.slideCounter < 4 && fc.gameMode != "banner")
                {
                    BririvanDebugScript.Log(RuntimeServices.op_Addition("sld ", fc.slideCounter));
                    fc.Invoke("chooseRisk", fc.nextRoundWaitTime);
                    // Win mode ends by itself after 25 seconds if the player does not act.
                    fc.Invoke("endWinMode", 25f);
                }
                fc.FXaudioBuildUp.Stop();
                return ResetRound();
            }

            /// <summary>
            /// Clears the per-round cascade state: ghosts and blasts, the winning-pass counter and
            /// the combo flag. The next spin then starts its count at zero.
            /// </summary>
            private bool ResetRound()
            {
                fc.resetGhostsAndBlasts();
                fc.slideCounter = 0;
                fc.comboFound = false;
                return EndRoutine();
            }

            /// <summary>
            /// YieldDefault sets state 1 so a later MoveNext answers false; returning false here
            /// ends this call as well.
            /// </summary>
            private bool EndRoutine()
            {
                YieldDefault(1);
                return false;
            }
        }
    }

    [Serializable]
    internal sealed class u : GenericGenerator<Coroutine>
    {
        /// <summary>
        /// Controller handed to the enumerator created below.
        /// </summary>
        internal bririvan_mainControl owner;

        public u(bririvan_mainControl self_)
        {
            owner = self_;
        }

        public override IEnumerator<Coroutine> GetEnumerator() => new bririvan_mainControl.u.v(owner);

        [Serializable]
        internal sealed class v : GenericGeneratorEnumerator<Coroutine>, IEnumerator
        {
            internal bririvan_mainControl owner;

            public v(bririvan_mainControl self_)
            {
                owner = self_;
            }

            /// <summary>
            /// Leaves win mode. First it switches to normal mode and waits for the earnings display
            /// coroutine. Then it stops the music and restarts automatic play if it is enabled.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        // On resume the earnings display has finished; the music stops a second
                        // later.
                        owner.Invoke("stopBGM", 1f);
                        owner.chooseRiskTimeDone = true;
                        // Update is called directly so the controller handles chooseRiskTimeDone
                        // in this frame and not the next.
                        owner.Update();
                        // Any pending restart is cancelled before a new one is scheduled, so the
                        // round is not started twice. autoStart takes priority over autoTillWin.
                        if (owner.autoStart)
                        {
                            owner.CancelInvoke("autoStartRound");
                            owner.Invoke("autoStartRound", 0.5f);
                        }
                        else if (owner.autoTillWin)
                        {
                            owner.CancelInvoke("startRound");
                            owner.Invoke("startRound", 0.5f);
                        }
                        YieldDefault(1);
                        return false;
                    default:
                        BririvanDebugScript.Log("endWinMode");
                        owner.fadeBGM(0);
                        owner.attract("normal");
                        owner.gameMode = "normal";
                        return Yield(2, owner.StartCoroutine(owner.displayPoints(owner.earnings)));
                }
            }
        }
    }

    [Serializable]
    internal sealed class aa : GenericGenerator<object>
    {
        /// <summary>
        /// Points to credit; kept here and copied into every new enumerator.
        /// </summary>
        internal int amount;

        internal bririvan_mainControl owner;

        public aa(int inp, bririvan_mainControl self_)
        {
            amount = inp;
            owner = self_;
        }

        public override IEnumerator<object> GetEnumerator() => new bririvan_mainControl.aa.ab(amount, owner);

        [Serializable]
        internal sealed class ab : GenericGeneratorEnumerator<object>, IEnumerator
        {
            internal int amount;

            internal bririvan_mainControl owner;

            public ab(int inp, bririvan_mainControl self_)
            {
                amount = inp;
                owner = self_;
            }

            /// <summary>
            /// Adds amount to the points and the credit meter and starts the display. Amounts of 5
            /// or less, including zero and negatives, end at once. Larger amounts lock the buttons,
            /// poll each frame until the display stops animating, then allow the next round after
            /// 0.5 s.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        break;
                    default:
                        BririvanDebugScript.Log("disp points", amount);
                        owner.switchDisplayTypo("store");
                        owner.points += amount;
                        // The total is also written to the static savePoints.
                        bririvan_mainControl.savePoints = owner.points;
                        // The second argument is true only for a positive amount.
                        owner.pointsDisplayNew.SetValue(owner.points, amount > 0);
                        welrara.Slotgame.creditMeter.Credits = owner.points;
                        owner.flashHiScoreReminder();
                        // Small amounts end without waiting and without scheduling allowNextRound;
                        // in free games they still count towards freeGamePoints.
                        if (amount <= 5)
                        {
                            if (owner.gameMode == "freegame")
                            {
                                owner.freeGamePoints += amount;
                            }
                            return false;
                        }
                        owner.buttonLock = true;
                        break;
                }
                // State 2 comes back here every frame until the display animation ends.
                if (owner.pointsDisplayNew.IsAnimatingFlag)
                {
                    return YieldDefault(2);
                }
                owner.Invoke("allowNextRound", 0.5f);
                if (owner.gameMode == "freegame")
                {
                    owner.freeGamePoints += amount;
                }
                return false;
            }
        }
    }

    [Serializable]
    internal sealed class ac : GenericGenerator<object>
    {
        /// <summary>
        /// Points to credit from a risk game.
        /// </summary>
        internal int amount;

        internal bririvan_mainControl owner;

        public ac(int inp, bririvan_mainControl self_)
        {
            amount = inp;
            owner = self_;
        }

        public override IEnumerator<object> GetEnumerator() => new bririvan_mainControl.ac.ad(amount, owner);

        [Serializable]
        internal sealed class ad : GenericGeneratorEnumerator<object>, IEnumerator
        {
            internal int amount;

            internal bririvan_mainControl owner;

            public ad(int inp, bririvan_mainControl self_)
            {
                amount = inp;
                owner = self_;
            }

            /// <summary>
            /// Same flow as the ordinary points display, but the static savePoints is left as it is
            /// and the round is released through allowNextRoundRiskGames.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        break;
                    default:
                        BririvanDebugScript.Log("disp points risk");
                        owner.switchDisplayTypo("store");
                        owner.points += amount;
                        owner.pointsDisplayNew.SetValue(owner.points, amount > 0);
                        welrara.Slotgame.creditMeter.Credits = owner.points;
                        owner.flashHiScoreReminder();
                        // Amounts of 5 or less end without waiting or scheduling the risk-game
                        // release.
                        if (amount <= 5)
                        {
                            if (owner.gameMode == "freegame")
                            {
                                owner.freeGamePoints += amount;
                            }
                            return false;
                        }
                        owner.buttonLock = true;
                        break;
                }
                // Polled each frame in state 2 until the display stops animating.
                if (owner.pointsDisplayNew.IsAnimatingFlag)
                {
                    return YieldDefault(2);
                }
                owner.Invoke("allowNextRoundRiskGames", 0.5f);
                if (owner.gameMode == "freegame")
                {
                    owner.freeGamePoints += amount;
                }
                return false;
            }
        }
    }

    [Serializable]
    internal sealed class ae : GenericGenerator<object>
    {
        /// <summary>
        /// Controller handed to the enumerator created below.
        /// </summary>
        internal bririvan_mainControl owner;

        public ae(bririvan_mainControl self_)
        {
            owner = self_;
        }

        public override IEnumerator<object> GetEnumerator() => new bririvan_mainControl.ae.af(owner);

        [Serializable]
        internal sealed class af : GenericGeneratorEnumerator<object>, IEnumerator
        {
            internal bririvan_mainControl owner;

            public af(bririvan_mainControl self_)
            {
                owner = self_;
            }

            /// <summary>
            /// Handles a change to automatic play after a win. With auto start off, it restores the
            /// risk choice that was pending when auto play began, unless a banner is showing. With
            /// auto start on, it clears pending win-mode steps and shows the earnings. Once the
            /// display stops animating, it starts the next round after 0.5 s.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        break;
                    default:
                        BririvanDebugScript.Log(RuntimeServices.op_Addition("wtfAutoAwesome ", owner.gameMode));
                        if (!owner.autoStart)
                        {
                            if (owner.gameMode != "banner")
                            {
                                BririvanDebugScript.Log(RuntimeServices.op_Addition("LAST AUTO MODE", owner.lastAutostardModeOn));
                                // lastAutostardModeOn is cleared after use, so the risk choice and
                                // the 25 s end of win mode are set up only once.
                                if (owner.lastAutostardModeOn)
                                {
                                    BririvanDebugScript.Log(RuntimeServices.op_Addition("BREATHE IN:", owner.lastAutostardModeOn));
                                    owner.chooseRisk();
                                    owner.Invoke("endWinMode", 25f);
                                    owner.lastAutostardModeOn = false;
                                }
                            }
                            YieldDefault(1);
                            return false;
                        }
                        // Pending chooseRisk and endWinMode are cancelled only when auto play was
                        // off at the time of the win, which is when EndManualRound scheduled them.
                        if (!owner.lastAutostardModeOn)
                        {
                            owner.CancelInvoke("chooseRisk");
                            owner.CancelInvoke("endWinMode");
                        }
                        owner.buttonLock = false;
                        owner.winSoundPlaying = false;
                        owner.StartCoroutine(owner.displayPoints(owner.earnings));
                        break;
                }
                // Resumes here in state 2 every frame until the display animation ends.
                if (owner.pointsDisplayNew.IsAnimatingFlag)
                {
                    return YieldDefault(2);
                }
                owner.Invoke("autoStartRound", 0.5f);
                YieldDefault(1);
                return false;
            }
        }
    }

    [Serializable]
    internal sealed partial class ag : GenericGenerator<YieldInstruction>
    {
        /// <summary>
        /// The button string passed in, handed on to each enumerator.
        /// </summary>
        internal string fp;

        internal bririvan_mainControl fq;

        public ag(string btn, bririvan_mainControl self_)
        {
            fp = btn;
            fq = self_;
        }

        /// <summary>
        /// Each enumeration gets a fresh enumerator holding the same button string and controller.
        /// </summary>
        public override IEnumerator<YieldInstruction> GetEnumerator() => new bririvan_mainControl.ag.ah(fp, fq);

        [Serializable]
        internal sealed partial class ah : GenericGeneratorEnumerator<YieldInstruction>, IEnumerator
        {
            internal string fr;

            internal GameObject fs;

            internal GameObject ft;

            internal string fu;

            internal string fv;

            internal bririvan_mainControl fw;

            /// <summary>
            /// The button string is stored in fv and the controller in fw.
            /// </summary>
            public ah(string btn, bririvan_mainControl self_)
            {
                fv = btn;
                fw = self_;
            }
        }
    }
}
