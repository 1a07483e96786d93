/*
 * Drives the track selection screen by clicking at screen coordinates, then checks drawn labels,
 * whether buttons exist and the saved preferences. Next and Previous move through tracks 0 to 2,
 * the lap buttons keep NumberofLap between 1 and 4, and Select saves both choices before it loads
 * MainMenu.
 */
using UnityEngine;
using Xunit;

public class TrackSelectTests
{
	[Fact]
	public void NextLapsAndSelectSaveTheChoiceAndReturnToTheMenu()
	{
		Game.Start("Tracks");
		Game.Click(720, 420);	// Next
		// With nothing saved, one Next gives track 1 and one more lap gives 4.
		Game.Click(720, 550);	// one more lap
		Assert.True(Game.Drawn("Snow Hills") && Game.Drawn("3.5 Km"));
		Game.Click(600, 700);	// Select
		Assert.Equal((1, 4, "MainMenu"), (PlayerPrefs.GetInt("SelectedTrack"), PlayerPrefs.GetInt("NumberofLap"), Application.loadedLevelName));
	}

	[Fact]
	public void EndsAreHiddenLapsStayWithin1To4AndTheOtherButtonsOpenTheirScenes()
	{
		Game.Start("Tracks", ("SelectedTrack", 2), ("NumberofLap", 4));
		Assert.False(Game.ButtonAt(720, 420));	// Next
		Assert.False(Game.ButtonAt(720, 550));	// one more lap
		for (int i = 0; i < 4; i++)
			Game.Click(660, 550);	// one lap less
		Assert.Equal(1, PlayerPrefs.GetInt("NumberofLap"));
		Assert.False(Game.ButtonAt(660, 550));
		Game.Click(270, 420);	// Previous
		Game.Click(270, 420);
		Game.Frames(1);
		Assert.True(Game.Drawn("Stadium") && !Game.ButtonAt(270, 420));
		// The buttons at x 850 open other scenes. Each case restarts Tracks because a click leaves
		// the scene.
		foreach (var (y, scene) in new[] { (170, "MainMenu"), (280, "Car Garage"), (500, "Settings") })
		{
			Game.Start("Tracks");
			Game.Click(850, y);
			Assert.Equal(scene, Application.loadedLevelName);
		}
	}
}
