/*
 * Drives the garage scene through clicks and sent messages and checks the drawn controls, the
 * car's material and turn, saved prefs and the printed sound and store lines.
 */
using System;
using UnityEngine;
using Xunit;

public class GarageTests
{
	[Fact]
	public void NextShowsTheNextCarTurningAndSelectSavesIt()
	{
		var output = Game.Start("Car Garage");
		Assert.True(Game.Drawn("L4"));
		Game.Click(700, 420);	// Next
		// Start's frame, the click's frame and 58 more make 60 frames of 1/60 second.
		Game.Frames(58);	// one second of frames in all
		Assert.True(Game.Drawn("V8") && Game.Drawn("393 HP") && Game.Drawn("160 Km/h"));
		var car = GameObject.Find("Car");
		Assert.Equal("Car2", car.GetComponent<Renderer>().material.name);
		// A quaternion's y part is the sine of half its angle, so 20 degrees gives sin(10°) =
		// sin(π/18) ≈ 0.174.
		Assert.Equal(Math.Sin(Math.PI / 18), car.transform.rotation.y, 3);	// 20 degrees about the vertical
		Game.Click(600, 700);	// Select
		// One Next from the unset car 0 makes car 1, and Select loads MainMenu by way of the
		// Loading scene.
		Assert.Equal((1, "Loading", "MainMenu"), (PlayerPrefs.GetInt("CarNumber"), Application.loadedLevelName, Loading.levelName));
		Assert.Contains("FXSound plays setCarClip at volume 1", output.ToString());
	}

	[Fact]
	public void NextAndPreviousHideAtTheEndsAndTheOtherButtonsGoThroughLoading()
	{
		Game.Start("Car Garage", ("CarNumber", 5));
		Assert.False(Game.ButtonAt(700, 420));
		Game.Click(100, 420);	// Previous
		Game.Frames(1);
		Assert.True(Game.Drawn("617 HP") && Game.ButtonAt(700, 420));
		Game.Start("Car Garage");
		// With CarNumber unset, the first car is shown, so no Previous button is drawn.
		Assert.False(Game.ButtonAt(100, 420));
		foreach (var (y, level) in new[] { (170, "MainMenu"), (400, "Tracks"), (500, "Settings") })
		{
			Game.Start("Car Garage");
			Game.Click(850, y);
			Assert.Equal(("Loading", level), (Application.loadedLevelName, Loading.levelName));
		}
	}

	[Fact]
	public void UnLockCarsSavesTheShownCarAndWarningsBuyReachesTheStoreUnpaid()
	{
		var output = Game.Start("Car Garage", ("CarNumber", 3));
		Game.Send("CarGarage", "unLockCars");
		Assert.Equal(1, PlayerPrefs.GetInt("AvailableCar3"));
		Game.Click(300, 440);	// no garage button takes it, so it stays for the dialog
		Game.Send("CarGarage", "warnings");
		Assert.Contains("Store: coins were not purchased (unpaid)", output.ToString());
		Assert.Equal(0, PlayerPrefs.GetInt("Toatal Coins"));
	}
}
