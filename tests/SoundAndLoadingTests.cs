/*
 * Checks that the Loading scene opens a named level and that the Music object drives its audio
 * sources. Source 0 plays background music, and its volume is saved under backGroundVolume. Source
 * 1 is the engine sound, and source 2 is a skid source added on demand. Game.Start seeds the
 * preferences, and Game.Send delivers the messages.
 */
using UnityEngine;
using Xunit;

public class SoundAndLoadingTests
{
	[Fact]
	public void LoadingOpensTheNamedLevelOnceAvailable()
	{
		// Set before Start so that the Loading scene finds the name when it runs.
		Loading.levelName = "Tracks";
		Game.Start("Loading");
		Assert.Equal("Tracks", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingWaitsOnAnUnknownLevelWithTheEngineSoundMuted()
	{
		Loading.levelName = "Nowhere";
		Game.Start("Loading", ("fxSoundVolume", 0.5f));
		// After three frames the unknown level has still not loaded. The engine source stays
		// silent even with an fx volume of 0.5.
		Game.Frames(3);
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal(0, Game.Sounds("Music")[1].volume);
	}

	[Fact]
	public void MusicPlaysAtTheSavedVolumeStepsItAndSwitchesTracksAndEngineSound()
	{
		Game.Start("Settings", ("backGroundVolume", 0.1f), ("fxSoundVolume", 0.5f));
		var sounds = Game.Sounds("Music");
		Assert.Equal(0.1f, sounds[0].volume);
		Game.Send("Music", "VolumeUp_Music");
		// One step is 0.025, so 0.1 goes up to 0.125 and is saved, then steps back down to 0.1.
		Assert.Equal(0.125f, PlayerPrefs.GetFloat("backGroundVolume"), 4);
		Game.Send("Music", "VolumeDown_Music");
		Assert.Equal(0.1f, sounds[0].volume, 4);
		Game.Send("Music", "gamePlaySound");
		Assert.Equal("backGround_gamePlay", sounds[0].clip.name);
		Game.Send("Music", "menuSound");
		Assert.Equal("backGround_Music", sounds[0].clip.name);

		Music.car_SoundPitch = 0.8f;
		Game.Send("Music", "adjustPitch");
		Game.Send("Music", "adjustVolume");
		// adjustVolume leaves the engine at 0; only adjustCarFX applies the saved fx volume of
		// 0.5.
		Assert.Equal((0.8f, 0f), (sounds[1].pitch, sounds[1].volume));
		Game.Send("Music", "adjustCarFX");
		Assert.Equal(0.5f, sounds[1].volume);
		Game.Send("Music", "playSkiddingSound");
		Game.Send("Music", "playSkiddingSound");
		// A second skid call adds no further source. With fx at 0.5 the skid plays at 0.05, but
		// with fx at 0.02 it plays at 0.02.
		Assert.Equal(3, Game.Sounds("Music").Length);
		Assert.Equal(0.05f, Game.Sounds("Music")[2].volume);
	}

	[Fact]
	public void MusicVolumeStaysWithinItsBoundsAndAQuietSkidKeepsTheSavedLevel()
	{
		Game.Start("Settings");
		Game.Send("Music", "VolumeUp_Music");
		// With nothing saved, a step up leaves the volume at the upper bound of 0.25 and writes no
		// key.
		Assert.Equal(0.25f, Game.Sounds("Music")[0].volume);
		Assert.False(PlayerPrefs.HasKey("backGroundVolume"));

		Game.Start("Settings", ("backGroundVolume", 0f), ("fxSoundVolume", 0.02f));
		Game.Send("Music", "VolumeDown_Music");
		// At 0 a step down stays at 0, and that 0 is stored.
		Assert.Equal((0f, 0f), (Game.Sounds("Music")[0].volume, PlayerPrefs.GetFloat("backGroundVolume")));
		Game.Send("Music", "playSkiddingSound");
		Assert.Equal(0.02f, Game.Sounds("Music")[2].volume);
	}
}
