using UnityEngine;

/// <summary>
/// Plays the menus' button sounds through one AudioSource, at the saved effects level.
/// </summary>
public class FXSound : MonoBehaviour {

	public AudioClip menuClip;
	public AudioClip setCarClip;
	public AudioClip selectClip;
	public AudioClip raceClip;
	public AudioClip settingsClip;
	
	private AudioSource fxSource;
	
	public void Start () {
		fxSource = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
	}
	
	public void buttonPressed_Menu () {
		playClip(menuClip);
	}
	
	public void buttonPressed_SetCar () {
		playClip(setCarClip);
	}
	
	public void buttonPressed_Select () {
		playClip(selectClip);
	}
	
	public void buttonPressed_Race () {
		playClip(raceClip);
	}
	
	public void buttonPressed_Settings () {
		playClip(settingsClip);
	}
	
	void playClip (AudioClip clip) {
		fxSource.clip = clip;
		// Same rule as Music.addCarSoundVolume: the saved effects level, else full volume.
		if(PlayerPrefs.HasKey("fxSoundVolume"))
			fxSource.volume = PlayerPrefs.GetFloat("fxSoundVolume");
		else
			fxSource.volume = 1f;
		fxSource.Play();
	}
}
