// The scene KIOSK: builds the kiosk's objects and prefabs the way the scene file would (no art: widgets are blank),
// wires their inspector fields and registers the builder as StandInPlayer.Scenes["KIOSK"].
// Settings: FeedUrl (content feed), GamesInfoUrl (top games list), ConnectionCut (no connection), and
// GameDownloadServer.Folder; by default the files in 001_part/Feed and 001_part/Downloads.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Builds the KIOSK scene in two phases. Root and Child create and wire objects while the roots
/// stay inactive; Build then switches the roots on, with main last, and empties the roots list.
/// </summary>
public static class KioskScene
{
	/// <summary>
	/// Left null, Register fills each with the file URI of the matching file under 001_part/Feed. A
	/// value set before Register is kept.
	/// </summary>
	public static string FeedUrl, GamesInfoUrl;
	/// <summary>
	/// Read once per Build into mainControl.connectionCut, so a change shows only in the next
	/// build.
	/// </summary>
	public static bool ConnectionCut;
	/// <summary>
	/// Every object Root makes during one Build; Build activates them and clears the list so the
	/// next build starts empty.
	/// </summary>
	static readonly List<GameObject> roots = new List<GameObject> ();

	public static void Register ()
	{
		// PartFolder throws when no 001_part/Feed is found, and it runs even when both URLs are
		// already set, so Register then registers nothing.
		string part = PartFolder ();
		FeedUrl = FeedUrl ?? new Uri (Path.Combine (part, "Feed", "kiosk.json")).AbsoluteUri;
		GamesInfoUrl = GamesInfoUrl ?? new Uri (Path.Combine (part, "Feed", "topgames.json")).AbsoluteUri;
		// Replaced only when it equals string.Empty; any other value set beforehand is kept.
		if (GameDownloadServer.Folder == string.Empty)
			GameDownloadServer.Folder = Path.Combine (part, "Downloads");
		// Loading the level named KIOSK runs Build.
		StandInPlayer.Scenes ["KIOSK"] = Build;
	}

	// The 001_part folder: beside the program or in a folder above it.
	public static string PartFolder ()
	{
		// Walks from the program folder up through each parent until Parent is null. For a base of
		// /a/b/bin it checks /a/b/bin/001_part/Feed, then /a/b/001_part/Feed, and so on; the
		// nearest match wins, and a 001_part without a Feed subfolder is passed over.
		for (DirectoryInfo d = new DirectoryInfo (AppContext.BaseDirectory); d != null; d = d.Parent)
			if (Directory.Exists (Path.Combine (d.FullName, "001_part", "Feed")))
				return Path.Combine (d.FullName, "001_part");
		throw new DirectoryNotFoundException ("001_part");
	}

	static void Build ()
	{
		GameObject camera = Root ("Main Camera", 0, 0, -12);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();
		// Pages are 640 wide; MinPos lies five pages to the left, -5 × 640 = -3200.
		KioskPageMoveScript pager = Root ("pager").AddComponent<KioskPageMoveScript> ();
		pager.PageSize = new Vector3 (640, 0, 0);
		pager.MinPos = new Vector3 (-5 * 640, 0, 0);
		GameObject boxHolder = Root ("boxHolder", 0, -6, 0);
		GameObject busy = Root ("BgBusySymbol");
		Camera titleCam = Root ("gameTitleCam").AddComponent<Camera> ();
		// Built disabled.
		titleCam.enabled = false;
		UIPanel overlay = Root ("overlay").AddComponent<UIPanel> ();

		GameObject mainObj = Root ("main");
		// With no parent, Button makes a root, so this button joins the roots list and is woken
		// with them. A tap sends UIbuttonClicked to main.
		GameObject settingsBTN = Button (null, "settingsBTN", mainObj, "UIbuttonClicked");
		GameObject backBTN = Button (null, "settings_backBTN", mainObj, "UIbuttonClicked");
		// Build's wake-up loop skips backBTN, so it stays hidden after Build.
		backBTN.SetActive (false);
		GameObject facebookBTN = Button (null, "FacebookBTN", mainObj, "UIbuttonClicked");

		GameObject dialogObj = Root ("dialogBox");
		DialogBoxScript dialog = dialogObj.AddComponent<DialogBoxScript> ();
		// The panel is a child of the dialog object and starts hidden. The label and the Yes/No
		// buttons inside it send their message to the dialog object.
		dialog.panel = Child (dialogObj.transform, "dialogPanel");
		dialog.panel.SetActive (false);
		dialog.label = Label (dialog.panel.transform, "dialogText", "");
		Button (dialog.panel.transform, "dialog_yesBTN", dialogObj, "Yes");
		Button (dialog.panel.transform, "dialog_noBTN", dialogObj, "No");

		Root ("Pushwoosh").AddComponent<Pushwoosh> ();
		// The detail view is built before mainControl is added.
		GameObject detailView = DetailView (pager);

		mainControl main = mainObj.AddComponent<mainControl> ();
		mainObj.AddComponent<AudioSource> ();
		mainObj.AddComponent<dataReader> ();
		// The feed URL is taken as it stands when Build runs.
		mainObj.AddComponent<JsonMagic> ().feedUrl = FeedUrl;
		mainObj.AddComponent<videoScript> ();
		main.GamesInfoScript = mainObj.AddComponent<KioskGamesInfoScript> ();
		main.GamesInfoScript.gamesInfoUrl = GamesInfoUrl;
		main.connectionCut = ConnectionCut;
		main.PmScript = pager;
		main.BgBusySymbol = busy;
		main.DialogBoxObj = dialog;
		main.SettingsButton = settingsBTN;
		main.SettingsBackButton = backBTN;
		main.FacebookButton = facebookBTN;
		main.boxHolder = boxHolder.transform;
		main.gameTitleCam = titleCam;
		main.overlayPanel = overlay;
		// Blank clips.
		main.swipeSound = new AudioClip ();
		main.buttonClickSound = new AudioClip ();
		main.loaderModelPF = StandInPlayer.Prefab ("loaderModel");
		main.loaderModelPF.AddComponent<loaderModelScript> ();
		main.boxPF = BoxPrefab ();
		// Each page prefab gets its scroll group at the given y offset and its own teaser builder.
		// The games and games-info pages share offset 62.
		main.galerieGuiPF = Page ("galerieGroup", 52, GalerieTeaser);
		main.newsGuiPF = Page ("newsGroup", 90, NewsTeaser);
		main.gamesGuiPF = Page ("gamesGroup", 62, GamesTeaser);
		main.hiscoreGuiPF = Page ("hiscoreGroup", 187, HiscoreTeaser);
		main.gamesInfoGuiPF = Page ("gamesInfoGroup", 62, GamesInfoTeaser);
		main.praevGuiPF = Page ("praevGroup", 93, PraevTeaser);
		main.settingsBoxPF = SettingsBoxPrefab ();
		Root ("flare", 0, 0.58f, 2).AddComponent<flareScript> ();

		// The objects wake up once wired; main last, as it looks up the others.
		foreach (GameObject go in roots)
			if (go != mainObj && go != backBTN)
				go.SetActive (true);
		// Woken after every other root.
		mainObj.SetActive (true);
		// Cleared here so a later Build starts with an empty list.
		roots.Clear ();
	}

	/// <summary>
	/// Builds the detail view and wires its fields. Where detailGUIscript and detailContentBox both
	/// hold a widget, one chained assignment gives both the same object.
	/// </summary>
	static GameObject DetailView (KioskPageMoveScript pager)
	{
		GameObject view = Root ("detailView");
		Transform t = view.transform;
		detailGUIscript d = view.AddComponent<detailGUIscript> ();
		d.PmScript = pager;
		d.cam = Child (t, "detailCam").AddComponent<Camera> ();
		d.anchor = Child (t, "anchor").AddComponent<UIAnchor> ();
		d.arrowGlowTop = Widget<UISprite> (t, "arrowGlowTop");
		d.arrowGlowBtm = Widget<UISprite> (t, "arrowGlowBtm");
		// The top arrow carries two messages: scrollDown when pressed and autoScrollEnd when
		// released. The bottom arrow sends scrollUp the same way.
		AddMessage (Button (t, "detail_topArrow", view, "scrollDown", UIButtonMessage.Trigger.OnPress), view, "autoScrollEnd",
			UIButtonMessage.Trigger.OnRelease);
		d.windowTop = Widget<UISlicedSprite> (t, "windowTop");
		d.windowBtm = Widget<UISlicedSprite> (t, "windowBtm");
		d.windowFill = Widget<UISlicedSprite> (t, "windowFill");
		d.closeBTN = Widget<UISprite> (t, "closeBTN");
		// Widget adds no collider, so the close button gets one here before its click message.
		d.closeBTN.gameObject.AddComponent<BoxCollider> ();
		AddMessage (d.closeBTN.gameObject, view, "close", UIButtonMessage.Trigger.OnClick);
		d.scrollPanel = Widget<UIPanel> (t, "scrollPanel");
		// The clip rectangle is centred on the panel, 960 wide and 500 high.
		d.scrollPanel.clipRange = new Vector4 (0, 0, 960, 500);
		GameObject box = Child (d.scrollPanel.transform, "contentBox");
		d.contentBox = box;
		detailContentBox c = box.AddComponent<detailContentBox> ();
		Transform b = box.transform;
		c.bg = d.contentBG = Widget<UISlicedSprite> (b, "bg");
		c.headline = d.contentHead = Label (b, "headline", "");
		c.dateText = d.contentDate = Label (b, "date", "");
		c.topText = d.contentTopText = Label (b, "topText", "");
		c.bodyText = d.contentBodyText = Label (b, "bodyText", "");
		c.picNull = d.contentPicNull = Widget<UISlicedSprite> (b, "picNull");
		c.loader = d.contentPicLoader = Widget<UISprite> (b, "loader");
		c.pic = d.contentPic = Widget<UITexture> (b, "pic");
		c.topTextTester = Label (b, "topTextTester", "");
		c.topWordTester = Label (b, "topWordTester", "");
		// Its message target is left null.
		GameObject link = Button (b, "linkBox", null, "callLink");
		d.contentLinkBox = c.linkBox = link;
		detailLinkScript l = link.AddComponent<detailLinkScript> ();
		l.boxBG = Widget<UISlicedSprite> (link.transform, "linkBG");
		l.boxLabel = Label (link.transform, "linkLabel", "");
		AddMessage (Button (t, "detail_btmArrow", view, "scrollUp", UIButtonMessage.Trigger.OnPress), view, "autoScrollEnd",
			UIButtonMessage.Trigger.OnRelease);
		return view;
	}

	static GameObject BoxPrefab ()
	{
		GameObject box = StandInPlayer.Prefab ("boxPF");
		menuBoxScript m = box.AddComponent<menuBoxScript> ();
		// The headline sits at y 2.1, above the arrows.
		m.headline = Label (box.transform, "headline", "", 0, 2.1f, -0.05f);
		// Both arrows are tagged, 1.8 above and below the centre, each with a collider 1 × 0.4 ×
		// 0.1.
		m.topArrow = Arrow (box.transform, "topArrow", "topArrowBTN", 1.8f);
		m.btmArrow = Arrow (box.transform, "btmArrow", "btmArrowBTN", -1.8f);
		// Shown by no one until something activates it; it starts off.
		m.noConnectSym = Label (box.transform, "noConnectSym", "Keine Verbindung").gameObject;
		m.noConnectSym.SetActive (false);
		return box;
	}

	static GameObject Arrow (Transform parent, string name, string tag, float y)
	{
		GameObject arrow = Child (parent, name, 0, y, -0.05f);
		arrow.tag = tag;
		arrow.AddComponent<BoxCollider> ().size = new Vector3 (1, 0.4f, 0.1f);
		return arrow;
	}

	// A page: GUIgroupScript, its clipping panel (scale 0.01: one unit of the page is a pixel), the scroll group at
	// the page's resting offset and the template teaser that createTeaserBox fills and clones.
	static GameObject Page (string name, float offset, Func<Transform, GameObject, GameObject> teaser)
	{
		// Page hands its teaser builder the scroll group and the page itself. The teaser then
		// becomes g.box.
		GameObject page = StandInPlayer.Prefab (name);
		GUIgroupScript g = page.AddComponent<GUIgroupScript> ();
		GameObject clip = Child (page.transform, "clippingPanel");
		// At this scale one child unit is 0.01 of a page unit.
		clip.transform.localScale = new Vector3 (0.01f, 0.01f, 0.01f);
		// The clip rectangle is 600 × 770, centred.
		clip.AddComponent<UIPanel> ().clipRange = new Vector4 (0, 0, 600, 770);
		g.scrollGroup = Child (clip.transform, "scrollGroup", 0, offset, 0).transform;
		GameObject box = teaser (g.scrollGroup, page);
		// Every teaser gets the same 560 × 260 × 10 collider and a callHome click message with a
		// null target, whatever its builder added.
		box.AddComponent<BoxCollider> ().size = new Vector3 (560, 260, 10);
		AddMessage (box, null, "callHome", UIButtonMessage.Trigger.OnClick);
		// g.box is the template teaser that createTeaserBox fills and clones.
		g.box = box.transform;
		return page;
	}

	static GameObject NewsTeaser (Transform parent, GameObject page)
	{
		GameObject box = Child (parent, "teaser");
		GUIteaserNewsScript s = box.AddComponent<GUIteaserNewsScript> ();
		s.parentGroup = page;
		s.headline = Label (box.transform, "headline", "");
		s.body = Label (box.transform, "body", "");
		s.pic = Widget<UITexture> (box.transform, "pic");
		s.bgBox = Widget<UISlicedSprite> (box.transform, "bgBox");
		s.linkBox = Widget<UISlicedSprite> (box.transform, "linkBox");
		s.bgBoxLink = Widget<UISlicedSprite> (box.transform, "bgBoxLink");
		s.weiterLesenLabel = Label (box.transform, "weiterLesen", "Weiterlesen");
		return box;
	}

	static GameObject GalerieTeaser (Transform parent, GameObject page)
	{
		GameObject box = Child (parent, "teaser");
		GUIteaserGalerieScript s = box.AddComponent<GUIteaserGalerieScript> ();
		s.parentGroup = page;
		s.headline = Label (box.transform, "headline", "");
		s.pic = Widget<UITexture> (box.transform, "pic");
		s.bgBox = Widget<UISlicedSprite> (box.transform, "bgBox");
		return box;
	}

	static GameObject GamesTeaser (Transform parent, GameObject page)
	{
		GameObject box = Child (parent, "teaser");
		GUIteaserGamesScript s = box.AddComponent<GUIteaserGamesScript> ();
		s.parentGroup = page;
		s.headline = Label (box.transform, "headline", "");
		s.pic = Widget<UITexture> (box.transform, "pic");
		s.requires512MBPic = Widget<UISprite> (box.transform, "requires512MB");
		s.buyPic = Widget<UISprite> (box.transform, "buy");
		s.busyPic = Widget<UISprite> (box.transform, "busy");
		s.bgBox = Widget<UISlicedSprite> (box.transform, "bgBox");
		s.loadPic = Widget<UISprite> (box.transform, "loadBar");
		s.loadingText = Label (box.transform, "loadingText", "Wird geladen...");
		s.deleteGameText = Label (box.transform, "deleteGameText", "Zum Löschen lange drücken");
		return box;
	}

	static GameObject HiscoreTeaser (Transform parent, GameObject page)
	{
		GameObject box = Child (parent, "teaser");
		GUIteaserHiscoreScript s = box.AddComponent<GUIteaserHiscoreScript> ();
		s.parentGroup = page;
		s.headline = Label (box.transform, "headline", "").gameObject;
		s.Container = Child (box.transform, "Container");
		s.bgBox = Widget<UISlicedSprite> (box.transform, "bgBox");
		GameObject[] ranks = new GameObject[10];
		for (int i = 0; i < 10; i++) {
			// Ranks go down 30 apart: rank1 at y 0, rank10 at -270.
			ranks [i] = Child (s.Container.transform, "rank" + (i + 1), 0, -30 * i, 0);
			hiscoreItemScript h = ranks [i].AddComponent<hiscoreItemScript> ();
			h.nameLabel = Label (ranks [i].transform, "name", "");
			h.dateLabel = Label (ranks [i].transform, "date", "");
			h.pointsLabel = Label (ranks [i].transform, "points", "");
		}
		s.rank1 = ranks [0];
		s.rank2 = ranks [1];
		s.rank3 = ranks [2];
		s.rank4 = ranks [3];
		s.rank5 = ranks [4];
		s.rank6 = ranks [5];
		s.rank7 = ranks [6];
		s.rank8 = ranks [7];
		s.rank9 = ranks [8];
		s.rank10 = ranks [9];
		return box;
	}

	static GameObject GamesInfoTeaser (Transform parent, GameObject page)
	{
		GameObject box = Child (parent, "teaser");
		GUIteaserGamesInfoScript s = box.AddComponent<GUIteaserGamesInfoScript> ();
		s.parentGroup = page;
		s.headline = Label (box.transform, "headline", "");
		s.bgBox = Widget<UISlicedSprite> (box.transform, "bgBox");
		// A plain Unlit/Texture material with a 2 × 2 texture.
		s.DefaultMaterial = new Material (Shader.Find ("Unlit/Texture")) { mainTexture = new Texture2D (2, 2) };
		s.DynPicRenderer = Child (box.transform, "dynPic").AddComponent<Renderer> ();
		// parent.parent is the page's clipping panel only because Page passes the scroll group,
		// whose parent is the clippingPanel holding the UIPanel read two lines below.
		s.ClippingPanel = parent.parent.gameObject;
		ClipMaterialsScript clip = s.ClippingPanel.AddComponent<ClipMaterialsScript> ();
		clip.panel = s.ClippingPanel.GetComponent<UIPanel> ();
		return box;
	}

	static GameObject PraevTeaser (Transform parent, GameObject page)
	{
		GameObject box = Child (parent, "teaser");
		GUIteaserPraevScript s = box.AddComponent<GUIteaserPraevScript> ();
		s.parentGroup = page;
		s.headline = Label (box.transform, "headline", "").gameObject;
		s.body = Label (box.transform, "body", "").gameObject;
		s.bgBox = Widget<UISlicedSprite> (box.transform, "bgBox");
		return box;
	}

	// The settings page: a GUIgroupSettingsScript group holding the switches (a press of each reaches
	// mainControl.UIbuttonClicked through its settingsButtonScript) and the volume slider.
	static GameObject SettingsBoxPrefab ()
	{
		GameObject box = StandInPlayer.Prefab ("settingsBoxPF");
		menuBoxSettingsScript m = box.AddComponent<menuBoxSettingsScript> ();
		m.topArrow = Child (box.transform, "topArrow", 0, 1.8f, -0.05f);
		m.btmArrow = Child (box.transform, "btmArrow", 0, -1.8f, -0.05f);
		GameObject group = Child (box.transform, "settingsGroup");
		// Scaled down to 0.0032 in each axis.
		group.transform.localScale = new Vector3 (0.0032f, 0.0032f, 0.0032f);
		m.groupScript = group.AddComponent<GUIgroupSettingsScript> ();
		// The scroll group rests at y 190. Its SpringPosition starts disabled.
		GameObject scroll = Child (group.transform, "scrollGroup", 0, 190, 0);
		SpringPosition spring = scroll.AddComponent<SpringPosition> ();
		spring.enabled = false;
		m.groupScript.scrollGroup = scroll.transform;
		// One transform serves as both the scroll group and the box.
		m.groupScript.box = scroll.transform;
		GameObject push = Child (scroll.transform, "pushGroup");
		// The push on/off switches share pushGroup; the reset and restore switches sit on the
		// scroll group itself.
		Switch (push.transform, "BTN_push_on");
		Switch (push.transform, "BTN_push_off");
		Switch (scroll.transform, "BTN_ResetGames");
		Switch (scroll.transform, "BTN_RestoreInAppPurchases");
		GameObject slider = Child (scroll.transform, "volumeSlider");
		slider.AddComponent<BoxCollider> ();
		// The slider needs a collider to be hit; its thumb is a bare child transform.
		slider.AddComponent<settingsSliderScript> ().thumb = Child (slider.transform, "thumb").transform;
		return box;
	}

	static void Switch (Transform parent, string name)
	{
		GameObject go = Child (parent, name);
		go.AddComponent<BoxCollider> ();
		// Each switch gets a collider and a "toggled" child sprite for its settingsButtonScript.
		go.AddComponent<settingsButtonScript> ().toggledSprite = Widget<UISprite> (go.transform, "toggled");
	}

	// A root object of the scene, kept inactive until Build has wired it.
	static GameObject Root (string name, float x = 0, float y = 0, float z = 0)
	{
		// Made inactive before anything else happens. With no parent its position is a world
		// position.
		GameObject go = new GameObject (name);
		go.SetActive (false);
		go.transform.localPosition = new Vector3 (x, y, z);
		roots.Add (go);
		return go;
	}

	static GameObject Child (Transform parent, string name, float x = 0, float y = 0, float z = 0)
	{
		// The object is deactivated while it is parented and placed, then set active. It is active
		// in the hierarchy only once its parent chain is, e.g. not under an inactive root.
		GameObject go = new GameObject (name);
		go.SetActive (false);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3 (x, y, z);
		go.SetActive (true);
		return go;
	}

	static T Widget<T> (Transform parent, string name) where T : Component
	{
		return Child (parent, name).AddComponent<T> ();
	}

	static UILabel Label (Transform parent, string name, string text, float x = 0, float y = 0, float z = 0)
	{
		UILabel label = Child (parent, name, x, y, z).AddComponent<UILabel> ();
		label.text = text;
		// Every label is scaled 20 × 20 × 1.
		label.transform.localScale = new Vector3 (20, 20, 1);
		return label;
	}

	// A button: a collider the UI camera hits, and the message it sends to target (or itself) when tapped.
	static GameObject Button (Transform parent, string name, GameObject target, string message,
		UIButtonMessage.Trigger trigger = UIButtonMessage.Trigger.OnClick)
	{
		// Without a parent the button is a scene root and joins roots; otherwise it is a child.
		GameObject go = parent == null ? Root (name) : Child (parent, name);
		go.AddComponent<BoxCollider> ();
		AddMessage (go, target, message, trigger);
		return go;
	}

	static void AddMessage (GameObject go, GameObject target, string message, UIButtonMessage.Trigger trigger)
	{
		// Each call adds another UIButtonMessage, so one object can carry several triggers, as the
		// detail arrows do.
		UIButtonMessage m = go.AddComponent<UIButtonMessage> ();
		m.target = target;
		m.functionName = message;
		m.trigger = trigger;
	}
}
