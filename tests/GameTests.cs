/*
 * Runs the game through Program with xUnit: Run writes a temporary XML file with the given need
 * value, sends console output to a fresh writer and boots from it, and each test asserts on the
 * captured log, PlayerPrefs or object state.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
	StringWriter log = new ();
	string Log => log.ToString ();

	string Run (string need)
	{
		var xml = Path.GetTempFileName ();
		File.WriteAllText (xml, $"<gameconfigs><mpad need='{need}' portrait='' landscape='{xml}' linkto='L'/><g5 st='G_x'/></gameconfigs>");
		Console.SetOut (log = new ());
		Program.Boot (xml);
		return Log;
	}

	[Fact]
	public void Boot ()
	{
		Assert.Contains ("interstitial requested", Run ("true"));
		Assert.Equal ("L", GameConfigs.menuAdClickLink);
		// Three pieces mean the log holds Premenu exactly twice.
		Assert.Equal (3, Run ("false").Split ("Premenu").Length);
		// Boot is called without Run, so its output lands in the second run's writer.
		Program.Boot ("");
		Assert.Contains ("ERROR111", Log);
	}

	[Fact]
	public void MenuAd ()
	{
		Run ("true");
		var ad = ImageLoader.mee.guiTexture;
		GameConfigs.mee.showOurAd ();
		Assert.NotNull (ad.texture);
		Assert.Equal ("G", PlayerPrefs.GetString ("newgamename"));
		ad.texture = null;
		GameConfigs.mee.showOurAd ();
		GameConfigs.mee.showOurAd ();
		Application.internetReachability = NetworkReachability.NotReachable;
		GameConfigs.mee.showOurAd ();
		Assert.Null (ad.texture);
	}

	[Fact]
	public void Ads ()
	{
		UnityEngine.Advertisements.Advertisement.isInitialized = false;
		Assert.Contains ("YOUR_ANDROID_GAME_ID", Run ("true"));
		GameConfigs.mee.ShowAd ();
		GameConfigs.mee.ShowUnityAd ();
		Assert.Contains ("interstitial shown\nAdMob interstitial requested", Log);
		Assert.Contains ("Unity ad shown", Log);
	}

	[Fact]
	public void MoreGames ()
	{
		Run ("true");
		PlayerPrefs.SetString ("oldgames", "a");
		PlayerPrefs.SetString ("newgamename", "g");
		Program.Menu (new Vector3 (1, 1, 0));
		// The click at (1,1) falls inside the 200 by 100 button at the origin and the one at
		// (900,1) falls outside, so one Opening gives two pieces.
		Program.Menu (new Vector3 (900, 1, 0));
		Assert.Equal ("a_g", PlayerPrefs.GetString ("oldgames"));
		Assert.Equal ("newgms", PlayerPrefs.GetString ("newgamename"));
		Assert.Equal (2, Log.Split ("Opening").Length);
	}

	[Fact]
	public void Loading ()
	{
		Console.SetOut (log);
		// With 1920 over 1280, a factor of 1.5, the test expects the 640 by 360 train to be scaled
		// to 960 by 540.
		Screen.width = 1920;
		var train = Program.Loading (4);
		Assert.Equal (new Rect (0, 0, 960, 540), train.guiTexture.pixelInset);
		Assert.Equal (0.6f, train.transform.position.x);
		Assert.Contains ("Level4", Log);
	}
}
