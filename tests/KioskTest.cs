// Shared by the kiosk tests: each test plays scene KIOSK as `example` (the kiosk mode) does, with a PlayerPrefs file
// and a bundle folder of its own, the shipped feed and download server, and the store answering unpaid.
using System;
using System.IO;
using UnityEngine;

public abstract class KioskTest : IDisposable
{
	protected const string ItemId = "bririvan.unlock";
	protected readonly string dir = Directory.CreateTempSubdirectory ("kiosk").FullName;
	protected readonly StringWriter console = new StringWriter ();
	readonly TextWriter stdout = Console.Out;
	readonly string prefs = Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE");

	protected KioskTest ()
	{
		Environment.SetEnvironmentVariable ("PLAYERPREFS_FILE", Path.Combine (dir, "prefs.json"));
		AssetBundleLoaderManagerScript.storageFolder = Path.Combine (dir, "bundles");
		SoomlaManagerScript.SetBought (ItemId, false);
		introStatusScript.setIntroFlag (true);
		KioskScene.ConnectionCut = false;
		KioskScene.FeedUrl = null;
		Console.SetOut (console);
	}

	public void Dispose ()
	{
		Console.SetOut (stdout);
		StandInPlayer.Reset ();
		Environment.SetEnvironmentVariable ("PLAYERPREFS_FILE", prefs);
		Directory.Delete (dir, true);
	}

	// Runs the example's commands and returns what the screen then shows.
	protected static string Do (params string[] commands)
	{
		foreach (string c in commands)
			KioskStart.Execute (c, TextWriter.Null);
		return KioskStart.Show ();
	}

	protected static T Find<T> (string name) where T : class
	{
		return GameObject.Find (name).GetComponent<T> ();
	}

	protected static mainControl Main {
		get { return Find<mainControl> ("main"); }
	}

	protected static detailGUIscript Detail {
		get { return Find<detailGUIscript> ("detailView"); }
	}

	protected static GUIgroupScript Page (int page)
	{
		return Find<menuBoxScript> ("box_" + page).guiGroup.GetComponent<GUIgroupScript> ();
	}
}
