/*
 * Runs a car selection screen in Unity's immediate-mode GUI, laid out for a 1024x768 screen and
 * scaled to the real one. Update pulses a promo icon and spins the displayed car. OnGUI draws the
 * menu, the frames and the Next and Previous arrows. DisplayGarage shows the specs of the slot
 * held in counter. ShowID keeps _currentID, counter and the car's material in step, and every
 * scene change sets Loading.levelName before opening the Loading scene.
 */
using UnityEngine;
using System;
public class CarGarage: MonoBehaviour
{
	/// <summary>
	/// Reference resolution the GUI is laid out in; OnGUI divides the screen size by these to get
	/// scale, so a 2048x1536 screen gives 2.0 on both axes.
	/// </summary>
	private float originalWidth = 1024.0f;
	private float originalHeight = 768.0f;
	private Vector3 scale;
	
	private FXSound myFxSound;
    public Texture texture1;
    public Texture texture2;
    public Texture texture3;
    public Texture texture4;
    public Texture bg_texture;
    public Texture ctexture2;
    public Texture selectBtnTexture;
    public Texture sBtnSelector;
    Texture tempTexture2;
    public Texture frameTexture2;
    public Texture backgroundFrameTexture2;
	
	
	public GUISkin bgSkin;
	public GUISkin skin;
	public GUISkin btnSkin;
	public GUISkin btnSkin2;
	public GUISkin unLockSkin;
	public GUISkin confirmationSkin;
	public GUISkin warningSkin;
	
	public Font textFont;
	
	public int selGridInt = 1;
	
	bool bol;
	bool showWarning;
	bool showConfirmation;
	
	
	/// <summary>
	/// Boxed int holding the car slot on show; it is compared with object.Equals against int
	/// literals, which match only while it holds a boxed Int32. Start and ShowID keep it equal to
	/// _currentID.
	/// </summary>
	object counter;
	int Lapcounter = 3;
	
	int requiredPoints=0;
	
	public Material[] GOList ;
	public GameObject carObject;
	public Renderer CARRender ;
	
	/// <summary>
	/// Index into GOList of the car shown; static, so it is shared by every CarGarage instance, and
	/// Start reloads it from the saved CarNumber.
	/// </summary>
	private static int _currentID;
	public Transform GOLocationSpot;
    
	/// <summary>
	/// Side length in pixels of the pulsing promo icon, driven by Update.
	/// </summary>
	public int inc;
	public bool increasing = true;
	
	public Texture Icon;
	public Texture Cross;
	public bool ShowCross = true;
	public GameObject purchaseReceiver;
	
	
	
	public virtual void  Start(){
		
		requiredPoints=0;
		myFxSound = (FXSound) FindObjectOfType(typeof( FXSound));        
        selGridInt =  1;
        showWarning =  false;
        showConfirmation =  false;

		if(GOLocationSpot == null)
			GOLocationSpot = transform;
			

		// GetInt returns 0 for a missing key, so a stored 0 is treated as unset and replaced by
		// the default of three laps.
		if(PlayerPrefs.GetInt("NumberofLap")==0){
           		 PlayerPrefs.SetInt("NumberofLap", 3);
		}

		// A missing CarNumber key yields slot 0; the value is not clamped here, so it must already
		// be a valid GOList index for OnGUI.
		_currentID = PlayerPrefs.GetInt("CarNumber");

		counter = PlayerPrefs.GetInt("CarNumber");





	}
	
	public virtual void  Update(){
	
		// Ping-pongs inc by one per frame: from 0 it climbs to 200, reverses, falls to 50,
		// reverses again, so after the first climb it stays within 50 to 200.
		if (increasing && inc < 200)inc+=1;
        else if (increasing && inc >= 200) increasing = !increasing;
        if (!increasing && inc > 50) inc-=1;
        else if (!increasing && inc <= 50) increasing = !increasing;
	
		// Turns the car about the world up axis through its own position at 20 degrees per second,
		// independent of frame rate.
		carObject.transform.RotateAround(carObject.transform.position,Vector3.up,20*Time.deltaTime);
		
		}
		
	virtual public void  OnGUI (){
		
		
		GUI.Label (new Rect(scale.x + 900, scale.y + 15, 350.0f, 200.0f), PlayerPrefs.GetInt("Toatal Coins").ToString());
		
		
		GUI.skin = skin;
        GUI.skin.font = textFont;
        
        // Layout below is written for 1024x768; the TRS matrix stretches it to the real screen,
        // and svMat puts the previous matrix back at the end.
        scale.x = Screen.width / originalWidth;
        scale.y = Screen.height / originalHeight;
       
        scale.z = 1;
		
		Matrix4x4 svMat = GUI.matrix;
		
	  
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		
		// promo icon with a cross to hide it
		if(ShowCross)
			{
		// Button size follows inc, so the icon pulses; clicking the cross clears ShowCross and
		// hides both buttons.
		if(GUI.Button(new Rect(40,560-20,inc,inc),Icon,""))
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame&hl=en");
		
			if(GUI.Button(new Rect(10,540,40,40),Cross,""))
	    	{ShowCross = !ShowCross;}}
		// cross ends		
		
	           if( GUI.Button(new Rect(scale.x + 795, scale.y +132,  texture1.width,  texture1.height), texture1, ""))
            {
                // Scene changes go through the Loading scene, which reads the static
                // Loading.levelName to know which level to open once it has streamed.
                Loading.levelName = "MainMenu";
                Application.LoadLevel("Loading");
                
                myFxSound.SendMessage("buttonPressed_Menu");
            }
           if( GUI.Button(new Rect(scale.x + 795, scale.y + 243,  ctexture2.width,  ctexture2.height), ctexture2, ""))
			{
				myFxSound.SendMessage("buttonPressed_Menu");
			}
			
			if(GUI.Button(new Rect(scale.x + 795, scale.y + 355,  texture1.width,  texture1.height), texture3, ""))
            {
            	
				Loading.levelName = "Tracks";
                Application.LoadLevel("Loading");
                
                myFxSound.SendMessage("buttonPressed_Menu");
                
            }
			
			if(GUI.Button(new Rect(scale.x + 795, scale.y + 468,  texture1.width,  texture1.height), texture4, ""))
            {
            	
				Loading.levelName = "Settings";
                Application.LoadLevel("Loading");
                
                myFxSound.SendMessage("buttonPressed_Menu");
                
            }
            
		if(selGridInt == 1)
			texture2 = ctexture2;
		else
			texture2 = tempTexture2;
		
		
		GUI.Box(new Rect(scale.x,  0,  backgroundFrameTexture2.width,  backgroundFrameTexture2.height), backgroundFrameTexture2,GUIStyle.none);

		GUI.Box(new Rect(scale.x + 760,  scale.y + 78,  frameTexture2.width,  frameTexture2.height), frameTexture2,GUIStyle.none);

	

		// Reassigned on every GUI pass so the shown car carries the material of the current slot.
		CARRender.material = GOList[_currentID];

		DisplayGarage();




		// Next is hidden on slot 5 and Previous on slot 0; both are skipped while a confirmation
		// or warning is up.
		if(!object.Equals(counter, 5)){
			GUI.skin = btnSkin;{
				if(showConfirmation == false && showWarning == false)
			if(GUI.Button(new Rect(scale.x+675,scale.y+390, 54, 64), ""))
				{ShowNext();
			 	myFxSound.SendMessage("buttonPressed_SetCar");}}}
			 
	 	if(!object.Equals(counter, 0)){
			GUI.skin = btnSkin2;{
				if(showConfirmation == false && showWarning == false)
			if(GUI.Button(new Rect(scale.x+75,scale.y+390, 54, 64), ""))
				{ShowPrevious();
			 	myFxSound.SendMessage("buttonPressed_SetCar");}}}

		GUI.matrix = svMat;
			 }
		
	/// <summary>
	/// Draws the coin and win counts, then the engine, power and speed labels of the slot in
	/// counter. It sets requiredPoints for that slot, from 1000 for slot 1 up to 12000 for slot 5,
	/// and offers a select button that commits the slot.
	/// </summary>
	virtual public void  DisplayGarage (){	
		
		GUI.Label (new Rect(scale.x + 900, scale.y + 15, 350.0f, 200.0f), PlayerPrefs.GetInt("Toatal Coins").ToString());
		GUI.Label (new Rect(scale.x + 960, scale.y + 60, 350.0f, 200.0f), PlayerPrefs.GetInt("Race Wins").ToString());
		
			if(!bol){bol = true;
				}
			if(object.Equals(counter, 0)){
				GUI.Label (new Rect(scale.x +  620, scale.y + 565, 50.0f, 50), "L4");
				GUI.Label (new Rect(scale.x +  615, scale.y + 595, 80.0f, 50), "240 HP");
				GUI.Label (new Rect(scale.x +  610, scale.y + 630, 120, 50), "140 Km/h");
				
				// select a car
				if (GUI.Button(new Rect(scale.x + 530, scale.y + 660, selectBtnTexture.width, selectBtnTexture.height), selectBtnTexture)) 
								 selectionPerformed();
				
				
				
			}
			else if(object.Equals(counter, 1)){
				GUI.Label (new Rect(scale.x +  620, scale.y + 565, 50.0f, 50), "V8");
				GUI.Label (new Rect(scale.x +  615, scale.y + 595, 80.0f, 50), "393 HP");
				GUI.Label (new Rect(scale.x +  610, scale.y + 630, 120, 50), "160 Km/h");
				requiredPoints = 1000;
				// select a car
				if (GUI.Button(new Rect(scale.x + 530, scale.y + 660,selectBtnTexture.width, selectBtnTexture.height), selectBtnTexture)) 
				selectionPerformed();
				
				
							}
			else if(object.Equals(counter, 2)){
				GUI.Label (new Rect(scale.x +  620, scale.y + 565, 50.0f, 50), "V6");
				GUI.Label (new Rect(scale.x +  615, scale.y + 595, 80.0f, 50), "260 HP");
				GUI.Label (new Rect(scale.x +  610, scale.y + 630, 120, 50), "184 Km/h");
				requiredPoints = 2000;
				// select a car
				if (GUI.Button(new Rect(scale.x + 530, scale.y + 660, selectBtnTexture.width, selectBtnTexture.height), selectBtnTexture)) 
				selectionPerformed();
				
				
							}
			else if(object.Equals(counter, 3)){
				GUI.Label (new Rect(scale.x +  620, scale.y + 565, 50.0f, 50), "V8");
				GUI.Label (new Rect(scale.x +  615, scale.y + 595, 80.0f, 50), "453 HP");
				GUI.Label (new Rect(scale.x +  610, scale.y + 630, 120, 50), "310 Km/h");
				requiredPoints = 5000;
				// select a car
				if (GUI.Button(new Rect(scale.x + 530, scale.y + 660,selectBtnTexture.width, selectBtnTexture.height), selectBtnTexture)) 
				
				selectionPerformed();
				
				
						}
			else if(object.Equals(counter, 4)){
				GUI.Label (new Rect(scale.x +  620, scale.y + 565, 50.0f, 50), "V8");
				GUI.Label (new Rect(scale.x +  615, scale.y + 595, 80.0f, 50), "617 HP");
				GUI.Label (new Rect(scale.x +  610, scale.y + 630, 120, 50), "338 Km/h");
				requiredPoints = 7000;
				// select a car
				if (GUI.Button(new Rect(scale.x + 530, scale.y + 660, selectBtnTexture.width, selectBtnTexture.height), selectBtnTexture)) 
				selectionPerformed();
				
				
						}
			else if(object.Equals(counter, 5)){
				GUI.Label (new Rect(scale.x +  620, scale.y + 565, 50.0f, 50), "V12");
				GUI.Label (new Rect(scale.x +  615, scale.y + 595, 80.0f, 50), "691 HP");
				GUI.Label (new Rect(scale.x +  610, scale.y + 630, 120, 50), "370 Km/h");
				requiredPoints = 12000;
				// select a car
				if (GUI.Button(new Rect(scale.x + 530, scale.y + 660, selectBtnTexture.width, selectBtnTexture.height), selectBtnTexture)) 
				selectionPerformed();
				
				
						}
						
						
						
						
		}
		
	virtual public void  ShowNext (){
         ShowID(_currentID + 1);
     }
     
     virtual public void  ShowPrevious (){
         ShowID(_currentID - 1);
     }
     
     /// <summary>
     /// Clamps into the GOList range before storing; with six materials, 6 becomes 5 and -1 becomes
     /// 0. It then updates counter and the renderer to match the new index.
     /// </summary>
     virtual public void  ShowID (int ID  ){
         if (ID >= GOList.Length)
             ID = GOList.Length - 1;
        else if (ID < 0)
             ID = 0;

         _currentID = ID;
		CARRender.material = GOList[_currentID];
         counter = _currentID;
 }
                
     /// <summary>
     /// Saves the current slot as CarNumber by unboxing counter, then returns to the main menu
     /// through the Loading scene.
     /// </summary>
     virtual public void  selectionPerformed (){
        	
        	myFxSound.SendMessage("buttonPressed_Select");
			
			{GUI.DrawTexture(new Rect(scale.x + 542, scale.y + 665,  sBtnSelector.width - 25,  sBtnSelector.height - 8), sBtnSelector);

				PlayerPrefs.SetInt("CarNumber" , (int) (counter));
				Loading.levelName = "MainMenu";
				Application.LoadLevel("Loading");}}
				
				
				
	/// <summary>
	/// Unlock flow: the button raises showConfirmation, and while it is set confirmation runs on
	/// each GUI pass; showWarning separately shows the purchase dialog.
	/// </summary>
	virtual public void  DrawUnlockButton (){
		
		GUI.skin = unLockSkin;
		GUI.Box(new Rect(scale.x + 300, scale.y + 300, 150, 80),"");
       	if (GUI.Button (new Rect(scale.x + 540,scale.y + 663, 236, 66), ""))
	    	{
	    		myFxSound.SendMessage("buttonPressed_Select");
	    		showConfirmation = true;
	    	}
	    	
	    	if(showConfirmation)
				confirmation();
			if(showWarning)
				warnings();
		
		}
		
	virtual public void  confirmation (){
		unLockCars();
		
	}
		
	virtual public void  warnings (){		
        
        
		GUI.skin = warningSkin;
       // Coordinates here are absolute and not offset by scale.
       GUI.Box(new Rect(205, 270, 400, 240), "");
       
       if(GUI.Button(new Rect(400,420,130,50), "CANCEL"))
						 {
						 myFxSound.SendMessage("buttonPressed_Select");
						showWarning = false;
						}
       // Buy closes the dialog and asks purchaseReceiver, by message, to run Purchase_Points.
       if(GUI.Button(new Rect(240,420,130,50), "Buy"))
						 {
						 myFxSound.SendMessage("buttonPressed_Select");
						showWarning = false;
						purchaseReceiver.SendMessage("Purchase_Points");
						}
		}
			
	/// <summary>
	/// Marks the current slot as available under AvailableCar1 to AvailableCar5; slot 0 writes
	/// nothing.
	/// </summary>
	virtual public void  unLockCars (){
		
		if(object.Equals(counter, 1))
				PlayerPrefs.SetInt("AvailableCar1" , 1);
		else if(object.Equals(counter, 2))
				PlayerPrefs.SetInt("AvailableCar2" , 1);
		else if(object.Equals(counter, 3))
				PlayerPrefs.SetInt("AvailableCar3" , 1);
		else if(object.Equals(counter, 4))
				PlayerPrefs.SetInt("AvailableCar4" , 1);
		else if(object.Equals(counter, 5))
				PlayerPrefs.SetInt("AvailableCar5" , 1);
	
			
			
	}
}
