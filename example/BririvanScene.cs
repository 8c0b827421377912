// The level "bririvan" (the slot game of 001_part), built the way its scene file would be: the objects the scripts
// find by name or are wired to, its prefabs and its inspector fields. No art: atlases and sounds are blank
// placeholders. Application.LoadLevel("bririvan") builds it once Register has run.
using System;
using System.Reflection;
using UnityEngine;
using welrara;

public static class BririvanScene
{
	public const string Name = "bririvan";
	// UI units per world unit (the UI root's scale): a reel row is 136 units, the reels recycle below world y -0.7.
	const float Units = 320;

	public static void Register ()
	{
		StandInPlayer.Scenes [Name] = Build;
	}

	public static void Build ()
	{
		// the camera sees the D&B and the gamble screens in pixels
		GameObject camera = Obj ("Main Camera", null, 0, 0);
		camera.tag = "MainCamera";
		camera.transform.localPosition = new Vector3 (0, 0, -1000);
		Camera cam = camera.AddComponent<Camera> ();
		cam.orthographic = true;
		cam.orthographicSize = 320;
		Camera overlayCam = Obj ("OverlayCamera", camera.transform, 0, 0).AddComponent<Camera> ();
		Camera paytableCam = Obj ("PaytableCamera", camera.transform, 0, 0).AddComponent<Camera> ();
		camera.SetActive (true);
		BlackRedScene.BuildCrossFade ();
		BlackRedScene.BuildSounds ();

		GameObject logic = Obj ("PrirorioGameLogic", null, 0, 0);
		logic.AddComponent<DTCSlotgame> ().GameName = Name;
		logic.AddComponent<PrirorioGameLogicScript> ();

		GameObject root = Obj ("UI Root (2D)", null, 0, 0);
		root.transform.localScale = new Vector3 (1 / Units, 1 / Units, 1 / Units);
		Transform ui = root.transform;
		foreach (string audio in new[] { "FXaudio", "FXaudioWin", "BGMaudio", "FXaudioBuildUp", "FXaudioPoints" })
			Obj (audio, ui, 0, 0).AddComponent<AudioSource> ();

		GameObject mainGo = Obj ("main", ui, 0, 0);
		bririvan_mainControl main = mainGo.AddComponent<bririvan_mainControl> ();
		GameObject dandb = BlackRedScene.BuildDandB (mainGo);
		Wire (main, ui);
		main.cam = cam;
		main.overlayCam = overlayCam;
		main.PrirorioGameLogic = logic;
		// ready for the first spin (as the scene file sets it)
		main.displayPointsDone = true;
		for (int i = 0; i < 5; i++) {
			GameObject reel = Obj ("reel" + i + "Container", ui, -544 + i * 272, 0);
			reel.AddComponent<bririvan_reelScript> ();
			typeof(bririvan_mainControl).GetField ("reel" + i + "Container").SetValue (main, reel.transform);
		}
		main.blastContainer = Obj ("blastContainer", ui, 0, 0).transform;
		main.ghostContainer = Obj ("ghostContainer", ui, 0, 0).transform;

		main.symbolSprite = Animated (StandInPlayer.Prefab ("symbol"));
		main.symbolSprite.AddComponent<bririvan_spriteScript> ();
		main.blastSpritePF = Animated (StandInPlayer.Prefab ("blast"));
		main.blastSpritePF.AddComponent<bririvan_blastSpriteScript> ();
		main.ghostSpritePF = Animated (StandInPlayer.Prefab ("ghost"));
		bririvan_ghostSpriteScript ghost = main.ghostSpritePF.AddComponent<bririvan_ghostSpriteScript> ();
		ghost.cornerList = new Vector2[9];
		for (int i = 0; i < 9; i++)
			ghost.cornerList [i] = new Vector2 (i % 2 == 0 ? -1.4f : 1.4f, 0.9f - i * 0.1f);
		main.LadderRiskPrefab = StandInPlayer.Prefab ("LadderRiskPrefab");
		main.LadderRiskPrefab.AddComponent<LadderRiskScript> ();
		Button ("Divide", main.LadderRiskPrefab.transform, 330, -200);
		main.BlackRedRiskPrefab = BlackRedScene.BuildPrefab ();

		GameObject paytable = Obj ("UI paytable", ui, 0, 0);
		Wire (paytable.AddComponent<bririvan_paytableScript> (), paytable.transform);
		paytable.GetComponent<bririvan_paytableScript> ().cam = paytableCam;
		paytableCam.enabled = false;
		paytable.AddComponent<PaytableReelsButton> ().reels = dandb.transform.Find ("ReelsButton").gameObject;
		main.ivySpriteL = Animated (Obj ("ivyL", ui, 0, 0));
		main.ivySpriteL.AddComponent<bririvan_ivyScript> ();
		main.ivySpriteR = Animated (Obj ("ivyR", ui, 0, 0));
		main.ivySpriteR.AddComponent<bririvan_ivyScript> ();
		main.skeleton.gameObject.AddComponent<UISpriteAnimationBRIRIVAN> ().mFrameNum = 24;
		main.skeleton.gameObject.AddComponent<bririvan_skeletonScript> ();
		foreach (string stone in new[] { "1steine_000:stone0", "2steine_0010:stone1", "3steine_010:stone2", "10steine_010:stone10", "20steine_000:stone20", "30steine_000:stone30", "40steine_000:stone40", "50steine_000:stone50" }) {
			GameObject go = ((UISprite)typeof(bririvan_mainControl).GetField (stone.Split (':') [1]).GetValue (main)).gameObject;
			go.AddComponent<UISpriteAnimationGHSLstone> ();
			go.AddComponent<bririvan_stoneScript> ().symbolName = stone.Split (':') [0];
		}
		main.skeletonBTM = Stoned ("skeletonBTM", ui);
		main.skeletonBTM.AddComponent<bririvan_skeletonBtmScript> ();
		Stoned ("muenzen", ui).AddComponent<bririvan_muenzenScript> ();
		Obj ("highScoreMenu", ui, 0, 0).AddComponent<prirorio_highScoreMenuScript> ();
		main.banner = Obj ("banner", ui, 0, 0);
		bririvan_bannerScript banner = main.banner.AddComponent<bririvan_bannerScript> ();
		Wire (banner, main.banner.transform);
		banner.bannerL = Obj ("bannerL", main.banner.transform, -850, 0);
		banner.bannerR = Obj ("bannerR", main.banner.transform, 850, 0);
		main.lineDisplay = Obj ("lineDisplay", ui, 0, 0);
		bririvan_lineDisplayScript lines = main.lineDisplay.AddComponent<bririvan_lineDisplayScript> ();
		for (int i = 1; i <= 10; i++) {
			GameObject combo = Obj ("combo" + i, main.lineDisplay.transform, 0, 0);
			Wire (combo.AddComponent<bririvan_comboLineScript> (), combo.transform);
			typeof(bririvan_lineDisplayScript).GetField ("combo" + i).SetValue (lines, combo);
		}

		logic.SetActive (true);
		root.SetActive (true);
	}

	// An inactive object (activated with its root), at (x, y) in its parent's units.
	static GameObject Obj (string name, Transform parent, float x, float y)
	{
		GameObject go = new GameObject (name);
		if (parent == null)
			go.SetActive (false);
		else
			go.transform.parent = parent;
		go.transform.localPosition = new Vector3 (x, y, 0);
		go.transform.localScale = new Vector3 (1, 1, 1);
		return go;
	}

	// A UISprite with a frame animation (symbols, blasts, ghosts, ivy).
	static GameObject Animated (GameObject go)
	{
		go.AddComponent<UISprite> ();
		go.AddComponent<UISpriteAnimationBRIRIVAN> ().mFrameNum = 24;
		return go;
	}

	static GameObject Stoned (string name, Transform parent)
	{
		GameObject go = Obj (name, parent, 0, 0);
		go.AddComponent<UISprite> ();
		go.AddComponent<UISpriteAnimationGHSLstone> ();
		return go;
	}

	// A button of a gamble screen: pressed by a click on its box.
	static BririvanOnButtonScript Button (string name, Transform parent, float x, float y)
	{
		GameObject go = Obj (name, parent, x, y);
		go.transform.localPosition = new Vector3 (x, y, -10);
		go.AddComponent<BoxCollider> ().size = new Vector3 (120, 60, 10);
		BririvanOnButtonScript button = go.AddComponent<BririvanOnButtonScript> ();
		button.ButtonName = name;
		return button;
	}

	// The inspector fields every scene object of the level has: a child sprite or label per UISprite/UILabel field,
	// a blank sound per AudioClip field.
	static void Wire (Component target, Transform parent)
	{
		foreach (FieldInfo f in target.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public)) {
			if (f.GetValue (target) != null)
				continue;
			if (f.FieldType == typeof(UISprite) || f.FieldType == typeof(UILabel))
				f.SetValue (target, Obj (f.Name, parent, 0, 0).AddComponent (f.FieldType));
			else if (f.FieldType == typeof(AudioClip))
				f.SetValue (target, new AudioClip { name = f.Name });
		}
	}
}

// The D&B's Reels button is offered only while the paytable's camera shows the table (the Reels case puts back the
// camera mask that the Paytable case saved).
public class PaytableReelsButton : MonoBehaviour
{
	public GameObject reels;

	void Update ()
	{
		reels.SetActive (GetComponent<bririvan_paytableScript> ().cam.enabled);
	}
}
