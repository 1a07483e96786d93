/*
 * Draws a main menu with Unity's immediate-mode GUI, laid out in a fixed 1024x768 reference space
 * that OnGUI scales to the real screen on every call. Button clicks load other scenes, forward
 * messages to the BE, CB and GC objects or to the FXSound found in Start, or set selGridInt to 0,
 * which opens a panel drawn by DisplaySelectedCar and DisplayTracks. Coins, lap count, selected
 * car and track, and per-car upgrade levels are all kept in PlayerPrefs. The upgrade methods read
 * and write those keys, then call updateBtnsVisible to refresh three flags. Update animates inc,
 * the size of the pulsing icon button.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MenuScript : MonoBehaviour
{
		
	/// <summary>
	/// Reference resolution the layout rects are written for; OnGUI divides the screen size by
	/// these, so on a 2048x1536 screen scale becomes (2, 2, 1) and a rect at x 793 lands near pixel
	/// 1586.
	/// </summary>
	private float originalWidth = 1024;   // define here the original resolution
	private float originalHeight = 768; // you used to create the GUI contents 
	/// <summary>
	/// Recomputed at the start of every OnGUI; besides feeding the GUI matrix, its x and y are
	/// added to most rect positions, which at scale 2 moves them by 2 reference units.
	/// </summary>
	private Vector3 scale;
	
	public FXSound myFxSound;
	
	public Texture texture1, texture2, texture3, texture4,ReMoveAdsTexture5, RestoreTexture5, GameCenter ,Ach, MoreGames
	, PopularGames, ttfstoretexture6;
	
	public Texture ctexture1; //texture of highlighted button
	/// <summary>
	/// Holds the unhighlighted texture1 captured in Start, so OnGUI can put it back whenever
	/// selGridInt isn't 0.
	/// </summary>
	private Texture tempTexture1; //temprory texture1 
	
	public Texture frameTexture, backgroundframeTexture;
	public GUISkin bgSkin, skin, raceSkin, updateSkin;
	
	/// <summary>
	/// -1 means no panel; the first menu button sets it to 0, which swaps texture1 for ctexture1
	/// and draws the car and track panel, and nothing in this class sets it back.
	/// </summary>
	public int selGridInt = -1;
	public Texture raceBtnTexture, raceBtnSelectorTexture;
	public Texture backGroundTexture;
	
	public Font textFont;
	private bool bol;
	public Texture trackTexture1, trackTexture2, trackTexture3;
	
	public Texture2D texture; //texture of bar green


	/// <summary>
	/// Cleared by updateBtnsVisible when the matching stat of the selected car is exactly 426;
	/// nothing here sets them back to true.
	/// </summary>
	private bool updateVisible1 = true;	
	private bool updateVisible2 = true;
	private bool updateVisible3 = true;
	
	public Texture Icon;
	public Texture Cross;
	/// <summary>
	/// Once the cross button clears this, the icon and the cross are no longer drawn, so the only
	/// toggle is gone and they stay hidden for this component.
	/// </summary>
	public bool ShowCross = true;
	
	public GameObject BE;
	public GameObject CB;
	public GameObject GC;
	
	/// <summary>
	/// Side length of the icon button; Update moves it one unit per frame between 50 and 200, and
	/// increasing holds the direction.
	/// </summary>
	public int inc;
	public bool increasing = true;

	
	public void Start()
	{
		
		// SendMessage needs a component on CB with a ShowAdmob method, otherwise Unity logs an
		// error because a receiver is required by default.
		CB.SendMessage("ShowAdmob");
		
		// Every click sound in OnGUI goes through this reference, so a scene without an FXSound
		// would make those calls throw.
		myFxSound = (FXSound)FindObjectOfType(typeof(FXSound));
		
		updateBtnsVisible();
		
		
		
		 // Stops the indicator that ShowActivityIndicator starts.
		 Handheld.StopActivityIndicator ();
		
		// GetInt returns 0 for a missing key, so on a first run, or with a saved 0, the lap count
		// defaults to 3.
		if(PlayerPrefs.GetInt("NumberofLap")==0)
		{
			PlayerPrefs.SetInt("NumberofLap",3);
		}
		
		
		tempTexture1 = texture1;
		
		
	}
	

	public void OnGUI(){
		GUI.skin = skin;
		GUI.skin.font = textFont;
		
		/** scale vector precalculation **/
		scale.x = Screen.width / originalWidth; // calculate hor scale
		// The axes scale independently, so on a screen with another aspect ratio the layout is
		// stretched rather than letterboxed.
		scale.y = Screen.height / originalHeight ; // this in this example
		scale.z = 1;

		// Restored at the end of OnGUI so GUI code running later isn't left with this scaling.
		var svMat = GUI.matrix; // save current matrix
			            
		// substituting matrix.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
			
		//Box for Background:	
		GUI.skin = bgSkin;//parameters for menu buttons
		// Full reference-space box drawn first so every later control sits on top of the
		// background.
		GUI.Box(new Rect(0,0,originalWidth,originalHeight),string.Empty);
		
		
	if(ShowCross == true){
	
			// The size follows inc, so the icon pulses between 50 and 200 units while Update runs.
			if(GUI.Button(new Rect(40,540,inc,inc),Icon,string.Empty)){
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.basketballgame&hl=en");
			}
			
				if(GUI.Button(new Rect(10,540,40,40),Cross,string.Empty)){
						ShowCross = !ShowCross;
				}
		}
		
		
	



		//mainmenu buttons
		
		    if (GUI.Button(new Rect(scale.x+ 793,scale.y+ 120,texture1.width, texture1.height), texture1,string.Empty)){
				// Opens the panel; the highlight texture is applied further down in this same
				// pass, after all menu buttons are drawn.
				selGridInt = 0;
				myFxSound.SendMessage("buttonPressed_Menu");			
		}
		
		if( GUI.Button(new Rect(scale.x+ 793,scale.y+ 226,texture1.width,texture1.height),texture2,string.Empty)){
			// The static target name is set before switching to the Loading scene.
			Loading.levelName = "Car Garage";
			 Application.LoadLevel("Loading");
			myFxSound.SendMessage("buttonPressed_Menu");
		}
		if( GUI.Button(new Rect(scale.x+ 793,scale.y+ 338,texture1.width,texture1.height),texture3,string.Empty)){
			Application.LoadLevel("Tracks");
			myFxSound.SendMessage("buttonPressed_Menu");
		}
		if( GUI.Button(new Rect(scale.x+ 793,scale.y+ 441,texture1.width,texture1.height),texture4,string.Empty)){
			Application.LoadLevel("Settings");
			myFxSound.SendMessage("buttonPressed_Menu");
		}
	
	// Purchase and restore requests go to BE by message name, so a component on BE must define
	// Purchase_RemoveAds and Restore.
	if(GUI.Button(new Rect(scale.x+ 793,scale.y+ 544,texture1.width,texture1.height),ReMoveAdsTexture5,string.Empty)){
				Debug.Log ("Remove ads buttons clicked");
				BE.SendMessage("Purchase_RemoveAds");
		}
		
		GUI.Label(new Rect(scale.x + 860,scale.y + 12, 350, 200),PlayerPrefs.GetInt("Toatal Coins").ToString());


		if( GUI.Button(new Rect(scale.x+ 793,scale.y+ 652,texture1.width,texture1.height),RestoreTexture5,string.Empty)){
				Debug.Log ("Restore btn buttons clicked");
				BE.SendMessage("Restore");
		}
		

		// The leaderboard and achievements buttons are 80 units square and overlap by 20 units
		// vertically.
		if( GUI.Button(new Rect(scale.x+ 610,scale.y+ 0 ,80,80),GameCenter,string.Empty)){
				GC.SendMessage("Show_LeaderBoard");
		}
		
		if( GUI.Button(new Rect(scale.x+ 610,scale.y+ 60,80,80),Ach,string.Empty)){
				GC.SendMessage("Show_Achievements");
		}
		
		if( GUI.Button(new Rect(scale.x+ 400,scale.y+ 10,200,150),MoreGames,string.Empty)){
				CB.SendMessage("MoreGames");
		}
		
		
		
		if( GUI.Button(new Rect(scale.x+ 5, scale.y+ 430,100,100),PopularGames,string.Empty)){
					CB.SendMessage("ShowAdmob");
		}
		
		
		
		//Whether Btn is Selected or not.
		
		    if (selGridInt == 0) 
				texture1 = ctexture1; 
			else
				texture1 = tempTexture1;	
			
		
		////GUIText to dispaly lap selected, track Selected, track distance	and Car Parameters
		
		GUI.skin = raceSkin;//parameters for race buttons
		// Runs after the texture swap and under raceSkin; bol is cleared on every pass that shows
		// the panel.
		if (selGridInt == 0) {
			GUI.Box(new Rect (scale.x-5, 0, frameTexture.width, frameTexture.height), frameTexture, GUIStyle.none);
			bol=false;
			
			DisplaySelectedCar ();
			
			//display track
			
			DisplayTracks ();
		
			
			
			
		}
		
		// Drawn after the panel so the coin and win counts stay on top of the frame texture.
		GUI.Label(new Rect(scale.x + 860,scale.y + 12, 350, 200),PlayerPrefs.GetInt("Toatal Coins").ToString());
		GUI.Label(new Rect(scale.x + 960,scale.y + 60, 350, 200),PlayerPrefs.GetInt("Race Wins").ToString());
		
		

		
			            
		// restore the original matrix:
		GUI.matrix = svMat;
	}
	
	/// <summary>
	/// Ping-pong counter that rises to 200, falls to 50, then rises again; on the frame it flips at
	/// 200, the second check already steps it down to 199.
	/// </summary>
	public void Update() {
	
				if (increasing && inc < 200) 
            		inc++;
        		else if (increasing && inc >= 200)
            		increasing = !increasing;
        
				if (!increasing && inc > 50)
            		inc--;
        		else if (!increasing && inc <= 50)
            		increasing = !increasing;
}
	
	
	/// <summary>
	/// Called from OnGUI only while selGridInt is 0, so it draws inside the scaled GUI matrix and
	/// starts under raceSkin.
	/// </summary>
	public void DisplaySelectedCar( ) {
	
	//Background For Garage
	GUI.Box (new Rect (scale.x-3, 0, frameTexture.width,frameTexture.height), backgroundframeTexture, GUIStyle.none);
			
	
	// Race Now btn	
			if(GUI.Button(new Rect(scale.x+ 300, scale.y+ 655, raceBtnTexture.width-150, raceBtnTexture.height), raceBtnTexture))	{	
				// Runs only in the pass where the click is reported; the selector texture is drawn
				// once then, just before the scene switch.
				myFxSound.SendMessage("buttonPressed_Race");
				
	
				GUI.DrawTexture(new Rect(scale.x+300,scale.y+655,raceBtnTexture.width-150,raceBtnTexture.height),raceBtnSelectorTexture);
				
				
				
				
				// SelectedTrack 0 and 1 map to their own scenes; every other value, 2 or any
				// out-of-range number, loads Map3.
				if(PlayerPrefs.GetInt("SelectedTrack")==0)
				{
					Loading.levelName ="CarScene"; 
				}
				else if(PlayerPrefs.GetInt("SelectedTrack")==1)
				{
					Loading.levelName ="desrt"; 
				}
				
				else
				{
					Loading.levelName ="Map3"; 
				}
				
				Application.LoadLevel("Loading");
				
				
				
				
	
	}
	
	//Car parameter bars
	if(PlayerPrefs.GetInt("CarNumber")==0)
			{
				// Bar length by CarNumber: 73 units for cars 0 to 2, 145 for car 3, 220 for cars 4
				// and 5; any other value draws no bars. Each lower bar starts about 16 units
				// further right.
				GUI.DrawTexture(new Rect(scale.x+ 385,scale.y+ 520,73,texture.height-1),texture);
				GUI.DrawTexture(new Rect(scale.x+ 402,scale.y+ 574,73,texture.height-1),texture);
				GUI.DrawTexture(new Rect(scale.x+ 418,scale.y+ 626,73,texture.height-1),texture);
				
			}
	else if(PlayerPrefs.GetInt("CarNumber")==1)
			{
				GUI.DrawTexture(new Rect(scale.x+ 385,scale.y+ 520,73,texture.height-1),texture);
				GUI.DrawTexture(new Rect(scale.x+ 402,scale.y+ 574,73,texture.height-1),texture);
				GUI.DrawTexture(new Rect(scale.x+ 418,scale.y+ 626,73,texture.height-1),texture);
				
			}
	else if(PlayerPrefs.GetInt("CarNumber")==2)
			{
				GUI.DrawTexture(new Rect(scale.x+ 385,scale.y+ 520,73,texture.height-1),texture);
				GUI.DrawTexture(new Rect(scale.x+ 402,scale.y+ 574,73,texture.height-1),texture);
				GUI.DrawTexture(new Rect(scale.x+ 418,scale.y+ 626,73,texture.height-1),texture);
				
			}
	else if(PlayerPrefs.GetInt("CarNumber")==3)
			{
				GUI.DrawTexture(new Rect(scale.x+ 385,scale.y+ 520,145,texture.height-1),texture);
				GUI.DrawTexture(new Rect(scale.x+ 402,scale.y+ 574,145,texture.height-1),texture);
				GUI.DrawTexture(new Rect(scale.x+ 418,scale.y+ 626,145,texture.height-1),texture);
				
			}
	else if(PlayerPrefs.GetInt("CarNumber")==4)
			{
				GUI.DrawTexture(new Rect(scale.x+ 385,scale.y+ 520,220,texture.height-1),texture);
				GUI.DrawTexture(new Rect(scale.x+ 402,scale.y+ 574,220,texture.height-1),texture);
				GUI.DrawTexture(new Rect(scale.x+ 418,scale.y+ 626,220,texture.height-1),texture);
				
			}
	else if(PlayerPrefs.GetInt("CarNumber")==5)
			{
				GUI.DrawTexture(new Rect(scale.x+ 385,scale.y+ 520,220,texture.height-1),texture);
				GUI.DrawTexture(new Rect(scale.x+ 402,scale.y+ 574,220,texture.height-1),texture);
				GUI.DrawTexture(new Rect(scale.x+ 418,scale.y+ 626,220,texture.height-1),texture);
				
			}
	
	
	
	
	//Update Acc, Top Speed, Brakes
		
		GUI.skin = updateSkin;
			
		//Buy Coins Btn
		
		if( GUI.Button(new Rect(scale.x+ 956,scale.y+ 6,texture1.width,texture1.height),ttfstoretexture6,string.Empty)){
				// The button is sized from texture1, which is ctexture1 at this point because the
				// panel is only drawn when selGridInt is 0.
				Debug.Log ("store  buttons clicked");
				BE.SendMessage("Purchase_Points");
		}
		
	}
	//Track Function
	
		public void DisplayTracks()					
	   { 
		
				// Only tracks 0 to 2 are drawn, and any other SelectedTrack leaves the panel
				// without track info. The button result is ignored, so it only shows the image;
				// the lap count comes from NumberofLap while "4" and the distance are fixed text.
				if(PlayerPrefs.GetInt("SelectedTrack")==0){
					GUI.Button(new Rect(scale.x+ 370,scale.y+ 210,400,400), trackTexture1,GUIStyle.none);
					GUI.Label(new Rect (scale.x+ 50, scale.y+ 190, 1000, 1000), "Stadium");
					GUI.Label(new Rect(scale.x+ 230,scale.y+ 250, 600, 600), PlayerPrefs.GetInt("NumberofLap").ToString());
					GUI.Label(new Rect(scale.x+ 200,scale.y+ 305, 600, 600), "4");
					GUI.Label(new Rect(scale.x+ 170,scale.y+ 360, 600, 600), "2.05 Km");
				}
				else if(PlayerPrefs.GetInt("SelectedTrack")==1){
					GUI.Button(new Rect(scale.x+ 380,scale.y+ 180,380,380), trackTexture2,GUIStyle.none);
					GUI.Label(new Rect (scale.x+ 50, scale.y+ 190, 1000, 1000), "Snow Hills");
					GUI.Label(new Rect(scale.x+ 230,scale.y+ 250, 600, 600), PlayerPrefs.GetInt("NumberofLap").ToString());
					GUI.Label(new Rect(scale.x+ 200,scale.y+ 305, 600, 600), "4");
					GUI.Label(new Rect(scale.x+ 170,scale.y+ 360, 600, 600), "3.5 Km");
				}
				else if(PlayerPrefs.GetInt("SelectedTrack")==2){
					GUI.Button(new Rect(scale.x+ 370,scale.y+ 180,400,400), trackTexture3,GUIStyle.none);
					GUI.Label(new Rect (scale.x+ 50, scale.y+ 190, 1000, 1000), "City");
					GUI.Label(new Rect(scale.x+ 230,scale.y+ 250, 600, 600), PlayerPrefs.GetInt("NumberofLap").ToString());
					GUI.Label(new Rect(scale.x+ 200,scale.y+ 305, 600, 600), "4");
					GUI.Label(new Rect(scale.x+ 170,scale.y+ 360, 600, 600), "4.5 Km");
				}
			
}
//update Function
	
	public void UpdateCarAcceleration() {
		// Each upgrade costs 1000 coins and adds 142 while the stat is below 426, so from 0 it
		// goes 142, 284, 426 for 3000 coins in total. With too few coins nothing changes and
		// nothing is logged. The else belongs to the inner test, so Fully Upgraded is logged only
		// when the selected car's stat is already at least 426. Only CarNumber 0 to 2 can be
		// upgraded.
		if (PlayerPrefs.GetInt("CarNumber") == 0)
			if (PlayerPrefs.GetInt ("Car1 Acceleration") < 426) {
				if (PlayerPrefs.GetInt ("Toatal Coins") >= 1000) {
					PlayerPrefs.SetInt ("Car1 Acceleration", PlayerPrefs.GetInt ("Car1 Acceleration") + 142);
					PlayerPrefs.SetInt ("Toatal Coins", PlayerPrefs.GetInt ("Toatal Coins") - 1000);
				}
			} else
				Debug.Log ("Fully Upgraded");
		if (PlayerPrefs.GetInt("CarNumber") == 1)
			if (PlayerPrefs.GetInt ("Car2 Acceleration") < 426) {
				if (PlayerPrefs.GetInt ("Toatal Coins") >= 1000) {
					PlayerPrefs.SetInt ("Car2 Acceleration", PlayerPrefs.GetInt ("Car2 Acceleration") + 142);
					PlayerPrefs.SetInt ("Toatal Coins", PlayerPrefs.GetInt ("Toatal Coins") - 1000);
				}
			} else
				Debug.Log ("Fully Upgraded");
		if (PlayerPrefs.GetInt("CarNumber") == 2)
			if (PlayerPrefs.GetInt ("Car3 Acceleration") < 426) {
				if (PlayerPrefs.GetInt ("Toatal Coins") >= 1000) {
					PlayerPrefs.SetInt ("Car3 Acceleration", PlayerPrefs.GetInt ("Car3 Acceleration") + 142);
					PlayerPrefs.SetInt ("Toatal Coins", PlayerPrefs.GetInt ("Toatal Coins") - 1000);
				}
			} else
				Debug.Log ("Fully Upgraded");
		
		// Refreshes the flags after a possible upgrade; its exact-426 test is met by the 142 steps
		// from 0.
		updateBtnsVisible ();
	}
	
	
	public void UpdateCarSpeed() {
		// Same cost, step and cap as acceleration, applied to the Car1 to Car3 Speed keys.
		if (PlayerPrefs.GetInt("CarNumber") == 0)
			if (PlayerPrefs.GetInt ("Car1 Speed") < 426) {
				if (PlayerPrefs.GetInt ("Toatal Coins") >= 1000) {
					PlayerPrefs.SetInt ("Car1 Speed", PlayerPrefs.GetInt ("Car1 Speed") + 142);
					PlayerPrefs.SetInt ("Toatal Coins", PlayerPrefs.GetInt ("Toatal Coins") - 1000);
				}
			} else
				Debug.Log ("Fully Upgraded");
		if (PlayerPrefs.GetInt("CarNumber") == 1)
			if (PlayerPrefs.GetInt ("Car2 Speed") < 426) {
				if (PlayerPrefs.GetInt ("Toatal Coins") >= 1000) {
					PlayerPrefs.SetInt ("Car2 Speed", PlayerPrefs.GetInt ("Car2 Speed") + 142);
					PlayerPrefs.SetInt ("Toatal Coins", PlayerPrefs.GetInt ("Toatal Coins") - 1000);
				}
			} else
				Debug.Log ("Fully Upgraded");
		if (PlayerPrefs.GetInt("CarNumber") == 2)
			if (PlayerPrefs.GetInt ("Car3 Speed") < 426) {
				if (PlayerPrefs.GetInt ("Toatal Coins") >= 1000) {
					PlayerPrefs.SetInt ("Car3 Speed", PlayerPrefs.GetInt ("Car3 Speed") + 142);
					PlayerPrefs.SetInt ("Toatal Coins", PlayerPrefs.GetInt ("Toatal Coins") - 1000);
				}
			} else
				Debug.Log ("Fully Upgraded");
		updateBtnsVisible ();
	}
	
	
	public void UpdateCarBrakes()	{
		// Same cost, step and cap as acceleration, applied to the Car1 to Car3 Brakes keys.
		if (PlayerPrefs.GetInt("CarNumber") == 0)
			if (PlayerPrefs.GetInt ("Car1 Brakes") < 426) {
				if (PlayerPrefs.GetInt ("Toatal Coins") >= 1000) {
					PlayerPrefs.SetInt ("Car1 Brakes", PlayerPrefs.GetInt ("Car1 Brakes") + 142);
					PlayerPrefs.SetInt ("Toatal Coins", PlayerPrefs.GetInt ("Toatal Coins") - 1000);
				}
			} else
				Debug.Log ("Fully Upgraded");
		if (PlayerPrefs.GetInt("CarNumber") == 1)
			if (PlayerPrefs.GetInt ("Car2 Brakes") < 426) {
				if (PlayerPrefs.GetInt ("Toatal Coins") >= 1000) {
					PlayerPrefs.SetInt ("Car2 Brakes", PlayerPrefs.GetInt ("Car2 Brakes") + 142);
					PlayerPrefs.SetInt ("Toatal Coins", PlayerPrefs.GetInt ("Toatal Coins") - 1000);
				}
			} else
				Debug.Log ("Fully Upgraded");
		if (PlayerPrefs.GetInt("CarNumber") == 2)
			if (PlayerPrefs.GetInt ("Car3 Brakes") < 426) {
				if (PlayerPrefs.GetInt ("Toatal Coins") >= 1000) {
					PlayerPrefs.SetInt ("Car3 Brakes", PlayerPrefs.GetInt ("Car3 Brakes") + 142);
					PlayerPrefs.SetInt ("Toatal Coins", PlayerPrefs.GetInt ("Toatal Coins") - 1000);
				}
			} else
				Debug.Log ("Fully Upgraded");
		
		updateBtnsVisible ();
	}
	

/// <summary>
/// Sets the style and starts the indicator, yields so the rest continues on a later frame, then
/// forces a garbage collection; it has to be run through StartCoroutine, since calling the iterator
/// directly runs none of its body.
/// </summary>
public IEnumerator  ShowActivityIndicator()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Small);
		Handheld.StartActivityIndicator ();
		yield return new WaitForSeconds(0);
		System.GC.Collect();
	}



	/// <summary>
	/// Reads only the selected car's three stats; a flag is cleared only by an exact 426, and flags
	/// cleared for a car selected earlier stay cleared.
	/// </summary>
	public void updateBtnsVisible(){
		if (PlayerPrefs.GetInt ("CarNumber") == 0) {
				if(PlayerPrefs.GetInt ("Car1 Acceleration") == 426)
					updateVisible1 = false;
				if(PlayerPrefs.GetInt ("Car1 Speed")==426)
					updateVisible2 = false;
				if(PlayerPrefs.GetInt ("Car1 Brakes")==426)
					updateVisible3 = false;
		}	
		
		if (PlayerPrefs.GetInt ("CarNumber") == 1) {
				if(PlayerPrefs.GetInt ("Car2 Acceleration") == 426)
					updateVisible1 = false;
				if(PlayerPrefs.GetInt ("Car2 Speed")==426)
					updateVisible2 = false;
				if(PlayerPrefs.GetInt ("Car2 Brakes")==426)
					updateVisible3 = false;
		}
		
		if (PlayerPrefs.GetInt ("CarNumber") == 2) {
				if(PlayerPrefs.GetInt ("Car3 Acceleration") == 426)
					updateVisible1 = false;
				if(PlayerPrefs.GetInt ("Car3 Speed")==426)
					updateVisible2 = false;
				if(PlayerPrefs.GetInt ("Car3 Brakes")==426)
					updateVisible3 = false;
			}
		}	

}
