/*
 * Plays background music and a looping car engine sound on AudioSources it adds to its own
 * GameObject in Start, plus a skid sound on a third source created on first use. Volumes come from
 * the backGroundVolume and fxSoundVolume PlayerPrefs keys, with defaults of 0.25, 1 and 0.05. The
 * music volume methods save what they set. The engine pitch is taken from the static
 * car_SoundPitch whenever adjustPitch runs.
 */
using UnityEngine;

[System.Serializable]
public class Music : MonoBehaviour {
	

		public AudioClip backGround_Music;
		public AudioClip backGround_gamePlay;
		

		private AudioSource backGround;
		private AudioSource carSound_Source;
		
		public AudioClip car_Sound;
		/// <summary>
		/// Static, so one pitch is shared by every Music instance; Start resets it to 0 and
		/// adjustPitch copies it onto the engine source.
		/// </summary>
		[System.NonSerialized]
		public static float car_SoundPitch;
		
		public AudioClip skidSoundClip;
		
		
		private AudioSource skidSound;
		
		public void  Start (){
				
				PlayerPrefs.SetInt ("tranmission", 1);
				car_SoundPitch = 0f;
				
				playSound ();
				playCarSound ();
				 
				
				
				
	
		}
		
		// Update is called once per frame
		public void  Update (){
				
	}
		
	public void OnGUI(){
	
	}
	
	
	public void playSound(){
		backGround = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		backGround.loop = true;
		backGround.clip = backGround_Music;
		backGround.volume = 0.25f;
		backGround.Play();
		
		
		if(PlayerPrefs.HasKey("backGroundVolume"))
		{
		backGround.volume = PlayerPrefs.GetFloat("backGroundVolume");
		}
		else
		{
			backGround.volume = 0.25f;
		}
		
	}
	
	public void VolumeUp_Music()
	{
		PlayerPrefs.SetInt("Music_pref",1);
		// Raises the volume by 0.025 only while it is below 0.25, so from 0 about ten calls reach
		// the cap; the value is saved for playSound to reuse.
		if(!(backGround.volume >= 0.25f))
		{
		backGround.volume = backGround.volume + 0.025f;
		PlayerPrefs.SetFloat("backGroundVolume",backGround.volume);
		}
	}
	
	public void VolumeDown_Music()
	{
		PlayerPrefs.SetInt("Music_pref",0);
		// Steps down by 0.025 while the volume isn't negative, saving each new value.
		if(!(backGround.volume < 0))
		{
		backGround.volume = backGround.volume - 0.025f;
		PlayerPrefs.SetFloat("backGroundVolume",backGround.volume);
		}
	}
	
	
	
	public void gamePlaySound(){
		backGround.clip = backGround_gamePlay;
		backGround.Play();
	}
	
	public void menuSound(){
		backGround.clip = backGround_Music;
		backGround.Play();
	}
	
	public void playCarSound()	{
		carSound_Source = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		carSound_Source.loop = true;
		carSound_Source.clip = car_Sound;
		carSound_Source.volume = 1f;
		carSound_Source.Play();
		// Pitch is applied after Play; with Start's value of 0 the engine loop plays at pitch 0
		// until adjustPitch sets another.
		carSound_Source.pitch = car_SoundPitch;
		addCarSoundVolume();
	}
	
	public void  adjustPitch (){
		
			carSound_Source.pitch = car_SoundPitch;
	}
	
	
	public void adjustVolume()
	{
		// Mutes the engine; adjustCarFX restores the saved effects volume.
		carSound_Source.volume = 0;
	}
	
	
	public void adjustCarFX()
	{
		addCarSoundVolume();
	}
	
	public void addCarSoundVolume()
	{
		if(PlayerPrefs.HasKey("fxSoundVolume"))
		{
			carSound_Source.volume = PlayerPrefs.GetFloat("fxSoundVolume");
		}
		else
		{
			carSound_Source.volume = 1f;
		}
	}
	
	
	public void playSkiddingSound()
	{
		// The skid source is added on the first skid and reused by every later one.
		if(skidSound == null)
		skidSound = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		skidSound.clip = skidSoundClip;
		skidSound.volume = 0.05f;
		skidSound.pitch = 0.65f;
		skidSound.Play();
		if(PlayerPrefs.HasKey("fxSoundVolume"))
		{
			// Caps the skid at 0.05: an effects volume of 0.02 is used as it is, while one of 0.8
			// gives 0.05.
			if(!(PlayerPrefs.GetFloat("fxSoundVolume") >= 0.05f))
			{
			skidSound.volume = PlayerPrefs.GetFloat("fxSoundVolume");
			}else
			{
				skidSound.volume = 0.05f;
			}
		}
		else
		{
			skidSound.volume = 0.05f;
		}

	}
}
