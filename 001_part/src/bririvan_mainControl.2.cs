/*
 * Part of the slot game controller that loads the symbol atlases, builds the starting reel grid
 * and drives the spin animations. initReels picks a random start on each reel strip and calls
 * initSymbol to create and place five sprites per reel. init builds the ghost and blast sprite
 * pools and resets the display. A spin begins in startReelRotation, which has startTwist send
 * OnMoveReel to each reel container. Single-transform slides run as the chain startTwistSymbol,
 * endTwistSymbol and twistSymbolEnded, linked by iTween onComplete callbacks that share moveMap,
 * slideSoundLock and the reelDoneCountSymbol/reelDoneEnd counters, and checkWinPatterns starts
 * once the completion count reaches reelDoneEnd.
 */
using UnityEngine;
using System.Collections;

public partial class bririvan_mainControl : MonoBehaviour
{    
    /// <summary>
    /// Plays the bundled intro video full screen on black; any input cancels it, and AspectFill
    /// fills the screen while keeping the aspect ratio, cropping the edges if needed.
    /// </summary>
    public virtual void playIntroMovie() {
        Handheld.PlayFullScreenMovie("bririvanIntro.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput, FullScreenMovieScalingMode.AspectFill);
    }
    
    /// <summary>
    /// Loads every symbol atlas from Resources into fields, once for the normal set and once for
    /// the FG set; the "as UIAtlas" cast leaves a field null if the asset is missing or is not a
    /// UIAtlas, so code using these fields later gets null rather than an exception here.
    /// </summary>
    public virtual void loadSymbolResources() {
        symUncompressed = Resources.Load("welrara/symbols/bririvan_symbols", typeof(UIAtlas)) as UIAtlas;
        sym_9_10_anim = Resources.Load("welrara/symbols/bririvan_sym_9_10", typeof(UIAtlas)) as UIAtlas;
        sym_9_10_blast = Resources.Load("welrara/symbols/bririvan_sym_9_10_slide", typeof(UIAtlas)) as UIAtlas;
        sym_j_q_anim = Resources.Load("welrara/symbols/bririvan_sym_j_q", typeof(UIAtlas)) as UIAtlas;
        sym_j_q_blast = Resources.Load("welrara/symbols/bririvan_sym_j_q_slide", typeof(UIAtlas)) as UIAtlas;
        sym_a_k_anim = Resources.Load("welrara/symbols/bririvan_sym_a_k", typeof(UIAtlas)) as UIAtlas;
        sym_a_k_blast = Resources.Load("welrara/symbols/bririvan_sym_a_k_slide", typeof(UIAtlas)) as UIAtlas;
        sym_buch_leuchter_anim = Resources.Load("welrara/symbols/bririvan_sym_buch_leuchter", typeof(UIAtlas)) as UIAtlas;
        sym_buch_leuchter_blast = Resources.Load("welrara/symbols/bririvan_sym_buch_leuchter_slide", typeof(UIAtlas)) as UIAtlas;
        sym_schloss_uhr_anim = Resources.Load("welrara/symbols/bririvan_sym_schloss_uhr", typeof(UIAtlas)) as UIAtlas;
        sym_schloss_uhr_blast = Resources.Load("welrara/symbols/bririvan_sym_schloss_uhr_slide", typeof(UIAtlas)) as UIAtlas;
        wildcards_anim = Resources.Load("welrara/symbols/bririvan_sym_wildcards", typeof(UIAtlas)) as UIAtlas; 
        sym_earl_blast = Resources.Load("welrara/symbols/bririvan_sym_earl_slide", typeof(UIAtlas)) as UIAtlas; 
        sym_duke_blast = Resources.Load("welrara/symbols/bririvan_sym_duke_slide", typeof(UIAtlas)) as UIAtlas; 
        sym_lord_blast = Resources.Load("welrara/symbols/bririvan_sym_lord_slide", typeof(UIAtlas)) as UIAtlas; 

        // The same symbol groups again from the symbolsFG folder, except that no wildcard atlas is
        // loaded for this set.
        symUncompressed_FG = Resources.Load("welrara/symbolsFG/bririvan_symbols_fg", typeof(UIAtlas)) as UIAtlas;
        sym_9_10_anim_FG = Resources.Load("welrara/symbolsFG/bririvan_sym_9_10_fg", typeof(UIAtlas)) as UIAtlas;
        sym_9_10_blast_FG = Resources.Load("welrara/symbolsFG/bririvan_sym_9_10_slide_fg", typeof(UIAtlas)) as UIAtlas;
        sym_j_q_anim_FG = Resources.Load("welrara/symbolsFG/bririvan_sym_j_q_fg", typeof(UIAtlas)) as UIAtlas;
        sym_j_q_blast_FG = Resources.Load("welrara/symbolsFG/bririvan_sym_j_q_slide_fg", typeof(UIAtlas)) as UIAtlas;
        sym_a_k_anim_FG = Resources.Load("welrara/symbolsFG/bririvan_sym_a_k_fg", typeof(UIAtlas)) as UIAtlas;
        sym_a_k_blast_FG = Resources.Load("welrara/symbolsFG/bririvan_sym_a_k_slide_fg", typeof(UIAtlas)) as UIAtlas;
        sym_buch_leuchter_anim_FG = Resources.Load("welrara/symbolsFG/bririvan_sym_buch_leuchter_fg", typeof(UIAtlas)) as UIAtlas;
        sym_buch_leuchter_blast_FG = Resources.Load("welrara/symbolsFG/bririvan_sym_buch_leuchter_slide_fg", typeof(UIAtlas)) as UIAtlas;
        sym_schloss_uhr_anim_FG = Resources.Load("welrara/symbolsFG/bririvan_sym_schloss_uhr_fg", typeof(UIAtlas)) as UIAtlas;
        sym_schloss_uhr_blast_FG = Resources.Load("welrara/symbolsFG/bririvan_sym_schloss_uhr_slide_fg", typeof(UIAtlas)) as UIAtlas;
        sym_earl_blast_FG = Resources.Load("welrara/symbolsFG/bririvan_sym_earl_slide_fg", typeof(UIAtlas)) as UIAtlas; 
        sym_duke_blast_FG = Resources.Load("welrara/symbolsFG/bririvan_sym_duke_slide_fg", typeof(UIAtlas)) as UIAtlas; 
        sym_lord_blast_FG = Resources.Load("welrara/symbolsFG/bririvan_sym_lord_slide_fg", typeof(UIAtlas)) as UIAtlas; 

        stoneAtlas = Resources.Load("welrara/bririvan_normal", typeof(UIAtlas)) as UIAtlas;

        stones12350 = Resources.Load("welrara/steine/bririvan_steine_1_2_3_50", typeof(UIAtlas)) as UIAtlas;
        stones10203040 = Resources.Load("welrara/steine/bririvan_steine_10_20_30_40", typeof(UIAtlas)) as UIAtlas;
    }

    /// <summary>
    /// Random.Range with int arguments excludes its maximum, so each offset lies in 0..length-6; a
    /// strip of 40 entries gives offsets 0..34, so offset+4 is at most 38 and the modulo below
    /// never actually wraps for these indices.
    /// </summary>
    public virtual void initReels() {
        var reel0Offset = Random.Range(0, reel0Array.length - 5);
        var reel1Offset = Random.Range(0, reel1Array.length - 5);
        var reel2Offset = Random.Range(0, reel2Array.length - 5);
        var reel3Offset = Random.Range(0, reel3Array.length - 5);
        var reel4Offset = Random.Range(0, reel4Array.length - 5);
        
        // Reels 0, 2, 3 and 4 take five consecutive strip entries, slot i getting the entry at
        // offset+i; reel 1 is filled separately below.
        for( var i = 0; i < 5; i++) {
            initSymbol(i, System.Convert.ToInt32(reel0Array[(reel0Offset + i) % reel0Array.length]), 0, (reel0Offset + i) % reel0Array.length);
            initSymbol(i, System.Convert.ToInt32(reel2Array[(reel2Offset + i) % reel2Array.length]), 2, (reel2Offset + i) % reel2Array.length);
            initSymbol(i, System.Convert.ToInt32(reel3Array[(reel3Offset + i) % reel3Array.length]), 3, (reel3Offset + i) % reel3Array.length);
            initSymbol(i, System.Convert.ToInt32(reel4Array[(reel4Offset + i) % reel4Array.length]), 4, (reel4Offset + i) % reel4Array.length);
        }

        // Reel 1's top three slots are not taken from its strip: symbol numbers are tried from 10
        // down to 2, and any number shown in reel 0's slots 0–2 is skipped. If reel 0 shows 10, 7
        // and 3, then 9, 8 and 6 go into reel 1's slots 0, 1 and 2. At most three of the nine
        // candidates can be excluded, so three are always found and the break is always reached.
        var j = 0;
        for(var s=10;s>1;s--) {
            if(System.Convert.ToInt32(reel0Array[reel0Offset % reel0Array.length]) != s
                && System.Convert.ToInt32(reel0Array[(reel0Offset + 1) % reel0Array.length]) != s
                && System.Convert.ToInt32(reel0Array[(reel0Offset + 2) % reel0Array.length]) != s
            ) {
                // The array index recorded for these sprites is s modulo reel 1's strip length,
                // not a position derived from reel1Offset.
                initSymbol(j, s, 1, s % reel1Array.length);
                j++;
                if(j >= 3) {
                    // Once slot 2 is filled, slots 3 and 4 come from reel 1's strip at offset+3
                    // and offset+4, so reel 1 still ends with five symbols.
                    initSymbol(3, System.Convert.ToInt32(reel1Array[(reel1Offset + 3) % reel1Array.length]), 1, (reel1Offset + 3) % reel1Array.length);
                    initSymbol(4, System.Convert.ToInt32(reel1Array[(reel1Offset + 4) % reel1Array.length]), 1, (reel1Offset +4) % reel1Array.length);
                    break;
                }
            }
        }         

        // Each reel's random offset is kept as its last strip position.
        lastReel0Index = reel0Offset;
        lastReel1Index = reel1Offset;
        lastReel2Index = reel2Offset;
        lastReel3Index = reel3Offset;
        lastReel4Index = reel4Offset;

        stringCounter = 5; //starts with five symbols

        // Names every entry of reel 0's strip: 1–4 are the picture symbols, 5–10 the card ranks (9
        // maps to "10" and 10 to "9"), and 11–13 the three wilds; any other number leaves that
        // entry null.
        reel0String = new string[reel0Array.length];
        for( j = 0; j < reel0Array.length; j++) {
            if(System.Convert.ToInt32(reel0Array[j]) == 1) {
                reel0String[j] = "schloss";
            } else if (System.Convert.ToInt32(reel0Array[j]) == 2) {
                 reel0String[j] = "uhr";
            } else if (System.Convert.ToInt32(reel0Array[j]) == 3) {
                reel0String[j] = "buch";
            } else if (System.Convert.ToInt32(reel0Array[j]) == 4) {
                 reel0String[j] = "leuchter";
            } else if (System.Convert.ToInt32(reel0Array[j]) == 5) {
                 reel0String[j] = "A";
            } else if (System.Convert.ToInt32(reel0Array[j]) == 6) {
                 reel0String[j] = "K";
            } else if (System.Convert.ToInt32(reel0Array[j]) == 7) {
                 reel0String[j] = "Q";
            } else if (System.Convert.ToInt32(reel0Array[j]) == 8) {
                 reel0String[j] = "J";
            } else if (System.Convert.ToInt32(reel0Array[j]) == 9) {
                 reel0String[j] = "10";
            } else if (System.Convert.ToInt32(reel0Array[j]) == 10) {
                 reel0String[j] = "9";
            } else if (System.Convert.ToInt32(reel0Array[j]) == 11) {
                 reel0String[j] = "WILD1";
            } else if (System.Convert.ToInt32(reel0Array[j]) == 12) {
                 reel0String[j] = "WILD2";
            } else if (System.Convert.ToInt32(reel0Array[j]) == 13) {
                 reel0String[j] = "WILD3";
            }                        
        }
    }

    /// <summary>
    /// Creates one sprite from the symbol prefab and hands it the symbol number, the current
    /// gameMode and the strip index through its sprite script. It is then stored in slot id of the
    /// list for reelNum, parented to that reel's container and placed at y = -91 + id·136, so slot
    /// 0 sits at -91 and slot 4 at 453. A reelNum outside 0–4 leaves the new object unstored and
    /// unparented in the scene root.
    /// </summary>
    public virtual void initSymbol(int id, int symNum, int reelNum, int arrayIndex) {
        GameObject symbol = null;

        symbol = Instantiate(symbolSprite, new Vector3(0,0,0),Quaternion.identity) as GameObject;

        // SendMessage with its default options requires a receiver, so a prefab without these
        // methods logs an error rather than failing silently.
        symbol.GetComponent("bririvan_spriteScript").SendMessage("setNR", symNum);
        (symbol.GetComponent("bririvan_spriteScript") as bririvan_spriteScript).setSymbol(symNum, gameMode);
        symbol.GetComponent("bririvan_spriteScript").SendMessage("setID", arrayIndex);

        var currentReel = reelNum;
        
        if(currentReel == 0) {
            symbolList0[id] = symbol;
            symbolList0[id].transform.parent = reel0Container;
            // The 136-unit step is the same per-slot distance that startTwist and startTwistSymbol
            // use, so moving a container by amt·136 shifts it exactly amt slots.
            symbolList0[id].transform.localPosition = new Vector3( 0, -91 + id * 136, 0);
            ((symbolList0[id].GetComponent("UISprite") as UISprite) as UISprite).SendMessage("MakePixelPerfect");
            // Names come out like "r2sym3" for reel 2, slot 3.
            symbolList0[id].name = "r"+reelNum+"sym"+id;
            symbolList0[id].GetComponent("bririvan_spriteScript").SendMessage("setReel", reelNum);

        } else if(currentReel == 1) {
            symbolList1[id] = symbol;
            symbolList1[id].transform.parent = reel1Container;
            symbolList1[id].transform.localPosition = new Vector3( 0, -91 + id * 136, 0);
            ((symbolList1[id].GetComponent("UISprite") as UISprite) as UISprite).SendMessage("MakePixelPerfect");
            symbolList1[id].name = "r"+reelNum+"sym"+id;
            symbolList1[id].GetComponent("bririvan_spriteScript").SendMessage("setReel", reelNum);

        } else if(currentReel == 2) {
            symbolList2[id] = symbol;
            symbolList2[id].transform.parent = reel2Container;
            symbolList2[id].transform.localPosition = new Vector3( 0, -91 + id * 136, 0);
            ((symbolList2[id].GetComponent("UISprite") as UISprite) as UISprite).SendMessage("MakePixelPerfect");
            symbolList2[id].name = "r"+reelNum+"sym"+id;
            symbolList2[id].GetComponent("bririvan_spriteScript").SendMessage("setReel", reelNum);

        } else if(currentReel == 3) {
            symbolList3[id] = symbol;
            symbolList3[id].transform.parent = reel3Container;
            symbolList3[id].transform.localPosition = new Vector3( 0, -91 + id * 136, 0);
            ((symbolList3[id].GetComponent("UISprite") as UISprite) as UISprite).SendMessage("MakePixelPerfect");
            symbolList3[id].name = "r"+reelNum+"sym"+id;
            symbolList3[id].GetComponent("bririvan_spriteScript").SendMessage("setReel", reelNum);

        } else if(currentReel == 4) {
            symbolList4[id] = symbol;
            symbolList4[id].transform.parent = reel4Container;
            symbolList4[id].transform.localPosition = new Vector3( 0, -91 + id * 136, 0);
            ((symbolList4[id].GetComponent("UISprite") as UISprite) as UISprite).SendMessage("MakePixelPerfect");
            symbolList4[id].name = "r"+reelNum+"sym"+id;
            symbolList4[id].GetComponent("bririvan_spriteScript").SendMessage("setReel", reelNum);
        }
    }

    /// <summary>
    /// Creates nine ghost sprites under ghostContainer, each told its index through setID and
    /// stored in ghostList at that index; every call instantiates a fresh set and overwrites the
    /// list entries.
    /// </summary>
    public virtual void initGhosts() {
        for(var i=0; i < 9;i++) {
            GameObject ghostSprite = null;
            ghostSprite = Instantiate(ghostSpritePF, new Vector3(0,5,0),Quaternion.identity) as GameObject;
            ghostSprite.transform.parent = ghostContainer;
            (ghostSprite.GetComponent(typeof(UISprite)) as UISprite).MakePixelPerfect();
            ghostSprite.name = "ghost_"+i;
            (ghostSprite.GetComponent("bririvan_ghostSpriteScript") as bririvan_ghostSpriteScript).SendMessage("setID", i);
            ghostList[i] = ghostSprite;
        }
    }

    /// <summary>
    /// Same pattern as initGhosts, for fifteen blast sprites kept in blastList.
    /// </summary>
    public virtual void initBlasts() {
        for(var i=0; i < 15;i++) {
            GameObject blastSprite = null;
            blastSprite = Instantiate(blastSpritePF, new Vector3(0,5,0),Quaternion.identity) as GameObject;
            blastSprite.transform.parent = blastContainer;
            (blastSprite.GetComponent(typeof(UISprite)) as UISprite).MakePixelPerfect();
            blastSprite.name = "blast_"+i;
            (blastSprite.GetComponent("bririvan_blastSpriteScript") as bririvan_blastSpriteScript).SendMessage("setID", i);
            blastList[i] = blastSprite;
        }
    }

    /// <summary>
    /// Attract mode is switched off while the stones are reset, the paytable is hidden and the
    /// ghost and blast pools are built. betAmount runs before the paytable is refreshed with bet.
    /// After comboDemo and the button unlock, the display switches to "store", and only then is
    /// attract mode set to "normal" and the overlay camera disabled.
    /// </summary>
    public virtual void init() {
        attract("off");
        resetStones();
        paytable.hide();
        initGhosts();
        initBlasts();

        betAmount();
        paytable.updateTable(bet);    
        comboDemo(true);        
        buttonLock = false;  

        switchDisplayTypo("store");

        attract("normal");
        overlayCam.enabled = false;
    }

     /// <summary>
     /// Application.LoadLevel replaces the current scene with "KIOSK", tearing down this scene's
     /// objects.
     /// </summary>
     public virtual void resetGame() {
        Application.LoadLevel("KIOSK");
     }

     /// <summary>
     /// Starts all five reels together with spin lengths of 7, 9, 11, 13 and 15 slots, so each
     /// later reel travels farther; the menu is disabled first so it can't be used mid-spin.
     /// </summary>
     public virtual void startReelRotation() {
        SetMenuEnabled(false);
        startTwist(reel0Container, 0, 7);
        startTwist(reel1Container, 0.2f, 9);
        startTwist(reel2Container, 0.4f, 11);
        startTwist(reel3Container, 0.6f, 13);
        startTwist(reel4Container, 0.8f, 15);
        // Advanced by 7, reel 0's slot count; 5 after initReels becomes 12 after the first spin.
        stringCounter += 7; //just do this once
    }


    /// <summary>
    /// Asks the reel container to move itself through OnMoveReel to a target y amt slots lower: a
    /// container at y 0 with amt 7 gets -952. It then plays one of three twist sounds at half
    /// volume.
    /// </summary>
    public virtual void startTwist(Transform reel, float timeOffset, int amt) {
        reel.SendMessage("OnMoveReel", reel.localPosition.y - amt * 136);        

        // With int arguments the upper bound is excluded, so this yields 1, 2 or 3, one per case.
        var twistSoundNum = Random.Range(1,4);
        switch(twistSoundNum) {
            case 1:
            	FXaudio.PlayOneShot(snd_reelTwist1,mainVolume/2);
            	break;
            case 2:
            	FXaudio.PlayOneShot(snd_reelTwist2,mainVolume/2);
            	break;
            case 3:
            	FXaudio.PlayOneShot(snd_reelTwist3,mainVolume/2);
            	break;
        }   
    }

    public virtual void playReelStopSound() {
    	FXaudio.PlayOneShot(snd_reelStop, mainVolume);
    }        

    /// <summary>
    /// Coroutine that slides one reel transform down by amt slots. It waits until moveMap marks
    /// that transform as not moving, then claims it by setting the flag, so two slides on the same
    /// transform don't overlap; the flag is cleared again in twistSymbolEnded.
    /// </summary>
    public virtual IEnumerator startTwistSymbol(Transform reel, float timeOffset, int amt) {
        // The static Equals compares against the stored object, so any stored value other than
        // true counts as not moving.
        while(Equals(true, moveMap[reel]))  {yield return null;}        
        var reelScript = reel.GetComponent("bririvan_spriteScript") as bririvan_spriteScript;
        // Only one slide sound plays until endTwistSymbol releases slideSoundLock, so slides that
        // start together produce a single sound. The sounds rotate: 5 resets to 1 and any smaller
        // value increments, so 0 becomes 1.
        if(!slideSoundLock){
            slideSoundLock = true;
            if(slideSoundNum < 5) {
                slideSoundNum++;
            } else {
                slideSoundNum = 1;
            }    
            switch (slideSoundNum) {
                case 1: FXaudio.PlayOneShot(snd_slide1, mainVolume);
                    break;
                case 2: FXaudio.PlayOneShot(snd_slide2, mainVolume);
                    break;
                case 3: FXaudio.PlayOneShot(snd_slide3, mainVolume);
                    break;
                case 4: FXaudio.PlayOneShot(snd_slide4, mainVolume);
                    break;
                case 5: FXaudio.PlayOneShot(snd_slide5, mainVolume);
                    break;
            }  
        }        
        moveMap[reel] = true;        
        // Waits while the sprite script reports a blast animation offset; the target y below is
        // read only after both waits, from the position the reel has then.
        while (reelScript.blastAnimOffsetApplied) {yield return null;}
        GameObject reelGO = reel.gameObject;
        // The tween waits 0.4 s, then moves linearly for 0.4 s plus timeOffset; with timeOffset
        // 0.2 and amt 2 from y 0, the reel reaches -272 after 0.6 s. On completion iTween calls
        // endTwistSymbol on this object with the reel as its argument.
        var hash = new Boo.Lang.Hash();
        hash.Add("delay", 0.4f);
        hash.Add("time", 0.4f+timeOffset);
        hash.Add("y", reel.localPosition.y - amt * 136 );
        hash.Add("isLocal",true);
        hash.Add("easeType", "linear");
        hash.Add("onCompleteTarget",gameObject);
        hash.Add ("onComplete","endTwistSymbol");
        hash.Add ("onCompleteParams",reel);
        iTween.MoveTo(reelGO, hash);
    }
    
    /// <summary>
    /// Tweens the reel to the y it already has, so even with easeOutElastic the position doesn't
    /// change and this stage acts as a 0.4-second hold before twistSymbolEnded runs; releasing
    /// slideSoundLock here lets the next slide play a sound.
    /// </summary>
    public virtual void endTwistSymbol(Transform reel) {
        GameObject reelGO = reel.gameObject;
        var hash = new Boo.Lang.Hash();
        hash.Add("time", 0.4f);
        hash.Add("y", reel.localPosition.y);
        hash.Add("isLocal",true);
        hash.Add("easeType", "easeOutElastic");
        hash.Add("onCompleteTarget",gameObject);
        hash.Add ("onComplete","twistSymbolEnded");
        hash.Add ("onCompleteParams",reel);
        iTween.MoveTo(reelGO, hash);

        slideSoundLock = false;
        
    }

    /// <summary>
    /// Frees the reel in moveMap and counts the completion. checkWinPatterns starts only when
    /// reelDoneCountSymbol equals reelDoneEnd exactly; the counter then returns to 0 and
    /// reelDoneEnd becomes 100, so no further check starts here until reelDoneEnd is set again or
    /// 100 more completions arrive.
    /// </summary>
    public virtual void twistSymbolEnded(Transform reel) {
        moveMap[reel] = false;
        twistingSymbols--;
        reelDoneCountSymbol++;
        if(reelDoneCountSymbol == reelDoneEnd) {
            BririvanDebugScript.Log("reels done");

            reelDoneCountSymbol = 0;
            reelDoneEnd = 100;
            StartCoroutine(checkWinPatterns());
        }
    }

    private void fixSymbolHack(Transform child) {
    }

}
