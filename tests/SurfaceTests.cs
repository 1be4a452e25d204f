/*
 * Tests game behaviour outside the menu flow: two Program.Main runs sharing a prefs file, native
 * alerts, sharing, ads, Appprix, SmoothRandom, the Play Games client factory and PlayerPrefsX
 * arrays. Most checks read lines written to the captured console output. The "call" command runs a
 * named method with arguments.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SurfaceTests : Play
{
	[Fact]
	public void ProgressAndSettingsLastFromOneRunToTheNext()
	{
		string prefs = Path.GetTempFileName();
		// The first run reads commands from stdin until "quit" and keeps its prefs in the temp
		// file passed as the argument.
		Console.SetIn(new StringReader("click Settings SoundButtonClicked\nclick Gun 2 ItemClicked\nclick Selected Gun UnlockGunButtonClicked\nwait 3.1\nquit\n"));
		Program.Main(new[] { prefs });
		// In-memory state is cleared between runs, so whatever the second run shows can only come
		// from the file.
		Game.Reset();
		AudioSettings.soundStatus = 1;
		Console.SetIn(new StringReader("wait 0.1\n"));
		Program.Main(new[] { prefs });
		File.Delete(prefs);
		Assert.Equal(0, AudioSettings.soundStatus);
		Assert.Equal(1, Game.playerUnlockedStatus[1]);
		// Text reads the scene the second run left live.
		Assert.Equal("Sound Off", Text("Settings/Sound Text"));
		Assert.Equal("Revolver", Text("Selected Gun/Gun Name"));
	}

	[Fact]
	public void NativeAlertCallsItsActionOnce()
	{
		Menu();
		// Answering Yes runs UIController.RateButtonClicked, which opens a URL. The one-button
		// alert carries no action, so exactly one OpenURL line is expected.
		Do("call NativeAlertManager ShowAlertWindowWithButtons Rate Please Yes No Yes RateButtonClicked UIController", "alert Yes", "wait 0.5");
		Do("call NativeAlertManager ShowAlertWindowWithButton Thanks Done OK", "alert OK", "wait 0.5");
		Assert.Single(output.ToString().Split('\n'), l => l.StartsWith("OpenURL"));
	}

	[Fact]
	public void ShareStartsTheAndroidShareIntent()
	{
		Menu();
		Do("call NativeSocialScript Share http://example.org");
		Assert.Contains("android.content.Intent.putExtra(android.content.Intent.EXTRA_TEXT, http://example.org)", output.ToString());
		Assert.Contains("com.unity3d.player.UnityPlayer.currentActivity.startActivity(", output.ToString());
	}

	[Fact]
	public void AdMobBannerIsRequestedHiddenShownAndDestroyed()
	{
		Menu();
		Do("call MyADMobScript HideBanner", "call MyADMobScript RequestBanner", "call MyADMobScript HideBanner", "call MyADMobScript ShowBanner", "call MyADMobScript DestroyBanner");
		// Only the text after the colon in each AdMob banner line is compared, in order.
		string[] banner = output.ToString().Split('\n').Where(l => l.StartsWith("AdMob banner")).Select(l => l.Split(':')[1].Trim()).ToArray();
		Assert.Equal(new[] { "loaded", "hidden", "shown", "hidden", "destroyed" }, banner);
		Do("call MyADMobScript ShowInterstialAd");
		Assert.Contains("AdMob interstitial YOUR_ADMOB_INTERSTITIAL_ID: shown", output.ToString());
	}

	[Fact]
	public void AppprixBridgeReachesTheAndroidSide()
	{
		// No Menu() call: these bridge calls need no scene.
		Do("call AppprixManager Init app secret", "call AppprixManager PostScore 120");
		Assert.Contains("initializeAppprix(com.unity3d.player.UnityPlayer.currentActivity, app, secret)", output.ToString());
		Assert.Contains("com.Appprix.AppprixManager.postScoreToAppprix(120)", output.ToString());
	}

	[Fact]
	public void SmoothRandomChangesSlowlyWithTime()
	{
		Level();
		// Two reads 0.1 seconds apart must differ, but by under 0.05.
		Vector3 before = SmoothRandom.GetVector3(10);
		Do("wait 0.1");
		Vector3 after = SmoothRandom.GetVector3(10);
		Assert.NotEqual(before, after);
		Assert.True((after - before).magnitude < 0.05f);
	}

	[Fact]
	public void PlayGamesClientIsTheAndroidOneOnTheDevice()
	{
		Do("call GooglePlayGames.PlayGamesClientFactory GetPlatformPlayGamesClient");
		Assert.Contains("GooglePlayGames.Android.AndroidClient", output.ToString());
	}

	[Fact]
	public void IntArraysRoundTripAndMissingOnesTakeTheirDefaults()
	{
		PlayerPrefsX.SetIntArray("a", new[] { 3, -1, 0 });
		PlayerPrefsX.SetIntArray("b", new int[0]);
		// A stored array comes back as saved, ignoring the default and length. A stored empty
		// array stays empty. A missing key gives an array of the given length, 2, filled with the
		// default value, 9.
		Assert.Equal(new[] { 3, -1, 0 }, PlayerPrefsX.GetIntArray("a", 9, 5));
		Assert.Empty(PlayerPrefsX.GetIntArray("b", 9, 5));
		Assert.Equal(new[] { 9, 9 }, PlayerPrefsX.GetIntArray("none", 9, 2));
	}
}
