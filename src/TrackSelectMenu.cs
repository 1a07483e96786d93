/*
 * A track-selection menu drawn with Unity's immediate-mode GUI. Start reads the lap count (3 when
 * unset) and the last chosen track from PlayerPrefs. Update makes the icon button pulse in size.
 * OnGUI draws a 1024x768 layout scaled to the screen, with scene buttons and arrows that move
 * counter2 through 0 to 2. DisplayTracks draws the current track's details and the lap buttons,
 * and selectTracks writes the choice back to PlayerPrefs and returns to MainMenu.
 */
using UnityEngine;

public class TrackSelectMenu : MonoBehaviour {
	
	/// <summary>
	/// Layout units: OnGUI divides the screen size by these, so a 2048x1536 screen gives scale (2,
	/// 2) and every rect below is doubled.
	/// </summary>
	float originalWidth = 1024.0f;
    float originalHeight = 768.0f;
	public Texture texture1;
	public Texture texture2;
	public Texture texture3;
	public Texture texture4;
	public Texture lockedTexture;
	public Texture comingSoonTexture;
    private bool isFrom3rdMap = false;
	public Texture ctexture3;
	public Texture selectBtnTexture;
	public Texture sBtnSelector;
	
	private Texture tempTexture2 ;
	public Texture frameTexture2;
	public Texture backgroundFrameTexture2;
	
	public Texture backGroundTexture;
	
	public GUISkin bgSkin;
	public GUISkin skin;
	public GUISkin btnSkin;
	public GUISkin btnSkin2;
	public GUISkin incSkin;
	public GUISkin decSkin;
	private Vector3 scale;
	public Font textFont;
	/// <summary>
	/// When 1, OnGUI sets texture3 to ctexture3; the third side button sets it to 2, which swaps in
	/// tempTexture2.
	/// </summary>
	public int selGridInt = 1;
	
	private bool bol;
	
	private FXSound myFxSound;
	
	/// <summary>
	/// Index of the shown track, from 0 to 2; it picks the track details and hides the arrow at
	/// either end.
	/// </summary>
	private int counter2=0;
	/// <summary>
	/// The buttons raise it only while it is below 4 and lower it only while it is above 1.
	/// </summary>
	private int Lapcounter;
	
	public Texture trackTexture1;
	public Texture trackTexture2;
	public Texture trackTexture3;
	/// <summary>
	/// Side length of the icon button, moved back and forth by Update.
	/// </summary>
	public int inc; 
	public bool increasing=true;
	public Texture Icon;
	public Texture Cross;
	public bool ShowCross=true;
	
	void Start () {	
		
		// Every button handler sends its sound message to this object.
		myFxSound = (FXSound) FindObjectOfType(typeof(FXSound));
		selGridInt = 1;
		
		// GetInt returns 0 for a missing key, so the first run stores 3 laps.
		if(PlayerPrefs.GetInt("NumberofLap") == 0)
			PlayerPrefs.SetInt("NumberofLap", 3);
		Lapcounter = PlayerPrefs.GetInt("NumberofLap");
		
		// A missing key gives 0, the first track.
		counter2  = PlayerPrefs.GetInt("SelectedTrack");
	}
	
	/// <summary>
	/// inc climbs by 1 per frame to 200, then falls to 50 and climbs again. The flip and the first
	/// step back happen in the same frame, because the second check reads the flag that was just
	/// flipped.
	/// </summary>
	void Update () {
		if(increasing && inc<200)inc++;
		else if(increasing &&inc>=200) increasing=!increasing;
		if(!increasing && inc>50) inc--;
		else if(!increasing &&inc<=50) increasing=!increasing;
	
	}
	
	void OnGUI () {
		GUI.skin = skin;
        GUI.skin.font = textFont;
        scale.x = Screen.width/originalWidth; // calculate hor scale
        scale.y = Screen.height/originalHeight; // calculate vert scale
        scale.z = 1;
        // Saved so that the end of OnGUI can put back the matrix for any other GUI code.
        var svMat = GUI.matrix; // save current matrix
        // substitute matrix - only scale is altered from standard
        GUI.skin = bgSkin;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		 // now draw the bg box
        GUI.Box(new Rect(0, 0, originalWidth, originalHeight), string.Empty);
		// The cross clears ShowCross, and this hides both buttons until something sets it true
		// again.
		if(ShowCross)
		{
			if (GUI.Button(new Rect(40,540,inc,inc), Icon,string.Empty))
				{
					Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.carracegame&hl=en"); 
				}
			if(GUI.Button(new Rect(10,540,40,40), Cross,string.Empty))ShowCross=!ShowCross;
		}
		// Only track indices 0 to 2 draw the select button, so any other stored value leaves none.
		switch (counter2)
		{
		case 0:
			if (GUI.Button(new Rect(scale.x+530, scale.y+660, selectBtnTexture.width, selectBtnTexture.height), selectBtnTexture))
			{		
				selectTracks();
			}
			break;
		case 1:
			if (GUI.Button(new Rect(scale.x+530, scale.y+660, selectBtnTexture.width, selectBtnTexture.height), selectBtnTexture))
			{		
				selectTracks();
			}
			break;
		case 2:
			if (GUI.Button(new Rect(scale.x+530, scale.y+660, selectBtnTexture.width, selectBtnTexture.height), selectBtnTexture))
			{		
				selectTracks();
			}
			break;
		}
		
		if (GUI.Button(new Rect(scale.x+795, scale.y+132, texture1.width, texture1.height), texture1,string.Empty))
		{
			Application.LoadLevel("MainMenu");
			myFxSound.SendMessage("buttonPressed_Menu");
		}
		if (GUI.Button(new Rect(scale.x+795, scale.y+243, texture2.width, texture2.height), texture2,string.Empty))
		{
			Application.LoadLevel("Car Garage");
			myFxSound.SendMessage("buttonPressed_Menu");
		}
		
		if (GUI.Button(new Rect(scale.x+795, scale.y+355, ctexture3.width, ctexture3.height), ctexture3,string.Empty))
		{
			selGridInt = 2;
			myFxSound.SendMessage("buttonPressed_Menu");
		}
		
		if (GUI.Button(new Rect(scale.x+795, scale.y+468, texture1.width, texture1.height), texture4,string.Empty))
		{
			Application.LoadLevel("Settings");
			myFxSound.SendMessage("buttonPressed_Menu");
		}
		// texture3 is chosen again on every GUI pass from selGridInt.
		if(selGridInt == 1)	
			texture3 = ctexture3;
		else
			texture3 = tempTexture2;
		
		
		GUI.Box(new Rect(scale.x, 00, backgroundFrameTexture2.width, backgroundFrameTexture2.height), backgroundFrameTexture2,GUIStyle.none);
		GUI.Box(new Rect(scale.x+760, scale.y+78, frameTexture2.width, frameTexture2.height), frameTexture2,GUIStyle.none);
		
		DisplayTracks();
		
		// The next arrow is hidden on the last track and the previous arrow on the first. ShowNext
		// and ShowPrevious clamp the index as well.
		if(counter2!=2)
		{
			// Assigning GUI.skin changes the style of each control drawn after it, so each arrow
			// gets its own skin.
			GUI.skin = btnSkin;
			if(GUI.Button(new Rect(scale.x+700, scale.y+390, 54, 64), string.Empty)){
				ShowNext();
				myFxSound.SendMessage("buttonPressed_SetCar");
			}
		}
		
		if(counter2!=0)
		{
			GUI.skin = btnSkin2;
			if(GUI.Button(new Rect(scale.x+250, scale.y+390, 54, 64), string.Empty)){
				ShowPrevious();
				myFxSound.SendMessage("buttonPressed_SetCar");
			}
		}
		GUI.matrix = svMat; // restore matrix
	}
	
	void DisplayTracks()
	{
		GUI.Label(new Rect(scale.x+900, scale.y+15, 350, 200), PlayerPrefs.GetInt("Toatal Coins").ToString());
		GUI.Label(new Rect(scale.x+960, scale.y+60, 350, 200), PlayerPrefs.GetInt("Race Wins").ToString());
		
		if(!bol)
				bol = true;
			
		
		
		// Each press writes the new count straight away, so it is kept even if the player leaves
		// by another button.
		if(Lapcounter<4)
		{
			GUI.skin = incSkin;
			if(GUI.Button(new Rect(scale.x+700, scale.y+530, 50, 50), string.Empty)){
				Lapcounter++;
				PlayerPrefs.SetInt("NumberofLap", Lapcounter);
				myFxSound.SendMessage("buttonPressed_Settings");
			}
		}
		if(Lapcounter>1)
		{
			GUI.skin = decSkin;
			if(GUI.Button(new Rect(scale.x+645, scale.y+530, 50, 50), string.Empty)){
				Lapcounter--;
				PlayerPrefs.SetInt("NumberofLap", Lapcounter);
				myFxSound.SendMessage("buttonPressed_Settings");
			}
		}
		
		// The lap label reads PlayerPrefs rather than Lapcounter. The two match because every
		// change writes both.
		switch (counter2)
		{
		case 0:
			GUI.Label(new Rect(scale.x+35, scale.y+157, 300, 50), "Stadium");
			GUI.Label(new Rect(scale.x+560, scale.y+530, 20, 50), PlayerPrefs.GetInt("NumberofLap").ToString());
			GUI.Label(new Rect(scale.x+550, scale.y+577, 20, 50), "4" );
			GUI.Label(new Rect(scale.x+540, scale.y+620, 100, 50), "2.05 Km");
			
			
			// Switches back to the main skin so the preview box uses its style.
			GUI.skin = skin;
			GUI.Box(new Rect(scale.x+330, scale.y+220, 450, 450), trackTexture1);
			break;
		case 1:
			GUI.Label(new Rect(scale.x+35, scale.y+157, 100, 50), "Snow Hills");
			GUI.Label(new Rect(scale.x+560, scale.y+530, 20, 50), PlayerPrefs.GetInt("NumberofLap").ToString());
			GUI.Label(new Rect(scale.x+550, scale.y+577, 50, 50), "4");
			GUI.Label(new Rect(scale.x+540, scale.y+620, 100, 50), "3.5 Km");
			
			
			GUI.skin = skin;
			GUI.Box(new Rect(scale.x+330, scale.y+190, 420, 420), trackTexture2);
			break;
		case 2:
			GUI.Label(new Rect(scale.x+35, scale.y+157, 50, 50), "City ");
			GUI.Label(new Rect(scale.x+560, scale.y+530, 50, 50), PlayerPrefs.GetInt("NumberofLap").ToString());
			GUI.Label(new Rect(scale.x+550, scale.y+577, 50, 50), "4");
			GUI.Label(new Rect(scale.x+540, scale.y+620, 100, 50), "4.5 Km");
			
			
			GUI.skin = skin;
			GUI.Box(new Rect(scale.x+330, scale.y+190, 450, 450), trackTexture3);
			isFrom3rdMap = true;
			break;
		}
	}
	
	/// <summary>
	/// Stops at index 2, the last track.
	/// </summary>
	void ShowNext()
	{
		if(counter2 < 2)
			counter2 +=1; 
	}
	
	void ShowPrevious()
	{
		if(counter2 > 0)
			counter2 -=1; 
	}
	
	/// <summary>
	/// Runs from a button press inside OnGUI, so the highlight is drawn only during this pass. The
	/// saved track index is what Start reads the next time this menu loads.
	/// </summary>
	void selectTracks()
	{
		
		myFxSound.SendMessage("buttonPressed_Select");
		GUI.DrawTexture(new Rect(scale.x+542, scale.y+665, sBtnSelector.width-25, sBtnSelector.height-8), sBtnSelector);
		
		PlayerPrefs.SetInt("NumberofLap", Lapcounter);
		
		PlayerPrefs.SetInt("SelectedTrack", counter2);
		Application.LoadLevel("MainMenu");
	}
}
