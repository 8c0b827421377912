// Scene code for bririvan's black/red gamble screen (002: BlackRedRiskScript, CardsScript, CardScript): the
// BlackRedRiskPrefab as the level holds it, and the level objects it works with (the D&B with its buttons and
// digits, cross fade, sounds). bririvan's level reuses BuildPrefab, BuildDandB,
// BuildCrossFade and BuildSounds.
// No art: sprites are blank placeholders; the sounds are blank clips, only BrRgPeakWin keeps its 6.5 s.
using UnityEngine;
using welrara;

public static class BlackRedScene
{
	// The gamble screen's layer: while it runs the camera shows only it, Default and Displays&Buttons.
	public const int LAYER = 9;
	public const int DANDB_LAYER = 8;

	public static readonly string[] SOUNDS = {
		"BrRgLoop", "BrRgLoopEnd", "BrRgDivide", "BrRgPeakWin", "BrRgTable", "BrRgMove", "BrRgNeg", "BrRgPos"
	};

	public static GameObject BuildPrefab ()
	{
		GameObject root = StandInPlayer.Prefab ("BlackRedRiskPrefab");
		root.layer = LAYER;
		// BlackRedRiskScript sits on a child: at the end it deactivates its parent, the root.
		GameObject game = Child (root, "BlackRedRisk", Vector3.zero);
		BlackRedRiskScript risk = game.AddComponent<BlackRedRiskScript> ();
		risk.DivideButton = Button (game, "DivideButton", "Divide", new Vector3 (330, -200, -10));
		risk.DivideButton.AddComponent<DivideButtonScript> ();
		risk.DivideButton.AddComponent<Animation> ();
		risk.PeakDigits = Digits (game, "PeakDigits", new Vector3 (0, 250, -10));
		risk.WinDigits = Digits (game, "WinDigits", new Vector3 (300, 100, -10));
		risk.StakeDigits = Digits (game, "StakeDigits", new Vector3 (300, 0, -10));
		risk.AniPeak = Animated (game, "AniPeak", new Vector3 (0, 150, -20));
		risk.AniLogo = Animated (game, "AniLogo", new Vector3 (0, 0, -30));
		risk.Cards = Child (game, "Cards", Vector3.zero);
		risk.Cards.AddComponent<CardsScript> ().CardPrefab = BuildCardPrefab ();
		// The card turn clips are blank (they end at once) and CardsScript resets the row right after the
		// turn, so the row's move must end with the turn: at once.
		risk.Cards.AddComponent<TransformAnimationScript> ().Duration = 0;
		risk.CardsPosition = new Vector2 (-250, -50);
		return root;
	}

	public static GameObject BuildCardPrefab ()
	{
		GameObject card = StandInPlayer.Prefab ("Card");
		CardScript script = card.AddComponent<CardScript> ();
		script.Diamonds = Sprite (Child (card, "Diamonds", Vector3.zero));
		script.Hearts = Sprite (Child (card, "Hearts", Vector3.zero));
		script.Spades = Sprite (Child (card, "Spades", Vector3.zero));
		script.Clubs = Sprite (Child (card, "Clubs", Vector3.zero));
		script.CardRotation = card.AddComponent<Animation> ();
		return card;
	}

	// The black cover in front of everything, hidden until a fade out.
	public static GameObject BuildCrossFade ()
	{
		GameObject go = Sprite (new GameObject ("CrossFade"));
		go.transform.localPosition = new Vector3 (0, 0, -500);
		go.GetComponent<Renderer> ().enabled = false;
		go.AddComponent<BririvanCrossFadeScript> ();
		return go;
	}

	// The D&B: digits, buttons (with a screen-wide "Screen" button behind them), drop-down menu, hiscore hint.
	public static GameObject BuildDandB (GameObject receiver)
	{
		GameObject go = new GameObject ("DandB") { layer = DANDB_LAYER };
		// built inactive, then woken as a loaded level is: Awake sees the wired fields
		go.SetActive (false);
		go.transform.localPosition = new Vector3 (0, -20, 0);
		BririvanDandBScript dandb = go.AddComponent<BririvanDandBScript> ();
		dandb.ReceivingObject = receiver;
		dandb.Stake = Digits (go, "StakeDisplay", new Vector3 (-300, -250, 0));
		dandb.Credits = Digits (go, "CreditsDisplay", new Vector3 (0, -250, 0));
		dandb.Winning = Digits (go, "WinningDisplay", new Vector3 (0, -250, 0));
		foreach (GameObject digits in new GameObject[] { dandb.Stake, dandb.Credits, dandb.Winning })
			digits.AddComponent<AudioSource> ().clip = new AudioClip { name = "Count" };
		dandb.Winning.SetActive (false);
		dandb.Background = Sprite (Child (go, "Background", new Vector3 (0, 0, 100))).GetComponent<SpriteScript> ();
		dandb.DropDownMenu = Child (go, "DropDownMenu", new Vector3 (-300, 200, -50));
		dandb.HighscoreHint = Sprite (Child (go, "HighscoreHint", new Vector3 (300, 250, 0)));
		string[] names = { "Start", "Left", "Right", "DropDownMenu", "Paytable", "Reels" };
		dandb.Buttons = new BririvanOnButtonScript[names.Length + 3];
		for (int i = 0; i < names.Length; i++)
			dandb.Buttons [i] = Button (go, names [i] + "Button", names [i], new Vector3 (-400 + 160 * i, -200, 0)).GetComponent<BririvanOnButtonScript> ();
		dandb.Buttons [names.Length] = Button (dandb.DropDownMenu, "AutostartButton", "Autostart", new Vector3 (0, 0, 0)).GetComponent<BririvanOnButtonScript> ();
		dandb.Buttons [names.Length + 1] = Button (dandb.DropDownMenu, "AutostartUntilWinningButton", "AutostartUntilWinning", new Vector3 (0, -60, 0)).GetComponent<BririvanOnButtonScript> ();
		GameObject screen = Button (go, "ScreenButton", "Screen", new Vector3 (0, 20, 500));
		screen.GetComponent<BoxCollider> ().size = new Vector3 (960, 640, 1);
		dandb.Buttons [names.Length + 2] = screen.GetComponent<BririvanOnButtonScript> ();
		dandb.DropDownMenu.SetActive (false);
		dandb.HighscoreHint.SetActive (false);
		go.SetActive (true);
		return go;
	}

	public static GameObject BuildSounds ()
	{
		GameObject go = new GameObject ("Sounds");
		go.SetActive (false);
		BririvanSoundsScript sounds = go.AddComponent<BririvanSoundsScript> ();
		sounds.Clips = new AudioClip[SOUNDS.Length];
		for (int i = 0; i < SOUNDS.Length; i++)
			sounds.Clips [i] = new AudioClip { name = SOUNDS [i], length = SOUNDS [i] == "BrRgPeakWin" ? 6.5f : 0 };
		go.SetActive (true);
		return go;
	}

	static GameObject Child (GameObject parent, string name, Vector3 localPosition)
	{
		GameObject go = new GameObject (name) { layer = parent.layer };
		go.transform.parent = parent.transform;
		go.transform.localPosition = localPosition;
		return go;
	}

	// A sprite object: the SpriteScript and the renderer the prefab keeps with it.
	static GameObject Sprite (GameObject go)
	{
		go.AddComponent<MeshRenderer> ();
		go.AddComponent<SpriteScript> ();
		return go;
	}

	static GameObject Button (GameObject parent, string name, string buttonName, Vector3 localPosition)
	{
		GameObject go = Sprite (Child (parent, name, localPosition));
		go.AddComponent<BoxCollider> ().size = new Vector3 (120, 60, 10);
		go.AddComponent<BririvanOnButtonScript> ().ButtonName = buttonName;
		return go;
	}

	// Digits of up to 6 places, lowest first, 30 apart.
	static GameObject Digits (GameObject parent, string name, Vector3 localPosition)
	{
		GameObject go = Child (parent, name, localPosition);
		BririvanSpriteDigitsScript digits = go.AddComponent<BririvanSpriteDigitsScript> ();
		digits.DigitSprites = new SpriteScript[6];
		for (int i = 0; i < digits.DigitSprites.Length; i++)
			digits.DigitSprites [i] = Sprite (Child (go, "Digit" + i, new Vector3 (-30 * i, 0, 0))).GetComponent<SpriteScript> ();
		return go;
	}

	// A frame animation, hidden until it runs.
	static GameObject Animated (GameObject parent, string name, Vector3 localPosition)
	{
		GameObject go = Sprite (Child (parent, name, localPosition));
		go.GetComponent<Renderer> ().enabled = false;
		go.AddComponent<SpriteFrameAniScript> ().FrameCount = 10;
		return go;
	}
}
