// The rules the kiosk's jobs rest on: data records, the feed reader, the pager,
// the purchase check, the front box, aborting a download.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The scenes are not booted for most tests here; the scripts are added to bare GameObjects, and
/// only the carousel and download tests boot the kiosk.
/// </summary>
public class KioskRulesTests : KioskTest
{
	[Fact]
	public void DataReader_GivesTheRecordsLineByLine ()
	{
		dataReader reader = new GameObject ("reader").AddComponent<dataReader> ();
		reader.read ("data_games");
		// The record from data_games comes back as six fields, the store item id in fourth place
		// and an empty last field.
		Assert.Equal (new object[] { "bririvan", "bririvan", "normal", ItemId, "bririvan", "" }, reader.dataArray.Cast<object> ());
		reader.read ("data_information");
		// data_information gives 15 records. The one at index 3 is "noLink". The one at 8 holds a
		// link label, a number and an address separated by @. The information page in KioskTests
		// shows that same label and address as its link.
		Assert.Equal (15, reader.dataArray.length);
		Assert.Equal ("noLink", reader.dataArray [3]);
		Assert.Equal ("Beratung anzeigen@300@http://www.example.org/beratung", reader.dataArray [8]);
	}

	JsonMagic Read (string json)
	{
		// The feed is a file in the test's own folder, read through a file URI.
		string feed = Path.Combine (dir, "feed.json");
		File.WriteAllText (feed, json);
		// The reader object is reused across calls, so a second Read compares with the feed the
		// same reader read before; that is what sets NoChangesFlag.
		JsonMagic reader = GameObject.Find ("feedReader")?.GetComponent<JsonMagic> () ?? new GameObject ("feedReader").AddComponent<JsonMagic> ();
		reader.feedUrl = new Uri (feed).AbsoluteUri;
		reader.StartCoroutine (reader.read ());
		// A local file is read within one 0.1 s step, so finished can be asserted right away.
		StandInPlayer.Step (0.1f);
		Assert.True (reader.finished);
		return reader;
	}

	[Fact]
	public void JsonMagic_MapsNewsAndVideos_NoPictureIsNull_UnchangedFeedIsFlagged ()
	{
		// Items with a videoPath go to videoList; the others go to newsList. The id comes as the
		// string "3" and is stored as the number 3.
		string json = "[{\"id\": \"3\", \"type\": \"normal\", \"title\": \"A\", \"date\": \"2026-12-01\", \"imagePath\": \"http://p/a.jpg\"},"
			+ "{\"type\": \"normal\", \"title\": \"B\", \"content\": \"b\"}, {\"type\": \"external\", \"title\": \"C\", \"permaLink\": \"http://c\"},"
			+ "{\"title\": \"V\", \"thumbPath\": \"http://p/v.jpg\", \"videoPath\": \"http://v\"}]";
		JsonMagic reader = Read (json);
		Assert.False (reader.ErrorFlag);
		Assert.False (reader.NoChangesFlag);
		Assert.Equal (new[] { "A", "B", "C" }, reader.newsList.ConvertAll (n => n.title));
		Assert.Equal (3, reader.newsList [0].id);
		Assert.Equal (new DateTime (2026, 12, 1), reader.newsList [0].date);
		Assert.Equal ("http://p/a.jpg", reader.newsList [0].imagePath);
		// A missing imagePath stays null, but a missing thumbPath becomes an empty string.
		Assert.Null (reader.newsList [1].imagePath);
		Assert.Equal ("", reader.newsList [2].thumbPath);
		Assert.Equal ("external", reader.newsList [2].type);
		Assert.Equal ("http://v", reader.videoList [0].videoPath);
		// The same text read again is flagged as unchanged; one changed title clears the flag.
		Assert.True (Read (json).NoChangesFlag);
		Assert.False (Read (json.Replace ("\"A\"", "\"A2\"")).NoChangesFlag);
	}

	[Fact]
	public void JsonMagic_BadOrMissingFeed_SetsErrorFlag ()
	{
		// Text that is not JSON sets the error flag. A missing file does the same, using the
		// reader left by the first call.
		Assert.True (Read ("no feed").ErrorFlag);
		JsonMagic reader = GameObject.Find ("feedReader").GetComponent<JsonMagic> ();
		reader.feedUrl = new Uri (Path.Combine (dir, "missing.json")).AbsoluteUri;
		reader.StartCoroutine (reader.read ());
		StandInPlayer.Step (0.1f);
		Assert.True (reader.finished && reader.ErrorFlag);
	}

	[Fact]
	public void Pager_PageFollowsThePosition_AShortSwipeReturns ()
	{
		KioskPageMoveScript pager = new GameObject ("pager").AddComponent<KioskPageMoveScript> ();
		// Pages are 640 wide; a minimum of -3200 allows pages 0 to 5.
		pager.MinPos.x = -5 * 640;
		pager.transform.localPosition = new Vector3 (-1290, 0, 0);
		StandInPlayer.Step (0.1f);
		// -1290 is nearest to page 2 at -1280 (1290 / 640 ≈ 2.02), so one step sets the page to 2.
		Assert.Equal (2, pager.CurrentPage.x);
		// A 50-pixel swipe springs back to page 2. A 120-pixel one moves on to page 3, at -1920.
		foreach (float dx in new[] { -50f, -120f }) {
			StandInPlayer.MouseDown (new Vector3 (480, 320, 0));
			StandInPlayer.Step (0.1f);
			StandInPlayer.MouseMove (new Vector3 (480 + dx, 320, 0));
			StandInPlayer.Step (0.1f);
			StandInPlayer.MouseUp ();
			StandInPlayer.Run (2);
		}
		Assert.Equal (-3 * 640, pager.transform.localPosition.x);
		Assert.Equal (3, pager.CurrentPage.x);
	}

	[Fact]
	public void Carousel_OnlyTheFrontBoxTakesTaps ()
	{
		KioskStart.Boot ();
		Assert.Equal (0, Main.idx);
		Assert.True (Page (0).box.GetComponent<BoxCollider> ().enabled);
		Do ("swipe left");
		Assert.Equal (1, Main.idx);
		// After one swipe, box 1 is in front, and box 0's collider no longer takes taps.
		Assert.False (Page (0).box.GetComponent<BoxCollider> ().enabled);
	}

	[Fact]
	public void Games_AFreeGameNeedsNoPurchase_TapWhileLoadingAbortsTheDownload ()
	{
		KioskStart.Boot ();
		Do ("swipe left", "swipe left");
		GUIteaserGamesScript tile = KioskStart.Find ("teaser 0").GetComponent<GUIteaserGamesScript> ();
		Assert.False (tile.IsReadyToPlay ());
		// Marking the item as free makes the tap ask to load straight away, with no store query.
		tile.initializeStoreItem ("freeGame");
		Do ("tap teaser 0", "yes");
		Assert.True (AssetBundleLoaderManagerScript.IsLoading ("bririvan"));
		Do ("tap teaser 0");
		// A second tap while loading stops the download, removes its partial file and stays in the
		// kiosk.
		Assert.False (AssetBundleLoaderManagerScript.IsLoading ("bririvan"));
		Assert.False (File.Exists (AssetBundleLoaderManagerScript.GetBundleFile ("bririvan") + ".part"));
		Assert.Equal ("KIOSK", Application.loadedLevelName);
	}
}
