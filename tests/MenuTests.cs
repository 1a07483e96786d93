using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void PlayShowsTheRacePanelAndRaceNowLoadsTheTrackThroughLoading()
	{
		var output = Game.Start("MainMenu", ("CarNumber", 3), ("SelectedTrack", 1), ("Toatal Coins", 1234), ("Race Wins", 5));
		Assert.True(Game.Drawn("1234") && Game.Drawn("5"));
		Game.Click(850, 170);	// Play
		Assert.True(Game.Drawn("Snow Hills") && Game.Drawn("3") && Game.Drawn("3.5 Km"));
		Assert.Equal(3, Engine.Controls.Count(c => c.kind == "DrawTexture" && c.rect.width == 145));
		Game.Click(320, 700);	// Race Now
		Assert.Equal(("Loading", "desrt"), (Application.loadedLevelName, Loading.levelName));
		// The Loading scene's first frame asks for the track, which is loaded once that frame
		// ends.
		Game.Frames(1);
		Assert.Equal("desrt", Application.loadedLevelName);
		Assert.Contains("FXSound plays menuClip at volume 1", output.ToString());
		Assert.Contains("FXSound plays raceClip at volume 1", output.ToString());
	}

	[Fact]
	public void GarageTracksAndSettingsOpenTheirScenesAndTrackTwoRacesOnMap3()
	{
		Game.Start("MainMenu");
		Game.Click(850, 280);
		Assert.Equal(("Loading", "Car Garage"), (Application.loadedLevelName, Loading.levelName));
		// Unlike the garage, these two load at once, without the Loading scene.
		foreach (var (y, scene) in new[] { (390, "Tracks"), (490, "Settings") })
		{
			Game.Start("MainMenu");
			Game.Click(850, y);
			Assert.Equal(scene, Application.loadedLevelName);
		}
		// Track 2 races on Map3, as track 1 did on desrt above.
		Game.Start("MainMenu", ("SelectedTrack", 2));
		Game.Click(850, 170);
		Game.Click(320, 700);
		Assert.Equal("Map3", Loading.levelName);
	}

	[Fact]
	public void ServicesReachTheirStandInsAndThePromoIconPulsesOpensAndHides()
	{
		var output = Game.Start("MainMenu");
		// Each click runs one frame and gives one plug-in line, so the expected list follows the
		// click order.
		foreach (var (x, y) in new[] { (850, 590), (850, 700), (650, 30), (650, 120), (500, 100), (50, 480), (850, 170), (1000, 50) })
			Game.Click(x, y);
		var said = output.ToString().Split('\n').Where(l => l.StartsWith("Ads") || l.StartsWith("Store") || l.StartsWith("Leaderboard"));
		// TrimEnd drops the carriage return that Split('\n') leaves where lines end in "\r\n".
		Assert.Equal(new[] { "Ads: an interstitial ad would show", "Store: Remove Ads was not purchased (unpaid)",
			"Store: nothing was restored (no purchases)", "Leaderboard: the leaderboard would show",
			"Leaderboard: the achievements would show", "Ads: the more-games page would show",
			"Ads: an interstitial ad would show", "Store: coins were not purchased (unpaid)" }, said.Select(l => l.TrimEnd()));

		var menu = Game.Script<MenuScript>("MenuScript");
		// Sampling inc after each of 400 frames shows it growing to 200 and then not shrinking
		// below 50.
		var sizes = Enumerable.Range(0, 400).Select(_ => { Game.Frames(1); return menu.inc; }).ToList();
		Assert.Equal(200, sizes.Max());
		Assert.Equal(50, sizes.SkipWhile(size => size < 200).Min());
		Game.Click(60, 560);	// the icon
		// Only the scheme of the opened address is checked.
		Assert.Contains("OpenURL https://", output.ToString());
		Game.Click(20, 550);	// the cross
		// Controls are cleared when a frame starts, so a fresh frame is needed to show the icon is
		// no longer drawn.
		Game.Frames(1);
		Assert.False(Game.Drawn("Icon"));
	}

	[Fact]
	public void UpgradesBuy142PointsFor1000Coins()
	{
		Game.Start("MainMenu", ("CarNumber", 1), ("Toatal Coins", 3500), ("Car2 Speed", 142));
		foreach (var upgrade in new[] { "UpdateCarAcceleration", "UpdateCarSpeed", "UpdateCarBrakes" })
			Game.Send("MenuScript", upgrade);
		// CarNumber 1 writes the "Car2" keys; each upgrade adds 142 (0→142, 142→284, 0→142) and
		// costs 1000, so 3500 coins fall to 500.
		Assert.Equal((142, 284, 142, 500), (PlayerPrefs.GetInt("Car2 Acceleration"), PlayerPrefs.GetInt("Car2 Speed"),
			PlayerPrefs.GetInt("Car2 Brakes"), PlayerPrefs.GetInt("Toatal Coins")));
	}

	[Fact]
	public void UpgradesChangeNothingUnder1000CoinsAt426OrForCarsAbove2()
	{
		Game.Start("MainMenu", ("Toatal Coins", 999));
		Game.Send("MenuScript", "UpdateCarBrakes");
		// 999 coins is one short of the price, so neither value changes.
		Assert.Equal((0, 999), (PlayerPrefs.GetInt("Car1 Brakes"), PlayerPrefs.GetInt("Toatal Coins")));

		// CarNumber 2 writes the "Car3" keys, and 426 is three steps of 142, where upgrading
		// stops.
		var output = Game.Start("MainMenu", ("CarNumber", 2), ("Toatal Coins", 5000), ("Car3 Acceleration", 426));
		Game.Send("MenuScript", "UpdateCarAcceleration");
		Assert.Equal((426, 5000), (PlayerPrefs.GetInt("Car3 Acceleration"), PlayerPrefs.GetInt("Toatal Coins")));
		Assert.Contains("Fully Upgraded", output.ToString());

		Game.Start("MainMenu", ("CarNumber", 3), ("Toatal Coins", 5000));
		Game.Send("MenuScript", "UpdateCarSpeed");
		// Car number 3 spends nothing, even with 5000 coins.
		Assert.Equal(5000, PlayerPrefs.GetInt("Toatal Coins"));
	}
}
