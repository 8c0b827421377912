/*
 * Runs the start-up, input handling and save/restore of a five-reel slot game. Start is a
 * coroutine. It seeds credits from defaults, then either honours a one-shot reset key or restores
 * saved fields from PlayerPrefs. It then caches scene components and audio sources and waits three
 * seconds before building the reels and reapplying a saved round. buttonClicked routes each button
 * name by the gameMode string ("normal", "freegame", "win", "ladder", "cards", "paytable"):
 * buttonLock gates Start, Left and Right but not the menu buttons. StoreToPlayerPrefs and
 * RestoreFromPlayerPrefs use the same key set, so a new saved field must be added to both.
 */
using System;
using System.Collections;
using UnityEngine;

public partial class bririvan_mainControl : MonoBehaviour
{
    // Use this for initialization
    public virtual IEnumerator Start()
    {
        Debug.Log("Start");

        // All three counters start at the default credits. If no valid saved state is found,
        // points keeps this value, while savePoints is overwritten by RestoreFromPlayerPrefs with
        // the stored value (0 when the key is missing).
        points = welrara.Slotgame.defaultCredits;
        bookedPoints = welrara.Slotgame.defaultCredits;
        savePoints = welrara.Slotgame.defaultCredits;

        // The reset key is the game name plus "_Reset", for example "X" gives "X_Reset". Its mere
        // presence forces a fresh start. Deleting it means only this one launch is affected, and
        // Save writes the cleared flag to disk at once.
        String resetKey = (welrara.Slotgame.gameName + "_Reset");

        if (PlayerPrefs.HasKey(resetKey))
        {
            validSavedGameState = false;
            PlayerPrefs.DeleteKey(resetKey);
            PlayerPrefs.SetInt("validSavedGameState", 0);
            PlayerPrefs.Save();
        }
        else
        {
            // The saved flag is read along with the data. On a device with no earlier save, GetInt
            // returns 0, so validSavedGameState ends up false and the defaults above stay.
            RestoreFromPlayerPrefs();
        }

        if (validSavedGameState)
        {
            // The credit balance is taken from the save only when the stored flag was 1; the other
            // saved fields are reapplied later by RestoreGameState.
            points = savePoints;
        }

        // These display objects are held here and receive the bet, volume and points values once
        // initialisation has finished below.
        betDisplayNew = welrara.BririvanDandBScript.StakeDigits;
        pointsDisplayNew = welrara.BririvanDandBScript.CreditsDigits;

        // One five-slot GameObject array per reel.
        symbolList0 = new GameObject [5];
        symbolList1 = new GameObject [5];
        symbolList2 = new GameObject [5];
        symbolList3 = new GameObject [5];
        symbolList4 = new GameObject [5];

        startRoundPossible = true;
        // Components are looked up by type name and cast. If a named scene object is missing,
        // GameObject.Find gives null and the GetComponent call on it throws, so the scene must
        // contain "UI paytable", "ivyR" and "ivyL".
        lineDisplayCon = (bririvan_lineDisplayScript) lineDisplay.GetComponent ("bririvan_lineDisplayScript") as bririvan_lineDisplayScript;
        paytable = (bririvan_paytableScript) GameObject.Find ("UI paytable").GetComponent ("bririvan_paytableScript") as bririvan_paytableScript;
        ivyConR = (bririvan_ivyScript) GameObject.Find ("ivyR").GetComponent ("bririvan_ivyScript") as bririvan_ivyScript;
        ivyConL = (bririvan_ivyScript) GameObject.Find ("ivyL").GetComponent ("bririvan_ivyScript") as bririvan_ivyScript;

        // The win table keeps wt1 to wt10 in that order, so index 0 holds wt1 and index 9 holds
        // wt10.
        winTable = new UnityScript.Lang.Array (new object [] { wt1, wt2, wt3, wt4, wt5, wt6, wt7, wt8, wt9, wt10});

        stone0Script = (bririvan_stoneScript) stone0.GetComponent ("bririvan_stoneScript") as bririvan_stoneScript;
        stone1Script = (bririvan_stoneScript) stone1.GetComponent ("bririvan_stoneScript") as bririvan_stoneScript;
        stone2Script = (bririvan_stoneScript) stone2.GetComponent ("bririvan_stoneScript") as bririvan_stoneScript;
        stone10Script = (bririvan_stoneScript) stone10.GetComponent ("bririvan_stoneScript") as bririvan_stoneScript;
        stone20Script = (bririvan_stoneScript) stone20.GetComponent ("bririvan_stoneScript") as bririvan_stoneScript;
        stone30Script = (bririvan_stoneScript) stone30.GetComponent ("bririvan_stoneScript") as bririvan_stoneScript;
        stone40Script = (bririvan_stoneScript) stone40.GetComponent ("bririvan_stoneScript") as bririvan_stoneScript;
        stone50Script = (bririvan_stoneScript) stone50.GetComponent ("bririvan_stoneScript") as bririvan_stoneScript;

        skeletonScript = (bririvan_skeletonScript) skeleton.GetComponent ("bririvan_skeletonScript") as bririvan_skeletonScript;
        bannerScript = (bririvan_bannerScript) banner.GetComponent ("bririvan_bannerScript") as bririvan_bannerScript;
        skeletonBtmScript = (bririvan_skeletonBtmScript) skeletonBTM.GetComponent ("bririvan_skeletonBtmScript") as bririvan_skeletonBtmScript;

        // Each sound channel is a separate AudioSource. Stopping FXaudioWin, as the Start button
        // does, therefore leaves clicks on FXaudio and the background music on BGMaudio
        // unaffected.
        FXaudio = (AudioSource) GameObject.Find ("FXaudio").GetComponent (typeof(AudioSource));
        FXaudioWin = (AudioSource) GameObject.Find ("FXaudioWin").GetComponent (typeof(AudioSource));
        BGMaudio = (AudioSource) GameObject.Find ("BGMaudio").GetComponent (typeof(AudioSource));
        FXaudioBuildUp = (AudioSource) GameObject.Find ("FXaudioBuildUp").GetComponent (typeof(AudioSource));
        FXaudioPoints = (AudioSource) GameObject.Find ("FXaudioPoints").GetComponent (typeof(AudioSource));

        // Volume falls back to 0.5 when no value was ever stored. The stored float is used as it
        // is, with no range check here.
        if (PlayerPrefs.HasKey ("volume"))
        {
            mainVolume = PlayerPrefs.GetFloat ("volume");
        }
        else
        {
            mainVolume = 0.5f;
        }

        // Symbols are loaded first. After a three-second wait, initReels and init run, then the
        // menu is enabled and the displays are given the current bet, volume and credits.
        loadSymbolResources ();
        yield return new WaitForSeconds (3);
        initReels ();
        init ();
        SetMenuEnabled (true);
        betDisplayNew.Value = bet;
        pointsDisplayNew.AniSoundVolume = this.mainVolume;
        pointsDisplayNew.Value = points;
        // The master volume is set through the class name, so it applies to all users of
        // BririvanSoundsScript, not only this instance.
        BririvanSoundsScript.MasterVolume = this.mainVolume;

        if (validSavedGameState)
        {
            // RestoreGameState is called only after initReels and init have run. It is skipped
            // entirely after a reset or when no save exists.
            RestoreGameState();
        }

        // The credit display coroutine is started but not awaited, so Start finishes while the
        // animation may still be running.
        StartCoroutine (displayPoints (0));

    }

    /// <summary>
    /// btn is the button name. A Start press is time-stamped and flagged before the lock check, so
    /// it is recorded even while buttonLock is set. With autoTillWin on and no win showing, Start
    /// only switches auto-till-win off and returns.
    /// </summary>
    public virtual IEnumerator buttonClicked(String btn)
    {
        if (btn == "Start")
        {
            buttonStartTime = Time.time;
            startButtonPressed = true;
            if (autoTillWin && (this.gameMode != "win"))
            {
                autoTillWin = false;
                BririvanDebugScript.Log ("END AUTOWINLABEL");
                yield break;
            }
        }

        // Only Start, Left and Right are blocked by buttonLock. The second switch below
        // (DropDownMenu, Paytable, Reels) runs whatever the lock state.
        if (!this.buttonLock)
        {
            switch (btn)
            {
                case "Start":
                    {

                        FXaudio.PlayOneShot (snd_buttonClick, mainVolume);

                        // Start does nothing in the ladder, cards or paytable modes. lastGameMode
                        // records normal or freegame here, so a later Reels press can return to
                        // the right mode.
                        if (((this.gameMode == "normal") || (this.gameMode == "freegame")) || (this.gameMode == "win"))
                        {

                            if ((this.gameMode == "normal") || (this.gameMode == "freegame"))
                            {
                                this.lastGameMode = this.gameMode;
                            }

                            if (autoTillWin)
                            {
                                if (this.gameMode != "win")
                                {
                                    autoTillWin = false;
                                    BririvanDebugScript.Log ("END AUTOWINLABEL");
                                    yield break;
                                }
                            }

                            // Before anything new begins, the demo, attract mode and every pending
                            // delayed call (autoStartRound, chooseRisk, endWinMode) are cancelled
                            // and the auto flags cleared, so no earlier timer fires into the new
                            // round.
                            comboDemo (false);

                            attract ("off");
                            CancelInvoke ("autoStartRound");
                            this.autoStart = false;
                            this.autoStartToggled = false;
                            CancelInvoke ("chooseRisk");
                            CancelInvoke ("endWinMode");

                            // Background music keeps playing through free games and is stopped
                            // otherwise.
                            if (this.gameMode != "freegame")
                                stopBGM ();


                            FXaudioWin.Stop ();


                            if (this.gameMode != "freegame")
                            {
                                if (this.gameMode == "win")
                                {
                                    // Pressing Start during a win books the earnings first.
                                    // Yielding the Coroutine waits until earningsToPoints has
                                    // finished before the mode returns to normal.
                                    this.winModeCanceled = true;

                                    Coroutine cor = StartCoroutine (earningsToPoints (false));
                                    yield return cor;

                                    this.gameMode = "normal";
                                    attract ("normal");
                                    Debug.Log ("Start Book up earnings");

                                    // Update is called directly once, so its per-frame work runs
                                    // right after the mode change instead of on the next frame.
                                    this.Update ();

                                    if (this.autoStart)
                                    {
                                        Debug.Log ("Start AutostartMode");
                                        CancelInvoke ("autoStartRound");
                                        this.Invoke ("autoStartRound", 0.5f);
                                    }
                                    else
                                    {
                                        // When auto-till-win is still on, the next round is
                                        // scheduled half a second later instead of starting at
                                        // once.
                                        if (this.autoTillWin)
                                        {
                                            Debug.Log ("Start StartMode");
                                            CancelInvoke ("startRound");
                                            this.Invoke ("startRound", 0.5f);
                                        }
                                    }


                                    this.startPressedInAutostartMode = true;
                                }
                                else
                                {
                                    // In normal mode a round starts only after the credit
                                    // animation has reported completion. Setting buttonLock then
                                    // makes Start, Left and Right ignored while it stays set.
                                    if (this.displayPointsDone)
                                    {
                                        startRound ();
                                        this.buttonLock = true;
                                    }


                                    this.winModeCanceled = false;
                                }
                            }
                            else
                            {
                                if (this.gameMode == "freegame")
                                {
                                    // In free games the round starts without waiting for
                                    // displayPointsDone.
                                    startRound ();
                                    this.buttonLock = true;
                                }
                            }

                        }

                        break;
                    }
                case "Left":
                    {
                        BririvanDebugScript.Log ("leiter btn");

                        FXaudio.PlayOneShot (snd_buttonClick, mainVolume);

                        // In normal mode Left changes the bet through betAmount. It refreshes the
                        // paytable for the new bet, shows the combo demo, hides the banner and
                        // saves at once, so a restart keeps the chosen bet.
                        if (this.gameMode == "normal")
                        {
                            FXaudio.PlayOneShot (snd_Bet, mainVolume);
                            betAmount ();
                            paytable.updateTable (bet);
                            comboDemo (true);
                            if (bannerScript.isOnScreen)
                                bannerScript.hide ();
                            SaveGameState ();
                        }
                        else
                        {
                            // During a win with autoStart off, Left enters the ladder risk game.
                            // The same timers are cancelled first, so endWinMode cannot end the
                            // win while the gamble runs.
                            if ((this.gameMode == "win") && (!this.autoStart))
                            {
                                CancelInvoke ("autoStartRound");
                                CancelInvoke ("endWinMode");
                                CancelInvoke ("chooseRisk");

                                stopBGM ();
                                FXaudioWin.Stop ();

                                attract ("off");
                                this.gameMode = "ladder";
                                BririvanDebugScript.Log ("SWICH TO RISKGAMES  WITH AUTOSTART: " + autoStart);


                                // The earnings are passed to PrirorioGameLogic by SendMessage
                                // before the prefab is created. The coroutine then polls every
                                // frame until the clone deactivates itself, and only then destroys
                                // it.
                                PrirorioGameLogic.SendMessage ("OnPlayLadderRisk", earnings);

                                GameObject clone_lr = Instantiate (LadderRiskPrefab);

                                while (clone_lr.active)
                                {
                                    yield return null;
                                }

                                Destroy (clone_lr);

                                // The risk result is not returned by the prefab. It is read from
                                // welrara.Slotgame.creditMeter.Credits and animated onto the
                                // points display.
                                BririvanDebugScript.Log ("LadderRiskWinning ", welrara.Slotgame.creditMeter.Credits);

                                StartCoroutine (displayPointsRiskGames (welrara.Slotgame.creditMeter.Credits));

                                // The coroutine waits until the display has stopped animating
                                // before it sets displayPointsDone, which the normal Start branch
                                // requires before a new round can begin.
                                while (pointsDisplayNew.IsAnimatingFlag)
                                {
                                    yield return null;
                                }

                                displayPointsDone = true;

                                this.gameMode = "normal";
                                attract ("normal");
                                // After a risk game the automatic modes resume with the same
                                // half-second delay used after booking a win.
                                if (this.autoStart)
                                    this.Invoke ("autoStartRound", 0.5f);
                                else
                                {
                                    if (this.autoTillWin)
                                        this.Invoke ("startRound", 0.5f);
                                }
                            }
                        }


                        break;
                    }
                case "Right":
                    {
                        BririvanDebugScript.Log ("karte btn");

                        FXaudio.PlayOneShot (snd_buttonClick, mainVolume);

                        // In normal mode Right sets the maximum bet with betMax. It then refreshes
                        // the paytable, demo and banner and saves, as Left does.
                        if (this.gameMode == "normal")
                        {
                            betMax ();
                            paytable.updateTable (bet);
                            comboDemo (true);
                            if (bannerScript.isOnScreen)
                                bannerScript.hide ();
                            SaveGameState ();
                        }
                        else
                        {
                            // During a win with autoStart off, Right enters the black/red risk
                            // game. Unlike the ladder, it is framed by a cross-fade: the screen
                            // fades out before the prefab is created and fades back in after it
                            // deactivates, each fade polled by IsFadingFlag.
                            if ((this.gameMode == "win") && (!this.autoStart))
                            {
                                CancelInvoke ("autoStartRound");
                                CancelInvoke ("endWinMode");
                                CancelInvoke ("chooseRisk");

                                stopBGM ();
                                FXaudioWin.Stop ();

                                attract ("off");
                                this.gameMode = "cards";

                                BririvanCrossFadeScript.FadeOut ();

                                while (BririvanCrossFadeScript.IsFadingFlag)
                                {
                                    yield return null;
                                }


                                PrirorioGameLogic.SendMessage ("OnPlayBlackRedRisk", earnings);

                                GameObject clone_br = (GameObject)Instantiate (BlackRedRiskPrefab);

                                while (clone_br.active)
                                {
                                    yield return null;
                                }

                                Destroy (clone_br);
                                clone_br = null;

                                BririvanCrossFadeScript.FadeIn ();

                                while (BririvanCrossFadeScript.IsFadingFlag)
                                {
                                    yield return null;
                                }

                                // Credits come from the shared credit meter, as in the ladder
                                // branch, and the coroutine waits for the display animation before
                                // returning to normal.
                                StartCoroutine (displayPointsRiskGames (welrara.Slotgame.creditMeter.Credits));

                                while (pointsDisplayNew.IsAnimatingFlag)
                                {
                                    yield return null;
                                }

                                displayPointsDone = true;
                                this.gameMode = "normal";
                                attract ("normal");
                                if (this.autoStart)
                                    this.Invoke ("autoStartRound", 0.5f);
                                else
                                {
                                    if (this.autoTillWin)
                                        this.Invoke ("startRound", 0.5f);
                                }
                            }
                        }


                        break;
                    }
            }
        }

        // This switch is reached for every button after the first one, but each name matches only
        // one case, so a single action runs.
        switch (btn)
        {
            case "DropDownMenu":
                {
                    comboDemo (false);
                    welrara.BririvanDandBScript.ToggleDropDownMenu ();
                    break;
                }
            // Paytable acts only from normal, freegame or win. A second press while the paytable
            // is showing fails this check, so the saved culling mask is not overwritten. Setting
            // gameMode to "paytable" makes Start, Left and Right do nothing until Reels restores
            // the mode.
            case "Paytable":
                {
                    if (((this.gameMode == "normal") || (this.gameMode == "freegame")) || (this.gameMode == "win"))
                    {
                        this.lastGameMode = this.gameMode;
                        this.gameMode = "paytable";
                        // The menu is disabled for the whole transition and re-enabled only after
                        // the fade-in, so no further menu press can start a second transition in
                        // the middle.
                        welrara.BririvanDandBScript.EnableDropDownMenu (false);

                        yield return new WaitForSeconds (0.25f);

                        BririvanCrossFadeScript.FadeOut ();

                        while (BririvanCrossFadeScript.IsFadingFlag)
                            yield return null;

                        // The current camera mask is saved in mMemCullingMask and replaced by the
                        // Default layer only, so the main camera renders just that layer while the
                        // paytable is shown.
                        mMemCullingMask = Camera.main.cullingMask;
                        Camera.main.cullingMask = BririvanLayerManagerScript.GetLayerValue ("Default");

                        paytable.show ();
                        BririvanCrossFadeScript.FadeIn ();

                        while (BririvanCrossFadeScript.IsFadingFlag)
                            yield return null;

                        welrara.BririvanDandBScript.EnableDropDownMenu (true);
                    }

                    break;
                }
            case "Reels":
                {
                    // Reels is keyed on lastGameMode, not gameMode, because gameMode is "paytable"
                    // at this point. It restores the culling mask stored by the Paytable branch.
                    if (((this.lastGameMode == "normal") || (this.lastGameMode == "freegame")) || (this.lastGameMode == "win"))
                    {
                        welrara.BririvanDandBScript.EnableDropDownMenu (false);

                        yield return new WaitForSeconds (0.25f);

                        BririvanCrossFadeScript.FadeOut ();
                        while (BririvanCrossFadeScript.IsFadingFlag)
                            yield return null;

                        Camera.main.cullingMask = mMemCullingMask;

                        paytable.hide ();
                        BririvanCrossFadeScript.FadeIn ();

                        while (BririvanCrossFadeScript.IsFadingFlag)
                            yield return null;

                        welrara.BririvanDandBScript.EnableDropDownMenu (true);

                        // Time scale is reset to 1 and the paused flag cleared whenever the reel
                        // view returns.
                        Time.timeScale = 1;
                        this.paused = false;
                        showMain ();
                        // The mode saved before the paytable is reinstated. For normal and
                        // freegame, lastGameMode is then set equal to it.
                        if (this.lastGameMode == "normal")
                        {
                            this.gameMode = "normal";
                        }

                        if (this.lastGameMode == "freegame")
                        {
                            this.gameMode = "freegame";
                        }

                        if (this.lastGameMode == "win")
                        {
                            this.gameMode = "win";
                            this.lastGameMode = "normal";
                            // the win mode's 25 s start again (endWinMode waits while the table is shown)
                            CancelInvoke ("endWinMode");
                            this.Invoke ("endWinMode", 25f);
                        }
                        else
                        {
                            this.lastGameMode = this.gameMode;
                        }
                    }

                    break;
                }
        }

    }

    /// <summary>
    /// Brings the reel view back after the paytable.
    /// </summary>
    public virtual void showMain()
    {
        // Only the camera is re-enabled here; the culling mask is restored by the Reels branch
        // before this call.
        cam.enabled = true;
    }

    public virtual void OnDestroy()
    {
        // State is written whenever this object is destroyed, for example on a scene change or
        // when the app quits.
        StoreToPlayerPrefs();
    }

    // ----------------------------------------------------------------------------------------------
    // storing  game state in temporary playerPrefes
    // (for resuming game if accidentally the connection breaks or if user restarts app on iOS devices)

    public virtual void StoreToPlayerPrefs()
    {
        // only save state if the player already did bet some game rounds
        if (!validSavedGameState)
        {
            // With no valid state, nothing is written, so whatever was saved earlier stays on disk
            // unchanged.
            return;
        }

        PlayerPrefs.SetInt("saveReel0Index", saveReel0Index);
        PlayerPrefs.SetInt("saveReel1Index", saveReel1Index);
        PlayerPrefs.SetInt("saveReel2Index", saveReel2Index);
        PlayerPrefs.SetInt("saveReel3Index", saveReel3Index);
        PlayerPrefs.SetInt("saveReel4Index", saveReel4Index);

        PlayerPrefs.SetString("saveGameMode", saveGameMode);
        PlayerPrefs.SetString("saveLastGameMode", saveLastGameMode);

        PlayerPrefs.SetInt("saveSymCounter0", saveSymCounter0);
        PlayerPrefs.SetInt("saveSymCounter1", saveSymCounter1);
        PlayerPrefs.SetInt("saveSymCounter2", saveSymCounter2);
        PlayerPrefs.SetInt("saveSymCounter3", saveSymCounter3);
        PlayerPrefs.SetInt("saveSymCounter4", saveSymCounter4);

        // PlayerPrefs has no boolean type, so flags are stored as 1 or 0, and
        // RestoreFromPlayerPrefs treats only exactly 1 as true.
        if (saveRoundStarted)
        {
            PlayerPrefs.SetInt("saveRoundStarted", 1);
        }
        else
        {
            PlayerPrefs.SetInt("saveRoundStarted", 0);
        }

        // Because of the early return above, this always stores 1 when reached.
        if (validSavedGameState)
        {
            PlayerPrefs.SetInt("validSavedGameState", 1);
        }
        else
        {
            PlayerPrefs.SetInt("validSavedGameState", 0);
        }

        PlayerPrefs.SetInt("saveReelDoneCount", saveReelDoneCount);
        PlayerPrefs.SetInt("savePoints", savePoints);
        PlayerPrefs.SetInt("saveBet", saveBet);
        PlayerPrefs.SetInt("saveBetStep", saveBetStep);
        PlayerPrefs.SetInt("saveAmountWon", saveAmountWon);
        PlayerPrefs.SetInt("saveEarnings", saveEarnings);
        PlayerPrefs.SetInt("saveSlideCounter", saveSlideCounter);
        PlayerPrefs.SetInt("saveFreegames", saveFreegames);
        PlayerPrefs.SetInt("saveFreegamesPlayed", saveFreegamesPlayed);
        PlayerPrefs.SetInt("saveFreeGamePoints", saveFreeGamePoints);

        // Each reel stores five NR and five ID entries under indexed keys, for example reel 2 slot
        // 3 is saved as "saveReel2IDData3". Each array needs at least five elements, or the
        // indexing throws.
        for (int i = 0; i < 5; i++)
        {
            PlayerPrefs.SetInt("saveReel0NRData" + i, (int)saveReel0NRData[i]);
            PlayerPrefs.SetInt("saveReel0IDData" + i, (int)saveReel0IDData[i]);
            PlayerPrefs.SetInt("saveReel1NRData" + i, (int)saveReel1NRData[i]);
            PlayerPrefs.SetInt("saveReel1IDData" + i, (int)saveReel1IDData[i]);
            PlayerPrefs.SetInt("saveReel2NRData" + i, (int)saveReel2NRData[i]);
            PlayerPrefs.SetInt("saveReel2IDData" + i, (int)saveReel2IDData[i]);
            PlayerPrefs.SetInt("saveReel3NRData" + i, (int)saveReel3NRData[i]);
            PlayerPrefs.SetInt("saveReel3IDData" + i, (int)saveReel3IDData[i]);
            PlayerPrefs.SetInt("saveReel4NRData" + i, (int)saveReel4NRData[i]);
            PlayerPrefs.SetInt("saveReel4IDData" + i, (int)saveReel4IDData[i]);
        }

        // Save all PlayerPrefs values to disk.
        PlayerPrefs.Save();
    }

    public virtual void RestoreFromPlayerPrefs()
    {
        // Every field is read without checking whether the key exists. Missing int keys come back
        // as 0 and missing strings as empty, which is why the validSavedGameState flag decides
        // whether Start uses the result.
        saveReel0Index = PlayerPrefs.GetInt("saveReel0Index");
        saveReel1Index = PlayerPrefs.GetInt("saveReel1Index");
        saveReel2Index = PlayerPrefs.GetInt("saveReel2Index");
        saveReel3Index = PlayerPrefs.GetInt("saveReel3Index");
        saveReel4Index = PlayerPrefs.GetInt("saveReel4Index");

        saveGameMode = PlayerPrefs.GetString("saveGameMode");
        saveLastGameMode = PlayerPrefs.GetString("saveLastGameMode");

        saveSymCounter0 = PlayerPrefs.GetInt("saveSymCounter0");
        saveSymCounter1 = PlayerPrefs.GetInt("saveSymCounter1");
        saveSymCounter2 = PlayerPrefs.GetInt("saveSymCounter2");
        saveSymCounter3 = PlayerPrefs.GetInt("saveSymCounter3");
        saveSymCounter4 = PlayerPrefs.GetInt("saveSymCounter4");

        // Any stored value other than 1, including a missing key, gives false.
        int tmpIntValue = PlayerPrefs.GetInt("saveRoundStarted");
        if (tmpIntValue == 1)
        {
            saveRoundStarted = true;
        }
        else
        {
            saveRoundStarted = false;
        }

        tmpIntValue = PlayerPrefs.GetInt("validSavedGameState");
        if (tmpIntValue == 1)
        {
            validSavedGameState = true;
        }
        else
        {
            validSavedGameState = false;
        }

        saveReelDoneCount = PlayerPrefs.GetInt("saveReelDoneCount");
        savePoints = PlayerPrefs.GetInt("savePoints");
        saveBet = PlayerPrefs.GetInt("saveBet");
        saveBetStep = PlayerPrefs.GetInt("saveBetStep");
        saveAmountWon = PlayerPrefs.GetInt("saveAmountWon");
        saveEarnings = PlayerPrefs.GetInt("saveEarnings");
        saveSlideCounter = PlayerPrefs.GetInt("saveSlideCounter");
        saveFreegames = PlayerPrefs.GetInt("saveFreegames");
        saveFreegamesPlayed = PlayerPrefs.GetInt("saveFreegamesPlayed");
        saveFreeGamePoints = PlayerPrefs.GetInt("saveFreeGamePoints");

        // Values are written into the existing save arrays, so each must already hold at least
        // five elements when Start calls this method early in start-up.
        for (int i = 0; i < 5; i++)
        {
            saveReel0NRData[i] = PlayerPrefs.GetInt("saveReel0NRData" + i);
            saveReel0IDData[i] = PlayerPrefs.GetInt("saveReel0IDData" + i);
            saveReel1NRData[i] = PlayerPrefs.GetInt("saveReel1NRData" + i);
            saveReel1IDData[i] = PlayerPrefs.GetInt("saveReel1IDData" + i);
            saveReel2NRData[i] = PlayerPrefs.GetInt("saveReel2NRData" + i);
            saveReel2IDData[i] = PlayerPrefs.GetInt("saveReel2IDData" + i);
            saveReel3NRData[i] = PlayerPrefs.GetInt("saveReel3NRData" + i);
            saveReel3IDData[i] = PlayerPrefs.GetInt("saveReel3IDData" + i);
            saveReel4NRData[i] = PlayerPrefs.GetInt("saveReel4NRData" + i);
            saveReel4IDData[i] = PlayerPrefs.GetInt("saveReel4IDData" + i);
        }
    }

    public virtual void  Main()
    {
    }
}
