/*
 * Handles the slot game's mode changes, music, win sounds and saving and restoring of its state.
 * switchGameMode changes the frame sprites for normal or free-game play, flips gameMode and
 * lastGameMode through swapAllSymbols and attract, and then saves. RestoreGameState reads the
 * static save fields back and, for a saved free game, replays that switch with saving turned off.
 * attract and Update set the shared welrara.Slotgame.currentGameState and the button lights, and
 * Update turns the autostart menu flags into delayed Invoke calls. Win sounds are picked from the
 * ratio of earnings to bet. When a win sound ends, endOfWinSound unlocks buttons, restarts auto
 * play or fades the music back in, depending on gameMode.
 */
using System;

public partial class bririvan_mainControl : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Takes "normal" or "freegame". Any other value skips the atlas and text changes but still
    /// runs the pixel-perfect pass and the mode toggle below. The free-game branch first cancels
    /// any pending autoStartRound and endWinMode invokes and clears autoStartToggled, so a
    /// scheduled round cannot start during the switch.
    /// </summary>
    public virtual void switchGameMode(System.String para)
    {
        if (para == "normal")
        {
            this.logo.enabled = true;
            this.FGtext1.enabled = false;
            this.FGtext2.enabled = false;
            this.FGlabel1.enabled = false;
            this.FGlabel2.enabled = false;
            this.topC.atlas = this.atlasNormal;
            this.topR.atlas = this.atlasNormal;
            this.topL.atlas = this.atlasNormal;
            this.centerL.atlas = this.atlasNormal;
            this.centerR.atlas = this.atlasNormal;
            // Frame 0 of the background sprite goes with the normal atlas; the free-game branch
            // below sets frame 1.
            welrara.BririvanDandBScript.DandBBackgroundSprite.FrameNr = 0;
            this.steg1.atlas = this.atlasNormal;
            this.steg2.atlas = this.atlasNormal;
            this.steg3.atlas = this.atlasNormal;
            this.steg4.atlas = this.atlasNormal;
            this.paytableL.atlas = this.atlasPaytableNormal;
            this.paytableR.atlas = this.atlasPaytableNormal;
        }
        else
        {
            if (para == "freegame")
            {
                this.CancelInvoke("autoStartRound");
                this.autoStartToggled = false;
                this.CancelInvoke("endWinMode");
                this.logo.enabled = false;
                this.FGtext1.enabled = true;
                this.FGtext2.enabled = true;
                this.FGlabel1.enabled = true;
                this.FGlabel2.enabled = true;
                this.topC.atlas = this.atlasFreegame;
                this.topR.atlas = this.atlasFreegame;
                this.topL.atlas = this.atlasFreegame;
                this.centerL.atlas = this.atlasFreegame;
                this.centerR.atlas = this.atlasFreegame;
                welrara.BririvanDandBScript.DandBBackgroundSprite.FrameNr = 1;
                this.steg1.atlas = this.atlasFreegame;
                this.steg2.atlas = this.atlasFreegame;
                this.steg3.atlas = this.atlasFreegame;
                this.steg4.atlas = this.atlasFreegame;
                this.paytableL.atlas = this.atlasPaytableFreegame;
                this.paytableR.atlas = this.atlasPaytableFreegame;
            }
        }
        // Every frame sprite is resized after its atlas may have changed, so it matches the pixel
        // size of the sprite it now draws.
        this.topC.MakePixelPerfect();
        this.topR.MakePixelPerfect();
        this.topL.MakePixelPerfect();
        this.centerL.MakePixelPerfect();
        this.centerR.MakePixelPerfect();
        this.steg1.MakePixelPerfect();
        this.steg2.MakePixelPerfect();
        this.steg3.MakePixelPerfect();
        this.steg4.MakePixelPerfect();
        this.paytableL.MakePixelPerfect();
        this.paytableR.MakePixelPerfect();
        // Set before attract runs below, because attract only re-enables the menu when
        // displayPointsDone is true.
        this.displayPointsDone = true;
        // The toggle follows lastGameMode, not para. Whatever para was, a lastGameMode of "normal"
        // moves symbols, state and gameMode to free game, and "freegame" moves them back.
        // RestoreGameState relies on this by setting lastGameMode to "normal" before calling with
        // "freegame". If lastGameMode holds any other value, nothing toggles.
        if (this.lastGameMode == "normal")
        {
            this.swapAllSymbols("freegame");
            this.lastGameMode = "freegame";
            this.attract("freegame");
            this.gameMode = "freegame";
        }
        else
        {
            if (this.lastGameMode == "freegame")
            {
                this.swapAllSymbols("normal");
                this.lastGameMode = "normal";
                this.attract("normal");
                this.gameMode = "normal";
            }
        }
        // RestoreGameState raises disableSave while it replays a switch, so the state being
        // restored is not written back halfway through. Only the two known modes trigger a save.
        if (!this.disableSave)
        {
            if (para == "freegame" || para == "normal")
            {
                this.SaveGameState();
            }
        }
    }

    /// <summary>
    /// Redraws every symbol on the five reels for the given mode. Each symbol keeps its number from
    /// getNR, so only its look changes. Each entry of symbolList0 to symbolList4 must carry a
    /// bririvan_spriteScript component.
    /// </summary>
    public virtual void swapAllSymbols(System.String mod)
    {
        int index0 = 0;
        UnityEngine.GameObject[] reel0 = this.symbolList0;
        int count0 = reel0.Length;
        for (; index0 < count0; index0++)
        {
            bririvan_spriteScript sprite0 = (bririvan_spriteScript)reel0[index0].GetComponent("bririvan_spriteScript");
            sprite0.setSymbol(sprite0.getNR(), mod);
        }
        int index1 = 0;
        UnityEngine.GameObject[] reel1 = this.symbolList1;
        int count1 = reel1.Length;
        for (; index1 < count1; index1++)
        {
            bririvan_spriteScript sprite1 = (bririvan_spriteScript)reel1[index1].GetComponent("bririvan_spriteScript");
            sprite1.setSymbol(sprite1.getNR(), mod);
        }
        int index2 = 0;
        UnityEngine.GameObject[] reel2 = this.symbolList2;
        int count2 = reel2.Length;
        for (; index2 < count2; index2++)
        {
            bririvan_spriteScript sprite2 = (bririvan_spriteScript)reel2[index2].GetComponent("bririvan_spriteScript");
            sprite2.setSymbol(sprite2.getNR(), mod);
        }
        int index3 = 0;
        UnityEngine.GameObject[] reel3 = this.symbolList3;
        int count3 = reel3.Length;
        for (; index3 < count3; index3++)
        {
            bririvan_spriteScript sprite3 = (bririvan_spriteScript)reel3[index3].GetComponent("bririvan_spriteScript");
            sprite3.setSymbol(sprite3.getNR(), mod);
        }
        int index4 = 0;
        UnityEngine.GameObject[] reel4 = this.symbolList4;
        int count4 = reel4.Length;
        for (; index4 < count4; index4++)
        {
            bririvan_spriteScript sprite4 = (bririvan_spriteScript)reel4[index4].GetComponent("bririvan_spriteScript");
            sprite4.setSymbol(sprite4.getNR(), mod);
        }
    }

    /// <summary>
    /// Fills the free-game counter labels. FGlabel1 shows the current game, shows 1 before any game
    /// is played, and is capped at the total. FGlabel2 shows the total. For example, freegames 10
    /// and freegamesPlayed 12 show 10 and 10.
    /// </summary>
    public virtual void displayFreeGames()
    {
        if (this.freegamesPlayed == 0)
        {
            this.FGlabel1.text = "1";
        }
        else
        {
            if (this.freegamesPlayed >= this.freegames)
            {
                this.FGlabel1.text = this.freegames.ToString();
            }
            else
            {
                this.FGlabel1.text = this.freegamesPlayed.ToString();
            }
        }
        this.FGlabel2.text = this.freegames.ToString();
        // A total above 99 shifts the first text, first label and second text left to make room
        // for the wider number. For example, 150 free games put FGtext1 at x 100 instead of 130.
        // Only x changes; y and z are kept.
        if (this.freegames > 99)
        {
            UnityEngine.Vector3 text1Position = this.FGtext1.transform.localPosition;
            text1Position.x = 100;
            this.FGtext1.transform.localPosition = text1Position;
            UnityEngine.Vector3 label1Position = this.FGlabel1.transform.localPosition;
            label1Position.x = 196;
            this.FGlabel1.transform.localPosition = label1Position;
            UnityEngine.Vector3 text2Position = this.FGtext2.transform.localPosition;
            text2Position.x = 258;
            this.FGtext2.transform.localPosition = text2Position;
        }
        else
        {
            UnityEngine.Vector3 text1Position = this.FGtext1.transform.localPosition;
            text1Position.x = 130;
            this.FGtext1.transform.localPosition = text1Position;
            UnityEngine.Vector3 label1Position = this.FGlabel1.transform.localPosition;
            label1Position.x = 216;
            this.FGlabel1.transform.localPosition = label1Position;
            UnityEngine.Vector3 text2Position = this.FGtext2.transform.localPosition;
            text2Position.x = 268;
            this.FGtext2.transform.localPosition = text2Position;
        }
    }

    /// <summary>
    /// Sets the game state and button lighting for the given mode. The menu is disabled first. It
    /// is only enabled again in "normal" and "freegame", and only when neither autostart flag is on
    /// and displayPointsDone is set. "auto" and "autoTillWin" just log, leaving the menu disabled
    /// and currentGameState unchanged. An unknown mode does nothing after disabling the menu.
    /// </summary>
    public virtual void attract(System.String mod)
    {
        BririvanDebugScript.Log((object)("attract() " + mod));
        this.SetMenuEnabled(false);
        System.String mode = mod;
        if (mode == "normal")
        {
            BririvanDebugScript.Log((object)"attract_normal");
            welrara.Slotgame.currentGameState = welrara.Slotgame.GameState.Attract;
            welrara.BririvanDandBScript.UnlightButtons();
            if (!this.autoTillWin && !this.autoStart && this.displayPointsDone)
            {
                this.SetMenuEnabled(true);
                // Update checks buttonLock before scheduling an auto round, so clearing it here
                // lets the next one be scheduled.
                this.buttonLock = false;
                welrara.BririvanDandBScript.LightActiveButtons();
            }
        }
        else
        {
            if (mode == "auto")
            {
                BririvanDebugScript.Log((object)"attract_auto");
            }
            else
            {
                if (mode == "winFreegames")
                {
                    BririvanDebugScript.Log((object)"attract_winFreegames");
                    welrara.Slotgame.currentGameState = welrara.Slotgame.GameState.WinAttract;
                    welrara.BririvanDandBScript.UnlightButtons();
                }
                else
                {
                    if (mode == "win")
                    {
                        BririvanDebugScript.Log((object)"attract_win");
                        welrara.Slotgame.currentGameState = welrara.Slotgame.GameState.Win;
                        welrara.BririvanDandBScript.UnlightButtons();
                        // In the win state the buttons are relit right away, without the autostart
                        // checks used in the normal and free-game branches.
                        welrara.BririvanDandBScript.LightActiveButtons();
                    }
                    else
                    {
                        if (mode == "freegame")
                        {
                            BririvanDebugScript.Log((object)"attract_freegames");
                            // A free game uses the WinAttract state, which Update treats like
                            // Attract when starting autostart rounds.
                            welrara.Slotgame.currentGameState = welrara.Slotgame.GameState.WinAttract;
                            welrara.BririvanDandBScript.UnlightButtons();
                            if (!this.autoTillWin && !this.autoStart && this.displayPointsDone)
                            {
                                this.SetMenuEnabled(true);
                                this.buttonLock = false;
                                welrara.BririvanDandBScript.LightActiveButtons();
                            }
                        }
                        else
                        {
                            if (mode == "autoTillWin")
                            {
                                BririvanDebugScript.Log((object)"attract_autoTillWin");
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unity calls this when the application is paused or resumed. Progress is written to
    /// PlayerPrefs on pause, and a tracker session is started again on resume.
    /// </summary>
    public virtual void OnApplicationPause(System.Boolean pause)
    {
        if (pause)
        {
            this.StoreToPlayerPrefs();
            BririvanDebugScript.Log((object)"----- ghost slider paused ----- ");
        }
        else
        {
            BririvanDebugScript.Log((object)"----- ghost slider unpaused ----- ");
            PrirorioTrackerScript.StartSession();
        }
    }

    /// <summary>
    /// Copies the round state into static fields, which every instance shares and which outlive
    /// this component, and sets validSavedGameState. RestoreGameState reads the same fields back.
    /// </summary>
    public virtual void SaveGameState()
    {
        bririvan_mainControl.validSavedGameState = true;
        bririvan_mainControl.saveReel0Index = this.lastReel0Index;
        bririvan_mainControl.saveReel1Index = this.lastReel1Index;
        bririvan_mainControl.saveReel2Index = this.lastReel2Index;
        bririvan_mainControl.saveReel3Index = this.lastReel3Index;
        bririvan_mainControl.saveReel4Index = this.lastReel4Index;
        bririvan_mainControl.saveGameMode = this.gameMode;
        bririvan_mainControl.saveLastGameMode = this.lastGameMode;
        bririvan_mainControl.saveSymCounter0 = this.symCounter0;
        bririvan_mainControl.saveSymCounter1 = this.symCounter1;
        bririvan_mainControl.saveSymCounter2 = this.symCounter2;
        bririvan_mainControl.saveSymCounter3 = this.symCounter3;
        bririvan_mainControl.saveSymCounter4 = this.symCounter4;
        bririvan_mainControl.saveRoundStarted = this.roundStarted;
        bririvan_mainControl.saveReelDoneCount = this.reelDoneCount;
        bririvan_mainControl.savePoints = this.points;
        bririvan_mainControl.saveBet = this.bet;
        bririvan_mainControl.saveBetStep = this.betStep;
        bririvan_mainControl.saveAmountWon = this.amountWon;
        bririvan_mainControl.saveEarnings = this.earnings;
        bririvan_mainControl.saveSlideCounter = this.slideCounter;
        bririvan_mainControl.saveFreegames = this.freegames;
        bririvan_mainControl.saveFreegamesPlayed = this.freegamesPlayed;
        bririvan_mainControl.saveFreeGamePoints = this.freeGamePoints;
        // Reads the first five symbols of each reel, so each symbolList must hold at least five
        // objects. NR and ID are stored boxed as object; RestoreGameState unboxes them or passes
        // them through SendMessage.
        for (int row = 0; row < 5; row++)
        {
            bririvan_mainControl.saveReel0NRData[row] = (object)((bririvan_spriteScript)this.symbolList0[row].GetComponent("bririvan_spriteScript")).getNR();
            bririvan_mainControl.saveReel0IDData[row] = (object)((bririvan_spriteScript)this.symbolList0[row].GetComponent("bririvan_spriteScript")).getID();
            bririvan_mainControl.saveReel1NRData[row] = (object)((bririvan_spriteScript)this.symbolList1[row].GetComponent("bririvan_spriteScript")).getNR();
            bririvan_mainControl.saveReel1IDData[row] = (object)((bririvan_spriteScript)this.symbolList1[row].GetComponent("bririvan_spriteScript")).getID();
            bririvan_mainControl.saveReel2NRData[row] = (object)((bririvan_spriteScript)this.symbolList2[row].GetComponent("bririvan_spriteScript")).getNR();
            bririvan_mainControl.saveReel2IDData[row] = (object)((bririvan_spriteScript)this.symbolList2[row].GetComponent("bririvan_spriteScript")).getID();
            bririvan_mainControl.saveReel3NRData[row] = (object)((bririvan_spriteScript)this.symbolList3[row].GetComponent("bririvan_spriteScript")).getNR();
            bririvan_mainControl.saveReel3IDData[row] = (object)((bririvan_spriteScript)this.symbolList3[row].GetComponent("bririvan_spriteScript")).getID();
            bririvan_mainControl.saveReel4NRData[row] = (object)((bririvan_spriteScript)this.symbolList4[row].GetComponent("bririvan_spriteScript")).getNR();
            bririvan_mainControl.saveReel4IDData[row] = (object)((bririvan_spriteScript)this.symbolList4[row].GetComponent("bririvan_spriteScript")).getID();
        }
    }

    /// <summary>
    /// Reverses SaveGameState and assumes a save has already filled the static fields. slideCounter
    /// is reset to 0 instead of being restored.
    /// </summary>
    public virtual void RestoreGameState()
    {
        this.lastReel0Index = bririvan_mainControl.saveReel0Index;
        this.lastReel1Index = bririvan_mainControl.saveReel1Index;
        this.lastReel2Index = bririvan_mainControl.saveReel2Index;
        this.lastReel3Index = bririvan_mainControl.saveReel3Index;
        this.lastReel4Index = bririvan_mainControl.saveReel4Index;
        this.gameMode = bririvan_mainControl.saveGameMode;
        this.lastGameMode = bririvan_mainControl.saveLastGameMode;
        this.symCounter0 = bririvan_mainControl.saveSymCounter0;
        this.symCounter1 = bririvan_mainControl.saveSymCounter1;
        this.symCounter2 = bririvan_mainControl.saveSymCounter2;
        this.symCounter3 = bririvan_mainControl.saveSymCounter3;
        this.symCounter4 = bririvan_mainControl.saveSymCounter4;
        this.roundStarted = bririvan_mainControl.saveRoundStarted;
        this.reelDoneCount = bririvan_mainControl.saveReelDoneCount;
        this.points = bririvan_mainControl.savePoints;
        this.bet = bririvan_mainControl.saveBet;
        this.betStep = bririvan_mainControl.saveBetStep;
        this.amountWon = bririvan_mainControl.saveAmountWon;
        this.earnings = bririvan_mainControl.saveEarnings;
        this.slideCounter = 0;
        this.freegames = bririvan_mainControl.saveFreegames;
        this.freegamesPlayed = bririvan_mainControl.saveFreegamesPlayed;
        this.freeGamePoints = bririvan_mainControl.saveFreeGamePoints;
        // A paytable mode is not restored as such; the game returns to the mode that was active
        // before it.
        if ("paytable" == this.gameMode)
        {
            this.gameMode = this.lastGameMode;
        }
        this.disableSave = true;
        // switchGameMode toggles from lastGameMode, so lastGameMode is forced to "normal" to make
        // the switch land on free game. displayFreeGames runs first so the labels already hold the
        // restored counts when the switch enables them.
        if ("freegame" == this.gameMode)
        {
            this.displayFreeGames();
            this.lastGameMode = "normal";
            this.switchGameMode("freegame");
            this.playBGM("freegame");
        }
        this.disableSave = false;
        // For each of the first five rows of every reel, the symbol number is set, the sprite is
        // redrawn, and then the ID is set. setSymbol receives saveGameMode as stored, not gameMode
        // as adjusted above.
        for (int row = 0; row < 5; row++)
        {
            // setNR and setID go through SendMessage with the boxed value, while setSymbol needs
            // the number unboxed to int.
            this.symbolList0[row].GetComponent("bririvan_spriteScript").SendMessage("setNR", bririvan_mainControl.saveReel0NRData[row]);
            ((bririvan_spriteScript)this.symbolList0[row].GetComponent("bririvan_spriteScript")).setSymbol(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(bririvan_mainControl.saveReel0NRData[row]), bririvan_mainControl.saveGameMode);
            this.symbolList0[row].GetComponent("bririvan_spriteScript").SendMessage("setID", bririvan_mainControl.saveReel0IDData[row]);
            this.symbolList1[row].GetComponent("bririvan_spriteScript").SendMessage("setNR", bririvan_mainControl.saveReel1NRData[row]);
            ((bririvan_spriteScript)this.symbolList1[row].GetComponent("bririvan_spriteScript")).setSymbol(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(bririvan_mainControl.saveReel1NRData[row]), bririvan_mainControl.saveGameMode);
            this.symbolList1[row].GetComponent("bririvan_spriteScript").SendMessage("setID", bririvan_mainControl.saveReel1IDData[row]);
            this.symbolList2[row].GetComponent("bririvan_spriteScript").SendMessage("setNR", bririvan_mainControl.saveReel2NRData[row]);
            ((bririvan_spriteScript)this.symbolList2[row].GetComponent("bririvan_spriteScript")).setSymbol(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(bririvan_mainControl.saveReel2NRData[row]), bririvan_mainControl.saveGameMode);
            this.symbolList2[row].GetComponent("bririvan_spriteScript").SendMessage("setID", bririvan_mainControl.saveReel2IDData[row]);
            this.symbolList3[row].GetComponent("bririvan_spriteScript").SendMessage("setNR", bririvan_mainControl.saveReel3NRData[row]);
            ((bririvan_spriteScript)this.symbolList3[row].GetComponent("bririvan_spriteScript")).setSymbol(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(bririvan_mainControl.saveReel3NRData[row]), bririvan_mainControl.saveGameMode);
            this.symbolList3[row].GetComponent("bririvan_spriteScript").SendMessage("setID", bririvan_mainControl.saveReel3IDData[row]);
            this.symbolList4[row].GetComponent("bririvan_spriteScript").SendMessage("setNR", bririvan_mainControl.saveReel4NRData[row]);
            ((bririvan_spriteScript)this.symbolList4[row].GetComponent("bririvan_spriteScript")).setSymbol(Boo.Lang.Runtime.RuntimeServices.UnboxInt32(bririvan_mainControl.saveReel4NRData[row]), bririvan_mainControl.saveGameMode);
            this.symbolList4[row].GetComponent("bririvan_spriteScript").SendMessage("setID", bririvan_mainControl.saveReel4IDData[row]);
        }
        // After the reels are rebuilt, the bet display is refreshed from bet and a new round is
        // allowed to start.
        this.comboDemo(false);
        this.betDisplayNew.Value = ((System.Int64)(this.bet));
        this.startRoundPossible = true;
    }

    /// <summary>
    /// Evaluates ten fixed patterns through checkPatterns. Each call gets an index from 1 to 10
    /// followed by five values from 0 to 2, and its result is stored in patternChecker. The method
    /// returns how many stored results are nonzero. patternChecker needs at least ten slots; any
    /// slots past the tenth are counted too, with whatever they already hold.
    /// </summary>
    public virtual System.Int32 GetNumPatterns()
    {
        this.patternChecker[0] = this.checkPatterns(1, 1, 1, 1, 1, 1);
        this.patternChecker[1] = this.checkPatterns(2, 2, 2, 2, 2, 2);
        this.patternChecker[2] = this.checkPatterns(3, 0, 0, 0, 0, 0);
        this.patternChecker[3] = this.checkPatterns(4, 2, 1, 0, 1, 2);
        this.patternChecker[4] = this.checkPatterns(5, 0, 1, 2, 1, 0);
        this.patternChecker[5] = this.checkPatterns(6, 2, 2, 1, 0, 0);
        this.patternChecker[6] = this.checkPatterns(7, 0, 0, 1, 2, 2);
        this.patternChecker[7] = this.checkPatterns(8, 1, 2, 2, 2, 1);
        this.patternChecker[8] = this.checkPatterns(9, 1, 0, 0, 0, 1);
        this.patternChecker[9] = this.checkPatterns(10, 2, 1, 1, 1, 2);
        int patternCount = 0;
        int index = 0;
        int[] results = this.patternChecker;
        int count = results.Length;
        for (; index < count; index++)
        {
            if (results[index] != 0)
            {
                patternCount++;
            }
        }
        return patternCount;
    }

    /// <summary>
    /// Returns every ghost and blast object to the free pool by clearing isInUse and hides its
    /// UISprite. Each object must carry both components.
    /// </summary>
    public virtual void resetGhostsAndBlasts()
    {
        int ghostIndex = 0;
        UnityEngine.GameObject[] ghosts = this.ghostList;
        int ghostCount = ghosts.Length;
        for (; ghostIndex < ghostCount; ghostIndex++)
        {
            bririvan_ghostSpriteScript ghost = (bririvan_ghostSpriteScript)ghosts[ghostIndex].GetComponent("bririvan_ghostSpriteScript");
            ghost.isInUse = false;
            ((UISprite)ghosts[ghostIndex].GetComponent(typeof(UISprite))).enabled = false;
        }
        int blastIndex = 0;
        UnityEngine.GameObject[] blasts = this.blastList;
        int blastCount = blasts.Length;
        for (; blastIndex < blastCount; blastIndex++)
        {
            bririvan_blastSpriteScript blast = (bririvan_blastSpriteScript)blasts[blastIndex].GetComponent("bririvan_blastSpriteScript");
            blast.isInUse = false;
            ((UISprite)blasts[blastIndex].GetComponent(typeof(UISprite))).enabled = false;
        }
    }

    public virtual void startBtmSkeleton()
    {
        this.skeletonBtmScript.animate();
    }

    /// <summary>
    /// An unknown mode keeps the clip already assigned. For every mode, playback restarts looped at
    /// volume 0, so the music stays silent until fadeBGM(1) raises it.
    /// </summary>
    public virtual void playBGM(System.String para)
    {
        System.String mode = para;
        if (mode == "chooseRisk")
        {
            this.BGMaudio.clip = this.snd_chooseRisk;
        }
        else
        {
            if (mode == "freegame")
            {
                this.BGMaudio.clip = this.snd_freegameLoop;
            }
            else
            {
                if (mode == "cardgame")
                {
                    this.BGMaudio.clip = this.snd_cardLoop;
                }
                else
                {
                    if (mode == "laddergame")
                    {
                        this.BGMaudio.clip = this.snd_ladderLoop;
                    }
                }
            }
        }
        this.BGMaudio.loop = true;
        this.BGMaudio.volume = ((float)(0));
        this.BGMaudio.Play();
    }

    /// <summary>
    /// Volume is zeroed as well as stopped, so a later Play without a fade also stays silent.
    /// </summary>
    public virtual void stopBGM()
    {
        this.BGMaudio.volume = ((float)(0));
        this.BGMaudio.Stop();
    }

    /// <summary>
    /// dir 0 fades from mainVolume down to 0 over 0.2 seconds; dir 1 fades from 0 up to mainVolume
    /// over 1 second. Any other value only stores fadeDirection. iTween passes each step to
    /// updateBGMfade, and ignoretimescale keeps the fade running when Time.timeScale is 0.
    /// fadeDirection is stored before the tween starts because updateBGMfade reads it.
    /// </summary>
    public virtual void fadeBGM(System.Int32 dir)
    {
        this.fadeDirection = dir;
        if (dir == 0)
        {
            this.BGMaudio.volume = this.mainVolume;
            iTween.ValueTo(this.gameObject,
                           iTween.Hash("from", this.mainVolume, "to", 0, "time", 0.2f, "onUpdate", "updateBGMfade", "ignoretimescale", true));
        }
        else
        {
            if (dir == 1)
            {
                this.BGMaudio.volume = ((float)(0));
                iTween.ValueTo(this.gameObject,
                               iTween.Hash("from", 0, "to", this.mainVolume, "time", 1, "onUpdate", "updateBGMfade", "ignoretimescale", true));
            }
        }
    }

    /// <summary>
    /// iTween callback that sets the volume each frame. A fade down goes silent at 0.05 and below.
    /// </summary>
    public virtual void updateBGMfade(System.Single val)
    {
        // During a fade up fadeDirection is 1, so every value is applied as it comes.
        if (this.fadeDirection == 0 && !(val > 0.05f))
        {
            this.BGMaudio.volume = ((float)(0));
        }
        else
        {
            this.BGMaudio.volume = val;
        }
    }

    /// <summary>
    /// Polls the autostart flags set by the drop-down menu every frame, except while that menu is
    /// open. A flag that turns on while the game is in Attract or WinAttract latches autoStart or
    /// autoTillWin, so each activation starts auto play once. Each latch is cleared when its menu
    /// flag turns off, in any game state.
    /// </summary>
    public virtual void Update()
    {
        if (!welrara.BririvanDandBScript.IsDropDownMenuOpen)
        {
            if (welrara.Slotgame.currentGameState == welrara.Slotgame.GameState.Attract || welrara.Slotgame.currentGameState == welrara.Slotgame.GameState.WinAttract)
            {
                if (welrara.BririvanDandBScript.IsAutostartActive && !this.autoStart)
                {
                    this.attract("auto");
                    this.startButtonPressed = false;
                    this.CancelInvoke("chooseRisk");
                    this.autoStart = true;
                    // A round is scheduled only when buttons are unlocked and no banner is
                    // showing. Otherwise autoStart stays set with no round scheduled, and
                    // unlockAuto checks it when a win sound ends in win mode.
                    if (!this.buttonLock && this.gameMode != "banner")
                    {
                        BririvanDebugScript.Log((object)"button released - round ended - reInvoke auto");
                        this.Invoke("autoStartRound", 0.2f);
                    }
                }
                if (welrara.BririvanDandBScript.IsAutostartUntilWinningActive && !this.autoTillWin)
                {
                    this.autoTillWin = true;
                    this.attract("autoTillWin");
                    this.startButtonPressed = false;
                    if (!this.buttonLock && this.gameMode != "banner")
                    {
                        BririvanDebugScript.Log((object)"button released - round ended - reInvoke auto");
                        // Until-win mode schedules startRound directly instead of autoStartRound.
                        this.Invoke("startRound", 0.2f);
                    }
                }
            }
            if (!welrara.BririvanDandBScript.IsAutostartUntilWinningActive && this.autoTillWin)
            {
                this.autoTillWin = false;
            }
            if (!welrara.BririvanDandBScript.IsAutostartActive && this.autoStart)
            {
                this.autoStart = false;
            }
        }
    }

    /// <summary>
    /// Picks a win sound from the ratio of earnings to bet and calls endOfWinSound after that
    /// clip's length. The bands are: below 4, 4 to 7, 8 to 39, 40 to 79, 80 to 199, 200 to 499, and
    /// 500 and up. For example, earnings 300 and bet 10 give 30, which falls in the 8 to 39 band,
    /// so snd_win_small plays.
    /// </summary>
    public virtual void playWinSound()
    {
        BririvanDebugScript.Log((object)"PLAYWIN");
        this.winSoundPlaying = true;
        // Integer division drops the remainder: earnings 39 and bet 10 give 3, which lands in the
        // lowest band.
        int winFactor = this.earnings / this.bet;
        if (winFactor < 4)
        {
            this.FXaudioWin.PlayOneShot(this.snd_win_tiny, this.mainVolume);
            this.nextRoundWaitTime = this.snd_win_tiny.length;
        }
        else
        {
            if (winFactor < 8)
            {
                this.FXaudioWin.PlayOneShot(this.snd_win_very_small, this.mainVolume);
                this.nextRoundWaitTime = this.snd_win_very_small.length;
            }
            else
            {
                if (winFactor < 40)
                {
                    this.FXaudioWin.PlayOneShot(this.snd_win_small, this.mainVolume);
                    this.nextRoundWaitTime = this.snd_win_small.length;
                }
                else
                {
                    if (winFactor < 80)
                    {
                        this.FXaudioWin.PlayOneShot(this.snd_win_medium, this.mainVolume);
                        this.nextRoundWaitTime = this.snd_win_medium.length;
                    }
                    else
                    {
                        if (winFactor < 200)
                        {
                            this.FXaudioWin.PlayOneShot(this.snd_win_big, this.mainVolume);
                            this.nextRoundWaitTime = this.snd_win_big.length;
                        }
                        else
                        {
                            if (winFactor < 500)
                            {
                                this.FXaudioWin.PlayOneShot(this.snd_win_huge, this.mainVolume);
                                this.nextRoundWaitTime = this.snd_win_huge.length;
                            }
                            else
                            {
                                if (winFactor >= 500)
                                {
                                    this.FXaudioWin.PlayOneShot(this.snd_win_top, this.mainVolume);
                                    this.nextRoundWaitTime = this.snd_win_top.length;
                                }
                            }
                        }
                    }
                }
            }
        }
        // nextRoundWaitTime stays set to the chosen clip's length after this call.
        this.Invoke("endOfWinSound", this.nextRoundWaitTime);
    }

    /// <summary>
    /// Runs once the win clip's length has passed, and what follows depends on gameMode. In "win",
    /// the unlockAuto coroutine decides between auto play and the risk choice. In "freegame", the
    /// music is faded down and reviveBGM starts a fade back up and unlocks the buttons. In
    /// "normal", the buttons are unlocked. Any other mode only clears winSoundPlaying.
    /// </summary>
    public virtual void endOfWinSound()
    {
        this.winSoundPlaying = false;
        BririvanDebugScript.Log((object)("endOfWinSound GM:" + this.gameMode));
        if (this.gameMode == "win")
        {
            this.StartCoroutine(this.unlockAuto());
        }
        else
        {
            if (this.gameMode == "freegame")
            {
                this.fadeBGM(0);
                this.reviveBGM();
            }
            else
            {
                if (this.gameMode == "normal")
                {
                    this.unlockButtons();
                }
            }
        }
    }

    /// <summary>
    /// Clears the flags that hold back input while a win sound plays.
    /// </summary>
    public virtual void unlockButtons()
    {
        BririvanDebugScript.Log((object)("unlockbuttons " + this.gameMode));
        this.buttonLock = false;
        this.winSoundPlaying = false;
    }

    /// <summary>
    /// Coroutine that runs after a win sound in win mode. With autostart on, it unlocks the buttons
    /// and starts counting the win into the points display. It then waits one frame at a time until
    /// that display stops animating, and schedules the next autoStartRound half a second later.
    /// </summary>
    public virtual System.Collections.IEnumerator unlockAuto()
    {
        BririvanDebugScript.Log((object)("wtfAutoAwesome " + this.gameMode));
        if (this.autoStart)
        {
            // Pending chooseRisk and endWinMode invokes are cancelled only when
            // lastAutostardModeOn is false.
            if (!this.lastAutostardModeOn)
            {
                this.CancelInvoke("chooseRisk");
                this.CancelInvoke("endWinMode");
            }
            this.buttonLock = false;
            this.winSoundPlaying = false;
            this.StartCoroutine(this.displayPoints(this.earnings));
            while (this.pointsDisplayNew.IsAnimatingFlag)
            {
                yield return null;
            }
            this.Invoke("autoStartRound", 0.5f);
        }
        else
        {
            // Without autostart and outside a banner, the risk choice opens only if
            // lastAutostardModeOn was set, with endWinMode scheduled 25 seconds later. The flag is
            // then cleared, so this happens once.
            if (this.gameMode != "banner")
            {
                BririvanDebugScript.Log((object)("LAST AUTO MODE" + this.lastAutostardModeOn));
                if (this.lastAutostardModeOn)
                {
                    BririvanDebugScript.Log((object)("BREATHE IN:" + this.lastAutostardModeOn));
                    this.chooseRisk();
                    this.Invoke("endWinMode", 25f);
                    this.lastAutostardModeOn = false;
                }
            }
        }
    }

    /// <summary>
    /// Starts the fade up and unlocks input at once, without waiting for the fade to finish.
    /// </summary>
    public virtual void reviveBGM()
    {
        this.fadeBGM(1);
        this.buttonLock = false;
        this.winSoundPlaying = false;
    }

    /// <summary>
    /// Stops any build-up sound, then plays one according to slideCounter. A count of 3 plays the
    /// first, 4 or 5 the second, and 6 and above the third. Below 3, only the stop happens.
    /// </summary>
    public virtual void playBuildUpFX()
    {
        this.FXaudioBuildUp.Stop();
        if (this.slideCounter == 3)
        {
            BririvanDebugScript.Log((object)"buildup 1");
            this.FXaudioBuildUp.PlayOneShot(this.snd_buildUp1, this.mainVolume);
        }
        else
        {
            if (this.slideCounter > 3 && this.slideCounter < 6)
            {
                BririvanDebugScript.Log((object)"buildup 2");
                this.FXaudioBuildUp.PlayOneShot(this.snd_buildUp2, this.mainVolume);
            }
            else
            {
                if (this.slideCounter >= 6)
                {
                    BririvanDebugScript.Log((object)"buildup 3");
                    this.FXaudioBuildUp.PlayOneShot(this.snd_buildUp3, this.mainVolume);
                }
            }
        }
    }

    /// <summary>
    /// Only copies earnings into earningsTemp; para is not read.
    /// </summary>
    public virtual void playPointSound(System.String para)
    {
        this.earningsTemp = this.earnings;
    }

    /// <summary>
    /// Shows the high-score hint when current credits reach or pass the lowest stored high score.
    /// For example, with a lowest score of 500, credits of 500 show the hint and credits of 499
    /// hide it.
    /// </summary>
    public virtual void flashHiScoreReminder()
    {
        BririvanDebugScript.Log("flash reminder - Lowest, Credits", (object)(welrara.prirorio_highScoreMenuScript.msLowestScore.ToString() + "   " + welrara.Slotgame.creditMeter.Credits.ToString()));
        if (welrara.prirorio_highScoreMenuScript.msLowestScore <= welrara.Slotgame.creditMeter.Credits)
        {
            welrara.BririvanDandBScript.ShowHighscoreHint(true);
        }
        else
        {
            welrara.BririvanDandBScript.ShowHighscoreHint(false);
        }
    }

    /// <summary>
    /// Clicks are handled by the buttonClicked coroutine, which receives the button's name.
    /// </summary>
    public virtual void OnButton(BririvanOnButtonScript button)
    {
        this.StartCoroutine(this.buttonClicked(button.ButtonName));
    }
}
