/*
 * Holds the state and fixed data of a five-reel game as a Unity MonoBehaviour, declared as a
 * partial class. The constructor builds the reel strips, a ladder of bet steps, ten five-entry
 * line patterns and ten payout tables. Awake then points the ten active reel references (five
 * base-game, five free-game) at either the standard or the alternative strip set, chosen by a
 * PlayerPrefs string, and may play an intro once. The credit handler copies the meter's balance
 * into points and into a static copy, and static fields keep a snapshot of round state that every
 * instance shares.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public partial class bririvan_mainControl : MonoBehaviour
{

    /// <summary>
    /// Awake later overwrites all ten reelN and reelNFG references, so the empty Arrays created
    /// here only matter to code that reads them before Awake has run.
    /// </summary>
    public bririvan_mainControl()
    {
        // bookedPoints and points both start at 10000, the same value as the static savePoints
        // default, so a fresh instance and a never-saved state begin with the same balance.
        bookedPoints = 10000;
        // Placeholders only: each is replaced in Awake by a reference to a real_ or cheat_ strip.
        reel0Array = new Array();
        reel1Array = new Array();
        reel2Array = new Array();
        reel3Array = new Array();
        reel4Array = new Array();
        reel0ArrayFG = new Array();
        reel1ArrayFG = new Array();
        reel2ArrayFG = new Array();
        reel3ArrayFG = new Array();
        reel4ArrayFG = new Array();
        // Standard base-game strip for reel 0, stored as boxed ints in a UnityScript Array, so
        // readers get object values and must convert them. The five standard base strips have
        // different lengths (46, 44, 42, 48 and 47 entries for reels 0 to 4), so any index into a
        // strip has to be bounded by that strip's own length rather than a shared constant.
        real_reel0Array = new Array(new object[]
        {
            1,
            8,
            7,
            10,
            3,
            8,
            4,
            6,
            8,
            7,
            9,
            1,
            7,
            2,
            10,
            8,
            5,
            6,
            9,
            7,
            5,
            3,
            6,
            8,
            5,
            7,
            10,
            6,
            2,
            6,
            4,
            7,
            5,
            8,
            10,
            6,
            7,
            9,
            8,
            6,
            8,
            5,
            10,
            7,
            10,
            9
        });
        // Reel 1 base strip, 44 entries; unlike reel 0 it contains the value 12, which does not
        // appear on the standard reel 0 or reel 4 strips.
        real_reel1Array = new Array(new object[]
        {
            1,
            7,
            10,
            3,
            8,
            4,
            9,
            10,
            6,
            8,
            7,
            6,
            10,
            4,
            9,
            2,
            5,
            6,
            9,
            7,
            10,
            6,
            3,
            6,
            8,
            10,
            6,
            9,
            4,
            12,
            6,
            9,
            4,
            5,
            10,
            6,
            7,
            9,
            6,
            8,
            9,
            10,
            10,
            9
        });
        // Reel 2 base strip, 42 entries, the shortest standard strip; it holds values 11 and 13,
        // each once, and neither appears on the other four standard base strips.
        real_reel2Array = new Array(new object[]
        {
            3,
            8,
            9,
            5,
            10,
            3,
            8,
            11,
            7,
            6,
            4,
            10,
            2,
            8,
            10,
            9,
            7,
            1,
            10,
            5,
            3,
            6,
            8,
            10,
            9,
            7,
            5,
            13,
            6,
            7,
            9,
            2,
            4,
            5,
            10,
            3,
            7,
            9,
            8,
            9,
            10,
            9
        });
        // Reel 3 base strip, 48 entries, the longest standard base strip.
        real_reel3Array = new Array(new object[]
        {
            1,
            4,
            9,
            6,
            7,
            8,
            9,
            5,
            10,
            3,
            8,
            9,
            12,
            7,
            6,
            9,
            7,
            10,
            4,
            2,
            8,
            10,
            9,
            8,
            10,
            7,
            5,
            10,
            3,
            6,
            8,
            10,
            9,
            7,
            8,
            5,
            6,
            9,
            7,
            8,
            10,
            2,
            4,
            5,
            10,
            3,
            7,
            9
        });
        // Reel 4 base strip, 47 entries. cheat_reel4ArrayFG begins with exactly these 47 values
        // before adding 13 more.
        real_reel4Array = new Array(new object[]
        {
            1,
            7,
            10,
            4,
            6,
            8,
            9,
            5,
            10,
            3,
            6,
            8,
            7,
            6,
            4,
            2,
            9,
            8,
            1,
            4,
            5,
            10,
            9,
            8,
            7,
            5,
            10,
            3,
            6,
            10,
            9,
            7,
            5,
            6,
            9,
            7,
            8,
            10,
            2,
            4,
            5,
            10,
            3,
            7,
            9,
            8,
            9
        });
        // Standard free-game strips, used through reelNArrayFG once Awake runs in standard mode.
        // Lengths are 49, 45, 44, 45 and 50 for reels 0 to 4; values 11 to 13 occur on the reel 1,
        // 2 and 3 free-game strips but not on reel 0 or reel 4.
        real_reel0ArrayFG = new Array(new object[]
        {
            8,
            2,
            9,
            7,
            4,
            8,
            9,
            5,
            10,
            8,
            1,
            5,
            9,
            10,
            6,
            7,
            8,
            10,
            7,
            3,
            5,
            9,
            6,
            2,
            7,
            9,
            6,
            7,
            1,
            4,
            8,
            5,
            10,
            8,
            6,
            2,
            9,
            6,
            4,
            2,
            5,
            8,
            7,
            9,
            3,
            8,
            5,
            9,
            10
        });
        // Reel 1 free-game strip; the run 11, 13, 12, 12, 11 places several high values next to
        // each other.
        real_reel1ArrayFG = new Array(new object[]
        {
            4,
            8,
            2,
            9,
            10,
            9,
            7,
            4,
            10,
            11,
            13,
            12,
            12,
            11,
            3,
            10,
            9,
            6,
            8,
            2,
            9,
            6,
            10,
            4,
            9,
            5,
            10,
            13,
            11,
            12,
            6,
            4,
            9,
            10,
            1,
            9,
            6,
            7,
            9,
            10,
            3,
            8,
            9,
            10,
            6
        });
        // Reel 2 free-game strip, 44 entries.
        real_reel2ArrayFG = new Array(new object[]
        {
            3,
            8,
            10,
            7,
            8,
            2,
            10,
            7,
            10,
            8,
            7,
            9,
            4,
            10,
            5,
            7,
            6,
            11,
            12,
            13,
            11,
            13,
            9,
            10,
            8,
            7,
            3,
            13,
            11,
            12,
            4,
            5,
            9,
            6,
            10,
            1,
            8,
            7,
            9,
            5,
            8,
            9,
            7,
            10
        });
        // Reel 3 free-game strip, 45 entries.
        real_reel3ArrayFG = new Array(new object[]
        {
            2,
            6,
            4,
            10,
            8,
            5,
            7,
            10,
            8,
            2,
            12,
            13,
            12,
            11,
            13,
            8,
            6,
            4,
            10,
            9,
            7,
            6,
            10,
            8,
            7,
            3,
            5,
            10,
            12,
            6,
            3,
            6,
            7,
            10,
            1,
            5,
            8,
            6,
            7,
            9,
            10,
            3,
            8,
            7,
            10
        });
        // Reel 4 free-game strip, 50 entries, the longest standard free-game strip.
        real_reel4ArrayFG = new Array(new object[]
        {
            4,
            3,
            8,
            2,
            9,
            7,
            4,
            8,
            10,
            9,
            5,
            7,
            8,
            1,
            5,
            10,
            6,
            7,
            8,
            10,
            3,
            5,
            4,
            9,
            6,
            10,
            7,
            8,
            6,
            10,
            7,
            4,
            6,
            9,
            5,
            10,
            8,
            6,
            2,
            9,
            6,
            1,
            7,
            5,
            8,
            10,
            9,
            3,
            9,
            10
        });
        // The alternative base strips hold the same values in the same order as the standard
        // free-game strips, reel for reel (cheat_reel0Array matches real_reel0ArrayFG, and so on
        // up to reel 4). They are separate Array objects, so editing one set does not change the
        // other; a change meant for both has to be made twice.
        cheat_reel0Array = new Array(new object[]
        {
            8,
            2,
            9,
            7,
            4,
            8,
            9,
            5,
            10,
            8,
            1,
            5,
            9,
            10,
            6,
            7,
            8,
            10,
            7,
            3,
            5,
            9,
            6,
            2,
            7,
            9,
            6,
            7,
            1,
            4,
            8,
            5,
            10,
            8,
            6,
            2,
            9,
            6,
            4,
            2,
            5,
            8,
            7,
            9,
            3,
            8,
            5,
            9,
            10
        });
        cheat_reel1Array = new Array(new object[]
        {
            4,
            8,
            2,
            9,
            10,
            9,
            7,
            4,
            10,
            11,
            13,
            12,
            12,
            11,
            3,
            10,
            9,
            6,
            8,
            2,
            9,
            6,
            10,
            4,
            9,
            5,
            10,
            13,
            11,
            12,
            6,
            4,
            9,
            10,
            1,
            9,
            6,
            7,
            9,
            10,
            3,
            8,
            9,
            10,
            6
        });
        cheat_reel2Array = new Array(new object[]
        {
            3,
            8,
            10,
            7,
            8,
            2,
            10,
            7,
            10,
            8,
            7,
            9,
            4,
            10,
            5,
            7,
            6,
            11,
            12,
            13,
            11,
            13,
            9,
            10,
            8,
            7,
            3,
            13,
            11,
            12,
            4,
            5,
            9,
            6,
            10,
            1,
            8,
            7,
            9,
            5,
            8,
            9,
            7,
            10
        });
        cheat_reel3Array = new Array(new object[]
        {
            2,
            6,
            4,
            10,
            8,
            5,
            7,
            10,
            8,
            2,
            12,
            13,
            12,
            11,
            13,
            8,
            6,
            4,
            10,
            9,
            7,
            6,
            10,
            8,
            7,
            3,
            5,
            10,
            12,
            6,
            3,
            6,
            7,
            10,
            1,
            5,
            8,
            6,
            7,
            9,
            10,
            3,
            8,
            7,
            10
        });
        cheat_reel4Array = new Array(new object[]
        {
            4,
            3,
            8,
            2,
            9,
            7,
            4,
            8,
            10,
            9,
            5,
            7,
            8,
            1,
            5,
            10,
            6,
            7,
            8,
            10,
            3,
            5,
            4,
            9,
            6,
            10,
            7,
            8,
            6,
            10,
            7,
            4,
            6,
            9,
            5,
            10,
            8,
            6,
            2,
            9,
            6,
            1,
            7,
            5,
            8,
            10,
            9,
            3,
            9,
            10
        });
        // Alternative free-game strip for reel 0, identical in content to real_reel0ArrayFG and to
        // cheat_reel0Array, though each is a separate object.
        cheat_reel0ArrayFG = new Array(new object[]
        {
            8,
            2,
            9,
            7,
            4,
            8,
            9,
            5,
            10,
            8,
            1,
            5,
            9,
            10,
            6,
            7,
            8,
            10,
            7,
            3,
            5,
            9,
            6,
            2,
            7,
            9,
            6,
            7,
            1,
            4,
            8,
            5,
            10,
            8,
            6,
            2,
            9,
            6,
            4,
            2,
            5,
            8,
            7,
            9,
            3,
            8,
            5,
            9,
            10
        });
        // Alternative free-game strip for reel 1, 50 entries; the first 27 are only the values 11,
        // 12 and 13, followed by 23 mixed lower values.
        cheat_reel1ArrayFG = new Array(new object[]
        {
            12,
            12,
            11,
            13,
            13,
            12,
            11,
            12,
            11,
            12,
            12,
            11,
            13,
            13,
            12,
            11,
            12,
            11,
            12,
            12,
            11,
            13,
            13,
            12,
            11,
            12,
            11,
            4,
            3,
            8,
            2,
            9,
            7,
            4,
            8,
            10,
            9,
            5,
            7,
            8,
            1,
            5,
            10,
            6,
            7,
            2,
            9,
            10,
            6,
            7
        });
        // Alternative free-game strip for reel 2, 50 entries, with long runs made up only of 11 to
        // 13 separated by short runs of lower values.
        cheat_reel2ArrayFG = new Array(new object[]
        {
            12,
            12,
            11,
            13,
            13,
            12,
            11,
            12,
            8,
            7,
            5,
            4,
            10,
            11,
            12,
            12,
            11,
            13,
            13,
            5,
            10,
            6,
            9,
            12,
            11,
            12,
            11,
            12,
            9,
            7,
            4,
            8,
            10,
            12,
            11,
            13,
            13,
            12,
            11,
            12,
            11,
            4,
            3,
            8,
            2,
            9,
            5,
            7,
            8,
            1
        });
        // Alternative free-game strip for reel 3, 51 entries, again dominated by runs of 11 to 13.
        cheat_reel3ArrayFG = new Array(new object[]
        {
            12,
            12,
            11,
            13,
            13,
            12,
            11,
            12,
            11,
            4,
            7,
            8,
            10,
            9,
            12,
            12,
            11,
            13,
            13,
            12,
            11,
            12,
            11,
            12,
            12,
            11,
            13,
            13,
            12,
            11,
            12,
            11,
            4,
            3,
            8,
            2,
            9,
            7,
            4,
            8,
            10,
            9,
            5,
            7,
            8,
            1,
            5,
            10,
            6,
            8,
            6
        });
        // Alternative free-game strip for reel 4, 60 entries: the 47 values of real_reel4Array
        // followed by 13 more.
        cheat_reel4ArrayFG = new Array(new object[]
        {
            1,
            7,
            10,
            4,
            6,
            8,
            9,
            5,
            10,
            3,
            6,
            8,
            7,
            6,
            4,
            2,
            9,
            8,
            1,
            4,
            5,
            10,
            9,
            8,
            7,
            5,
            10,
            3,
            6,
            10,
            9,
            7,
            5,
            6,
            9,
            7,
            8,
            10,
            2,
            4,
            5,
            10,
            3,
            7,
            9,
            8,
            9,
            8,
            1,
            5,
            10,
            2,
            9,
            7,
            4,
            8,
            10,
            8,
            1,
            5
        });
        // Eight slots each, left null here; the GameObjects are assigned elsewhere.
        fireWorksList_ladder = new GameObject[8];
        fireWorksList_cards = new GameObject[8];
        // Ten bet steps, ascending from 10 to 200; the gaps grow from 10 to 50 as the steps rise.
        betLadder = new Array(new object[]
        {
            10,
            20,
            30,
            40,
            50,
            60,
            80,
            100,
            150,
            200
        });
        // Ten line patterns with five entries each, one per reel, giving a row index from 0 to 2
        // on that reel. new int[5] is all zeros, the pattern that stays on row 0. For example, {2,
        // 1, 0, 1, 2} uses row 2 on reel 0, row 1 on reel 1, row 0 on reel 2, then climbs back to
        // row 2 on reel 4.
        allPatterns = new[]
        {
            new[] {1, 1, 1, 1, 1},
            new[] {2, 2, 2, 2, 2},
            new int[5],
            new[] {2, 1, 0, 1, 2},
            new[] {0, 1, 2, 1, 0},
            new[] {2, 2, 1, 0, 0},
            new[] {0, 0, 1, 2, 2},
            new[] {1, 2, 2, 2, 1},
            new[] {1, 0, 0, 0, 1},
            new[] {2, 1, 1, 1, 2}
        };
        // Ten payout tables with three ascending values each; wt1 has the widest spread, from 5 to
        // 500.
        wt1 = new Array(new object[]
        {
            5,
            50,
            500
        });
        wt2 = new Array(new object[]
        {
            5,
            20,
            200
        });
        wt3 = new Array(new object[]
        {
            5,
            15,
            100
        });
        wt4 = new Array(new object[]
        {
            3,
            10,
            50
        });
        // wt5 and wt6 begin with the boxed float 1.5f while their other entries are boxed ints, so
        // code reading these tables must convert each object to a number instead of casting them
        // all to one type.
        wt5 = new Array(new object[]
        {
            1.5f,
            5,
            20
        });
        wt6 = new Array(new object[]
        {
            1.5f,
            5,
            20
        });
        // wt7 to wt10 hold the same three values, 1, 3 and 12, but each is a separate Array
        // object.
        wt7 = new Array(new object[]
        {
            1,
            3,
            12
        });
        wt8 = new Array(new object[]
        {
            1,
            3,
            12
        });
        wt9 = new Array(new object[]
        {
            1,
            3,
            12
        });
        wt10 = new Array(new object[]
        {
            1,
            3,
            12
        });
        // Nine ghost slots and fifteen blast slots, all null until they are filled elsewhere.
        ghostList = new GameObject[9];
        blastList = new GameObject[15];
        // The live mode strings start as "normal", the same as the static saveGameMode and
        // saveLastGameMode defaults, so the live and saved modes agree before anything is stored.
        gameMode = "normal";
        lastGameMode = "normal";
        points = 10000;
        symbolList = new Array();
        // Starts locked; nothing in this constructor clears it.
        buttonLock = true;
        slideSoundNum = 1;
        moveMap = new Hash();
        // Ten slots, the same count as the entries in allPatterns.
        patternChecker = new int[10];
        // Three slots per reel, the same count as the row values 0 to 2 used in allPatterns.
        ComboSymbolsPosWheel0 = new int[3];
        ComboSymbolsPosWheel1 = new int[3];
        ComboSymbolsPosWheel2 = new int[3];
        ComboSymbolsPosWheel3 = new int[3];
        ComboSymbolsPosWheel4 = new int[3];
    }

    public int       bookedPoints;
    public int       allBets;
    public float     overallQuote;
    public GameObject PrirorioGameLogic;
    public GameObject LadderRiskPrefab;
    public GameObject BlackRedRiskPrefab;
    public Camera     PrirorioCamera;
    /// <summary>
    /// Private int kept next to the camera references; nothing else in this class changes it.
    /// </summary>
    private           int mMemCullingMask;
    private GameObject mLadderRiskGame;

    /// <summary>
    /// The score argument only goes to the log. The balance itself is read from the credit meter's
    /// Credits after CreditMeter.Reset() has run, then written both to points and to the static
    /// savePoints, which keeps the shared saved copy in step with the live value.
    /// </summary>
    public virtual void OnNewScoreAdded(int score)
    {
        BririvanDebugScript.Log("OnNewScoreAdded", score);
        CreditMeter.Reset();
        points          = welrara.Slotgame.creditMeter.Credits;
        savePoints = points;
    }

    /// <summary>
    /// Only a close (openFlag false) does anything: it starts the displayPoints coroutine with 0 to
    /// redraw the points display. Opening the menu is only logged.
    /// </summary>
    public virtual void OnDropDownMenuOpen(bool openFlag)
    {
        BririvanDebugScript.Log("OnDropDownMenuOpen", openFlag);
        if (!openFlag)
            StartCoroutine(displayPoints(0));
    }

    private bririvan_paytableScript paytable;

    private bririvan_lineDisplayScript lineDisplayCon;

    private bririvan_ivyScript ivyConR;

    private bririvan_ivyScript ivyConL;

    public GameObject symbolSprite;

    public GameObject blastSpritePF;

    public Transform blastContainer;

    public Transform reel0Container;

    public Transform reel1Container;

    public Transform reel2Container;

    public Transform reel3Container;

    public Transform reel4Container;

    public AudioClip snd_buttonClick;

    public AudioClip snd_reelTwist1;

    public AudioClip snd_reelTwist2;

    public AudioClip snd_reelTwist3;

    public AudioClip snd_reelStop;

    public AudioClip snd_winLine1;

    public AudioClip snd_winLine2;

    public AudioClip snd_winLine3;

    public AudioClip snd_winLine4;

    public AudioClip snd_winLine5;

    public AudioClip snd_winLine6;

    public AudioClip snd_winLine7;

    public AudioClip snd_winLine8;

    public AudioClip snd_winLine9;

    public AudioClip snd_winLine10;

    public AudioClip snd_win_tiny;

    public AudioClip snd_win_very_small;

    public AudioClip snd_win_small;

    public AudioClip snd_win_medium;

    public AudioClip snd_win_big;

    public AudioClip snd_win_huge;

    public AudioClip snd_win_top;

    public AudioClip snd_blast;

    public AudioClip snd_slide1;

    public AudioClip snd_slide2;

    public AudioClip snd_slide3;

    public AudioClip snd_slide4;

    public AudioClip snd_slide5;

    public AudioClip snd_stone;

    public AudioClip snd_buildUp1;

    public AudioClip snd_buildUp2;

    public AudioClip snd_buildUp3;

    public AudioClip snd_freegameLoop;

    public AudioClip snd_bannerShow;

    public AudioClip snd_bannerShowCoins;

    public AudioClip snd_bannerHide;

    public AudioClip snd_ghost;

    public AudioClip snd_ivy;

    public AudioClip snd_cardLoop;

    public AudioClip snd_chooseRisk;

    public AudioClip snd_ladderLoop;

    public AudioClip snd_Bet;

    public AudioClip snd_maxBet;

    public AudioClip snd_pointsStart;

    public AudioClip snd_pointsEnd;

    public AudioClip snd_autoStartOn;

    public AudioClip snd_autoStartOff;

    public AudioClip snd_dropDown_in;

    public AudioClip snd_dropDown_out;

    /// <summary>
    /// Left null by the constructor; it is not part of the reel Array data built there.
    /// </summary>
    public string[] reel0String;

    /// <summary>
    /// Active base-game strips, one per reel. After Awake each one is the same object as either
    /// real_reelNArray or cheat_reelNArray, not a copy, so changing an entry through it changes
    /// that source strip too.
    /// </summary>
    public Array reel0Array;

    public Array reel1Array;

    public Array reel2Array;

    public Array reel3Array;

    public Array reel4Array;

    /// <summary>
    /// Active free-game strips, aliased in Awake in the same way to either real_reelNArrayFG or
    /// cheat_reelNArrayFG.
    /// </summary>
    public Array reel0ArrayFG;

    public Array reel1ArrayFG;

    public Array reel2ArrayFG;

    public Array reel3ArrayFG;

    public Array reel4ArrayFG;

    public Array real_reel0Array;

    public Array real_reel1Array;

    public Array real_reel2Array;

    public Array real_reel3Array;

    public Array real_reel4Array;

    public Array real_reel0ArrayFG;

    public Array real_reel1ArrayFG;

    public Array real_reel2ArrayFG;

    public Array real_reel3ArrayFG;

    public Array real_reel4ArrayFG;

    public Array cheat_reel0Array;

    public Array cheat_reel1Array;

    public Array cheat_reel2Array;

    public Array cheat_reel3Array;

    public Array cheat_reel4Array;

    public Array cheat_reel0ArrayFG;

    public Array cheat_reel1ArrayFG;

    public Array cheat_reel2ArrayFG;

    public Array cheat_reel3ArrayFG;

    public Array cheat_reel4ArrayFG;

    public GameObject[] symbolList0;

    public GameObject[] symbolList1;

    public GameObject[] symbolList2;

    public GameObject[] symbolList3;

    public GameObject[] symbolList4;

    /// <summary>
    /// Per-reel ints that have static counterparts, saveReel0Index to saveReel4Index.
    /// </summary>
    public int lastReel0Index;

    public int lastReel1Index;

    public int lastReel2Index;

    public int lastReel3Index;

    public int lastReel4Index;

    /// <summary>
    /// Per-reel counters that have static counterparts, saveSymCounter0 to saveSymCounter4.
    /// </summary>
    public int symCounter0;

    public int symCounter1;

    public int symCounter2;

    public int symCounter3;

    public int symCounter4;

    public UIPanel reelClippingPanel;

    public Camera cam;

    public Camera overlayCam;

    public UIAtlas symUncompressed;

    public UIAtlas sym_9_10_anim;

    public UIAtlas sym_9_10_blast;

    public UIAtlas sym_j_q_anim;

    public UIAtlas sym_j_q_blast;

    public UIAtlas sym_a_k_anim;

    public UIAtlas sym_a_k_blast;

    public UIAtlas sym_buch_leuchter_anim;

    public UIAtlas sym_buch_leuchter_blast;

    public UIAtlas sym_schloss_uhr_anim;

    public UIAtlas sym_schloss_uhr_blast;

    public UIAtlas wildcards_anim;

    public UIAtlas sym_earl_blast;

    public UIAtlas sym_duke_blast;

    public UIAtlas sym_lord_blast;

    public UIAtlas symUncompressed_FG;

    public UIAtlas sym_9_10_anim_FG;

    public UIAtlas sym_9_10_blast_FG;

    public UIAtlas sym_j_q_anim_FG;

    public UIAtlas sym_j_q_blast_FG;

    public UIAtlas sym_a_k_anim_FG;

    public UIAtlas sym_a_k_blast_FG;

    public UIAtlas sym_buch_leuchter_anim_FG;

    public UIAtlas sym_buch_leuchter_blast_FG;

    public UIAtlas sym_schloss_uhr_anim_FG;

    public UIAtlas sym_schloss_uhr_blast_FG;

    public UIAtlas sym_earl_blast_FG;

    public UIAtlas sym_duke_blast_FG;

    public UIAtlas sym_lord_blast_FG;

    public UIAtlas atlasNormal;

    public UIAtlas atlasFreegame;

    public UIAtlas atlasPaytableNormal;

    public UIAtlas atlasPaytableFreegame;

    public UIAtlas stoneAtlas;

    public UIAtlas stones12350;

    public UIAtlas stones10203040;

    public UISprite topC;

    public UISprite topR;

    public UISprite topL;

    public UISprite centerL;

    public UISprite centerR;

    public UISprite steg1;

    public UISprite steg2;

    public UISprite steg3;

    public UISprite steg4;

    public UISprite paytableL;

    public UISprite paytableR;

    public BririvanSpriteDigitsScript pointsDisplayNew;

    public BririvanSpriteDigitsScript betDisplayNew;

    public UISprite demoLines;

    public UISprite demoLineNumL;

    public UISprite demoLineNumR;

    public GameObject lineDisplay;

    public UISprite stone0;

    public UISprite stone1;

    public UISprite stone2;

    public UISprite stone10;

    public UISprite stone20;

    public UISprite stone30;

    public UISprite stone40;

    public UISprite stone50;

    public UISprite skeleton;

    private bririvan_stoneScript stone0Script;

    private bririvan_stoneScript stone1Script;

    private bririvan_stoneScript stone2Script;

    private bririvan_stoneScript stone10Script;

    private bririvan_stoneScript stone20Script;

    private bririvan_stoneScript stone30Script;

    private bririvan_stoneScript stone40Script;

    private bririvan_stoneScript stone50Script;

    private bririvan_skeletonScript skeletonScript;

    public GameObject ivySpriteL;

    public GameObject ivySpriteR;

    public bool ivyAnimRunning;

    public UISprite displayTypo_win;

    public UISprite displayTypo_store;

    public GameObject banner;

    private bririvan_bannerScript bannerScript;

    public GameObject skeletonBTM;

    private bririvan_skeletonBtmScript skeletonBtmScript;

    public UISprite hiScoreReminder;

    public UISprite logo;

    public UISprite FGtext1;

    public UISprite FGtext2;

    public UILabel FGlabel1;

    public UILabel FGlabel2;

    public UIPanel fireWorksPanel_ladder;

    public UIPanel fireWorksPanel_cards;

    public GameObject[] fireWorksList_ladder;

    public GameObject[] fireWorksList_cards;

    /// <summary>
    /// Filled by the constructor with ten ascending steps; betStep starts at 0 and, like
    /// saveBetStep, is stored as a plain int.
    /// </summary>
    private Array betLadder;

    private int betStep;

    /// <summary>
    /// Built in the constructor as ten patterns of five row indices.
    /// </summary>
    public int[][] allPatterns;

    /// <summary>
    /// Left unassigned by the constructor, unlike the ten wt tables.
    /// </summary>
    public Array winTable;

    public Array wt1;

    public Array wt2;

    public Array wt3;

    public Array wt4;

    public Array wt5;

    public Array wt6;

    public Array wt7;

    public Array wt8;

    public Array wt9;

    public Array wt10;

    public Transform ghostContainer;

    public GameObject ghostSpritePF;

    public GameObject[] ghostList;

    public GameObject[] blastList;

    /// <summary>
    /// Free-text mode names, each paired with a static saved copy that also defaults to "normal".
    /// </summary>
    public string gameMode;

    public string lastGameMode;

    public bool roundStarted;

    private int reelDoneCount;

    /// <summary>
    /// Set from the credit meter in OnNewScoreAdded, which also copies it into savePoints.
    /// </summary>
    public int points;

    public int bet;

    public int amountWon;

    public int earnings;

    public int slideCounter;

    public int freegames;

    public int freegamesPlayed;

    public int freeGamePoints;

    public long mFreegameBeginCredits;

    /// <summary>
    /// Created empty in the constructor, separate from the five per-reel symbolList0 to symbolList4
    /// arrays.
    /// </summary>
    public Array symbolList;

    public float nextRoundWaitTime;

    public bool buttonLock;

    public bool autoStart;

    public bool autoStartToggled;

    public bool chooseRiskTimeDone;

    public bool displayPointsDone;

    public bool winSoundPlaying;

    public float buttonStartTime;

    public float buttonTime;

    public bool winModeCanceled;

    public bool autoTillWin;

    public AudioSource FXaudio;

    public AudioSource BGMaudio;

    public AudioSource FXaudioWin;

    public AudioSource FXaudioBuildUp;

    public AudioSource FXaudioPoints;

    public bool BGMstopped;

    public float mainVolume;

    public bool paused;

    public bool buttonsBlocked;

    public bool startRoundPossible;

    /// <summary>
    /// Changed through SetMenuEnabled, which also forwards the value to the drop-down menu; a
    /// direct assignment here would leave the menu out of step.
    /// </summary>
    public bool menuEnabled;

    private int stringCounter;

    public bool slideSoundLock;

    public int slideSoundNum;

    /// <summary>
    /// Created empty in the constructor.
    /// </summary>
    public Hash moveMap;

    private int reelDoneCountSymbol;

    private int reelDoneEnd;

    private GameObject temp1;

    private GameObject temp2;

    private GameObject temp3;

    private GameObject temp4;

    private GameObject temp5;

    public int twistingSymbols;

    public int amountTwistSymbolsWheel0;

    public int amountTwistSymbolsWheel1;

    public int amountTwistSymbolsWheel2;

    public int amountTwistSymbolsWheel3;

    public int amountTwistSymbolsWheel4;

    /// <summary>
    /// Ten ints, allocated in the constructor with the same count as allPatterns.
    /// </summary>
    public int[] patternChecker;

    /// <summary>
    /// Three ints per reel, each array allocated in the constructor and zero-filled.
    /// </summary>
    public int[] ComboSymbolsPosWheel0;
    public int[] ComboSymbolsPosWheel1;
    public int[] ComboSymbolsPosWheel2;
    public int[] ComboSymbolsPosWheel3;
    public int[] ComboSymbolsPosWheel4;
    public bool comboFound;
    public bool comboFoundFreegame;
    public bool blastFXlock;
    public bool ghostFXlock;
    private bool lastAutostardModeOn;
    public int freeGameDisplayAmount;
    private int tmpEarningsBeforeBannerEnd;
    private int increaseScoreCounter;
    private int a;
    private int tempInp;
    public int displayStep;
    private int tempAdditionalSubtrahend;
    public int oldFirstNumbers;
    public int newFirstNumbers;
    public int newLastNumbers;
    private float stepCounterScore;
    private float CounterTempScore;
    private bool startPressedInAutostartMode;
    private string pointsEarningsDisplay;
    private string pointsEarningsDisplaySmall;

    // Save Game State variables

    [NonSerialized]
    static bool validSavedGameState;

    /// <summary>
    /// The save fields below are static, so a single copy is shared by every instance of this class
    /// and lasts as long as the running program, beyond the life of any one component; they are
    /// lost when the process exits. Their defaults match the constructor's starting values for mode
    /// and points.
    /// </summary>
    [NonSerialized]
    static string saveGameMode     = "normal";
    [NonSerialized]
    static string saveLastGameMode = "normal";

    /// <summary>
    /// Written in OnNewScoreAdded from the credit meter, always together with points.
    /// </summary>
    [NonSerialized]
    static int savePoints = 10000;

    /// <summary>
    /// One pair of five-entry arrays per reel, zero-filled; NR and ID are separate Arrays, so each
    /// pair has to be kept in step by whatever code writes them.
    /// </summary>
    [NonSerialized]
    static Array saveReel0NRData = new Array(new object[] {0, 0, 0, 0, 0});
    [NonSerialized]
    static Array saveReel0IDData = new Array(new object[] {0, 0, 0, 0, 0});
    [NonSerialized]
    static Array saveReel1NRData = new Array(new object[] {0, 0, 0, 0, 0});
    [NonSerialized]
    static Array saveReel1IDData = new Array(new object[] {0, 0, 0, 0, 0});
    [NonSerialized]
    static Array saveReel2NRData = new Array(new object[] {0, 0, 0, 0, 0});
    [NonSerialized]
    static Array saveReel2IDData = new Array(new object[] {0, 0, 0, 0, 0});
    [NonSerialized]
    static Array saveReel3NRData = new Array(new object[] {0, 0, 0, 0, 0});
    [NonSerialized]
    static Array saveReel3IDData = new Array(new object[] {0, 0, 0, 0, 0});
    [NonSerialized]
    static Array saveReel4NRData = new Array(new object[] {0, 0, 0, 0, 0});
    [NonSerialized]
    static Array saveReel4IDData = new Array(new object[] {0, 0, 0, 0, 0});

    /// <summary>
    /// Static copies of lastReel0Index to lastReel4Index; they default to 0, which is a valid first
    /// index into every strip.
    /// </summary>
    [NonSerialized]
    static int saveReel0Index;
    [NonSerialized]
    static int saveReel1Index;
    [NonSerialized]
    static int saveReel2Index;
    [NonSerialized]
    static int saveReel3Index;
    [NonSerialized]
    static int saveReel4Index;

    /// <summary>
    /// Static copies of symCounter0 to symCounter4.
    /// </summary>
    [NonSerialized]
    static int saveSymCounter0;
    [NonSerialized]
    static int saveSymCounter1;
    [NonSerialized]
    static int saveSymCounter2;
    [NonSerialized]
    static int saveSymCounter3;
    [NonSerialized]
    static int saveSymCounter4;

    /// <summary>
    /// Static copies of the round flag and of the reel-done counter.
    /// </summary>
    [NonSerialized]
    static bool saveRoundStarted;

    [NonSerialized]
    static int saveReelDoneCount;

    /// <summary>
    /// Static copies of bet and betStep.
    /// </summary>
    [NonSerialized]
    static int saveBet;
    [NonSerialized]
    static int saveBetStep;

    [NonSerialized]
    static int saveAmountWon;
    [NonSerialized]
    static int saveEarnings;

    /// <summary>
    /// Static copies of slide and free-game counters and of free-game points.
    /// </summary>
    [NonSerialized]
    static int saveSlideCounter;
    [NonSerialized]
    static int saveFreegames;
    [NonSerialized]
    static int saveFreegamesPlayed;
    [NonSerialized]
    static int saveFreeGamePoints;

    private bool disableSave;
    private int  fadeDirection;

    public int earningsTemp;
    private bool startButtonPressed;

    /// <summary>
    /// Returns the locally stored flag; it does not ask the drop-down menu for its own state.
    /// </summary>
    public virtual bool IsMenuEnabled()
    {
        return menuEnabled;
    }

    /// <summary>
    /// Keeps the local flag and the drop-down menu in step by setting both in one call; use this
    /// instead of assigning menuEnabled directly.
    /// </summary>
    public virtual void SetMenuEnabled(bool bEnabled)
    {
        menuEnabled = bEnabled;
        welrara.BririvanDandBScript.EnableDropDownMenu(bEnabled);
    }

    /// <summary>
    /// Awake picks the active reel strips before any other code reads them, shows the overlay
    /// camera, disables the menu, and plays the intro only when the stored showIntro flag is 1.
    /// </summary>
    public virtual void Awake()
    {
        // Stops the device screen from dimming or sleeping while this component is active.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // Turns debug logging on, so the mode messages logged just below are always emitted.
        BririvanDebugScript.DebugEnabledFlag = true;

        // Compares a stored string; when the key is missing PlayerPrefs.GetString returns an empty
        // string, which does not match, so the standard strips are the fallback.
        if (UnityEngine.PlayerPrefs.GetString("welraRaMode") == "ultra")
        {
            BririvanDebugScript.Log("cheat mode");

            // Reference assignments: the active fields become the same Array objects as the chosen
            // set. In this branch the base reels get strips whose content equals the standard
            // free-game strips.
            reel0Array     = cheat_reel0Array;
            reel1Array     = cheat_reel1Array;
            reel2Array     = cheat_reel2Array;
            reel3Array     = cheat_reel3Array;
            reel4Array     = cheat_reel4Array;
            reel0ArrayFG   = cheat_reel0ArrayFG;
            reel1ArrayFG   = cheat_reel1ArrayFG;
            reel2ArrayFG   = cheat_reel2ArrayFG;
            reel3ArrayFG   = cheat_reel3ArrayFG;
            reel4ArrayFG   = cheat_reel4ArrayFG;
        }
        else
        {
            BririvanDebugScript.Log("standard mode");

            // Standard mode: the base-game and free-game references point at the real_ strips of
            // the same reel.
            reel0Array     = real_reel0Array;
            reel1Array     = real_reel1Array;
            reel2Array     = real_reel2Array;
            reel3Array     = real_reel3Array;
            reel4Array     = real_reel4Array;
            reel0ArrayFG   = real_reel0ArrayFG;
            reel1ArrayFG   = real_reel1ArrayFG;
            reel2ArrayFG   = real_reel2ArrayFG;
            reel3ArrayFG   = real_reel3ArrayFG;
            reel4ArrayFG   = real_reel4ArrayFG;
        }

        // Enabled before the menu and intro steps below.
        overlayCam.enabled = true;

        // Goes through SetMenuEnabled so the drop-down menu is disabled as well as the local flag.
        SetMenuEnabled(false);
        // PlayerPrefs.GetInt returns 0 for a missing key, so the intro only plays when the flag
        // was explicitly stored as 1.
        if (UnityEngine.PlayerPrefs.GetInt("showIntro") == 1)
        {
            playIntroMovie();
            // Clearing the flag right after starting the intro means a later Awake will not play
            // it again until something sets showIntro back to 1.
            UnityEngine.PlayerPrefs.SetInt("showIntro", 0);
        }
    }
}
