// The kiosk's jobs, each run from the start through scene KIOSK and the example's commands.
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class KioskTests : KioskTest
{
	[Fact]
	public void Boot_WritesHiscoresReadsSettingsPlaysIntroOnceAndFillsTheBoxes ()
	{
		// Both settings are written before the boot, so the boot has to read them from
		// PlayerPrefs.
		PlayerPrefs.SetFloat ("volume", 0.3f);
		PlayerPrefs.SetInt ("pushEnabled", 0);
		KioskStart.Boot ();
		// The boot writes a hiscore list for the game whose first entry carries today's date as
		// dd.MM.yyyy and 12000 points.
		Assert.StartsWith ("Sunny Slots@" + DateTime.Now.ToString ("dd.MM.yyyy") + "@12000,", PlayerPrefs.GetString ("bririvan_HIGHSCORE"));
		Assert.Equal (0.3f, Find<settingsSliderScript> ("volumeSlider").value);
		Assert.True (Find<settingsButtonScript> ("BTN_push_off").isToggled);
		// Push is off in the settings, so the push object never registers.
		Assert.False (Find<Pushwoosh> ("Pushwoosh").registered);
		Assert.Contains ("intro: mainIntro_s.mp4", console.ToString ());
		Assert.Contains ("page 0 GALERIE, scroll 52\n  teaser 0: bririvan Trailer\n  teaser 1: Gewinnlinien erklärt\n", KioskStart.Show ());
		for (int i = 0; i < 6; i++)
			Assert.NotNull (GameObject.Find ("box_" + i));
		// Loading the scene again and letting it run four seconds does not play the intro a second
		// time; the console holds one intro line.
		Application.LoadLevel ("KIOSK");
		StandInPlayer.Run (4);
		Assert.Single (console.ToString ().Split ('\n'), l => l.StartsWith ("intro: "));
	}

	[Fact]
	public void Boot_WithoutConnection_GalleryAndNewsShowNoConnection ()
	{
		// With the connection cut, the boot shows the gallery and news pages as having no
		// connection, and the store is never asked.
		KioskScene.ConnectionCut = true;
		KioskStart.Boot ();
		// page 0 has no teaser; the GAMES page's teaser behind it cannot be hit
		Assert.Throws<ArgumentException> (() => Do ("tap teaser 0"));
		Assert.DoesNotContain ("store:", console.ToString ());
		Assert.Contains ("page 0 GALERIE (no connection), scroll 52\n", KioskStart.Show ());
		Assert.Contains ("page 1 NEWS (no connection), scroll 90\n", Do ("swipe left"));
		// The games page still shows the buy tile without a connection.
		Assert.Contains ("teaser 0: bririvan | [pic] | [buy]", Do ("swipe left"));
	}

	[Fact]
	public void Swipe_MovesBetweenPages_ArrowsScrollThePage ()
	{
		KioskStart.Boot ();
		Assert.Contains ("page 1 NEWS", Do ("swipe left"));
		Assert.Contains ("page 0 GALERIE", Do ("swipe right"));
		Do ("hold btmArrow 1");
		// Holding the bottom arrow for one second scrolls the page down from 52; the top arrow
		// brings it back near 52. Ranges allow for the scroll not stopping on an exact value.
		Assert.InRange (Page (0).scrollGroup.localPosition.y, 200, 227);
		Do ("hold topArrow 1");
		Assert.InRange (Page (0).scrollGroup.localPosition.y, 52, 60);
	}

	[Fact]
	public void News_TapOpensTheDetailView_LinkOpens_CloseClearsIt ()
	{
		KioskStart.Boot ();
		// The first swipe reaches the news page, whose first teaser has an image and a link.
		Do ("swipe left", "tap teaser 0");
		detailContentBox c = Detail.contentBox.GetComponent<detailContentBox> ();
		Assert.True (Detail.activated);
		Assert.False (Detail.textMode);
		Assert.Equal ("Neues Spiel: bririvan", c.headline.text);
		Assert.Equal ("01.12.2026", c.dateText.text);
		Assert.StartsWith ("bririvan ist da: fünf Walzen, Leiter\nund ", c.topText.text);
		Assert.Contains ("los.  | [pic] | Webseite anzeigen...", KioskStart.Show ());
		Do ("tap linkBox");
		Assert.Contains ("OpenURL: http://www.example.org/news/bririvan", console.ToString ());
		Do ("tap closeBTN");
		Assert.False (Detail.activated);
		// Closing the detail view brings back the settings button.
		Assert.True (Main.SettingsButton.activeSelf);
		Do ("tap teaser 1");
		// The second news item has no link, so it opens in text mode with the link label hidden.
		Assert.True (Detail.textMode);
		Assert.False (c.linkBox.GetComponent<detailLinkScript> ().boxLabel.enabled);
	}

	[Fact]
	public void Gallery_TapOpensTheVideo_InformationTapOpensTextDetail ()
	{
		KioskStart.Boot ();
		Do ("tap teaser 0");
		Assert.Contains ("OpenURL: http://www.example.org/videos/bririvan_trailer.mp4", console.ToString ());
		// Five swipes reach page 5, where the second teaser opens the information record as text
		// with its link.
		string screen = Do ("swipe left", "swipe left", "swipe left", "swipe left", "swipe left", "tap teaser 1");
		Assert.Contains ("detail (text): Spielen ist Unterhaltung | Sehen Sie das Spiel", screen);
		Assert.Contains ("link: Beratung anzeigen -> http://www.example.org/beratung", screen);
	}

	[Fact]
	public void Hiscores_ShowTheStoredList_TopGamesShowTheGamesInfo ()
	{
		PlayerPrefs.SetString ("bririvan_HIGHSCORE", "Ann@01.12.2026@500,B@1@9,C@2@8,D@3@7,E@4@6,F@5@5,G@6@4,H@7@3,I@8@2,J@9@1");
		KioskStart.Boot ();
		// Three swipes reach the hiscore page, which lists the stored entries field by field.
		Assert.Contains ("teaser 0: bririvan Highscores | Ann | 01.12.2026 | 500 | B | 1 | 9 |", Do ("swipe left", "swipe left", "swipe left"));
		// One more swipe reaches the top games, each shown with its number.
		Assert.Contains ("teaser 0: bririvan : 101\n  teaser 1: Lucky Seven : 102\n", Do ("swipe left"));
	}

	[Fact]
	public void Games_UnpaidAsksTheStore_BoughtDownloadsThenLoadsTheLevel ()
	{
		KioskStart.Boot ();
		string screen = Do ("swipe left", "swipe left", "tap teaser 0");
		// The unpaid tap only asks the store and logs the answer; the tile keeps its buy mark and
		// no dialog opens.
		Assert.Contains ("store: bririvan.unlock not bought", console.ToString ());
		Assert.Contains ("teaser 0: bririvan | [pic] | [buy]", screen);
		Assert.DoesNotContain ("dialog", screen);

		SoomlaManagerScript.SetBought (ItemId, true);
		// After the purchase, half a second passes before the tap, which then offers the download.
		Assert.Contains ("dialog: Soll dieses Spiel geladen werden? / Die Datenmenge beträgt etwa 6MB!", Do ("wait 0.5", "tap teaser 0"));
		Assert.Contains ("[loadBar ", Do ("yes"));
		// Right after "yes" the download is part done: its progress lies between 0.1 and 0.9.
		Assert.InRange (AssetBundleLoaderManagerScript.LoadingProgress ("bririvan"), 0.1f, 0.9f);
		// After four more seconds the bundle is in, and the tile shows the hint for deleting it.
		Assert.Contains ("Zum Löschen lange drücken", Do ("wait 4"));
		Do ("tap teaser 0");
		Assert.Equal ("bririvan", Application.loadedLevelName);
	}

	[Fact]
	public void Settings_ChangedValuesAreSavedAndBackAfterARestart ()
	{
		KioskStart.Boot ();
		Assert.Contains ("settings: BTN_push_on on, BTN_push_off off, BTN_ResetGames on, BTN_RestoreInAppPurchases on, volume 0.50",
			Do ("tap settingsBTN"));
		// The sequence sets push off, resets the games, moves the volume and tries to restore
		// purchases, which is only logged as not supported.
		Do ("tap BTN_push_off", "tap BTN_ResetGames", "drag volumeSlider 90", "tap BTN_RestoreInAppPurchases", "tap settings_backBTN");
		Assert.Contains ("In App Purchases not supported", console.ToString ());
		Assert.Equal (0, PlayerPrefs.GetInt ("pushEnabled"));
		Assert.Equal (0.8f, PlayerPrefs.GetFloat ("volume"), 3);
		// This is the flag the game reads on its next start to drop back to default credits, as
		// StartUpTakesDefaultCreditsAndHonoursReset shows.
		Assert.Equal (1, PlayerPrefs.GetInt ("bririvan_Reset"));
		Assert.False (Find<Pushwoosh> ("Pushwoosh").registered);

		// The second boot uses the same PlayerPrefs file, so the settings screen shows the saved
		// values.
		KioskStart.Boot ();
		Assert.Contains ("settings: BTN_push_on off, BTN_push_off on, BTN_ResetGames off, BTN_RestoreInAppPurchases on, volume 0.80",
			Do ("tap settingsBTN"));
		Assert.DoesNotContain ("settings:", Do ("tap settings_backBTN"));
	}

	[Fact]
	public void DeleteGame_LongPressAsks_NoKeepsYesDeletes ()
	{
		SoomlaManagerScript.SetBought (ItemId, true);
		Directory.CreateDirectory (AssetBundleLoaderManagerScript.storageFolder);
		// A bundle file and its CRC file are put in place before the boot, so the bought game
		// counts as downloaded.
		File.WriteAllText (AssetBundleLoaderManagerScript.GetBundleFile ("bririvan"), "");
		File.WriteAllText (AssetBundleLoaderManagerScript.GetBundleCrcFile ("bririvan"), "1");
		KioskStart.Boot ();
		Assert.Contains ("dialog: Soll dieses Spiel gelöscht werden?", Do ("swipe left", "swipe left", "hold teaser 0 1.5"));
		Do ("no");
		Assert.True (AssetBundleLoaderManagerScript.IsBundleFileExistent ("bririvan"));
		// "yes" deletes the bundle, and the tile goes back to its download state.
		Assert.Contains ("teaser 0: bririvan | [pic] | [loadBar 320]", Do ("hold teaser 0 1.5", "yes"));
		Assert.False (AssetBundleLoaderManagerScript.IsBundleFileExistent ("bririvan"));
	}

	[Fact]
	public void PauseResume_RereadsTheFeed_ReloadsWhenItChanged ()
	{
		string feed = Path.Combine (dir, "feed.json");
		File.WriteAllText (feed, "[{\"title\": \"Alt\", \"videoPath\": \"http://v/1\"}]");
		KioskScene.FeedUrl = new Uri (feed).AbsoluteUri;
		KioskStart.Boot ();
		// Pause and resume read the feed again. While it is unchanged, the gallery keeps its
		// teaser.
		Assert.Contains ("teaser 0: Alt\n", Do ("pause", "resume"));
		File.WriteAllText (feed, "[{\"title\": \"Neu\", \"videoPath\": \"http://v/2\"}]");
		// After the feed changes, the page is rebuilt with the new teaser within three seconds.
		Assert.Contains ("teaser 0: Neu\n", Do ("pause", "resume", "wait 3"));
	}

	[Fact]
	public void Escape_QuitsTheKiosk ()
	{
		KioskStart.Boot ();
		// Execute returns false for Escape, and a quit has been requested.
		Assert.False (KioskStart.Execute ("key Escape", TextWriter.Null));
		Assert.True (Application.quitRequested);
	}
}
