/*
 * Serves as an intermediate scene: each frame it checks whether the level named in the static
 * levelName has fully streamed and then loads it, while asking the scene's Music object to adjust
 * its volume. OnGUI draws a texture in a 2048x1536 reference layout scaled to the screen.
 */
using UnityEngine;

public class Loading : MonoBehaviour {

	private  float originalWidth = 2048.0f;
	private  float originalHeight = 1536.0f;
	private  Vector3 scale;
	
	private Music bg_Music;
	
	public static string levelName;
	public  Font textFont;
	public  GUISkin skin;
	public  float timeDelay = 0.01f;
	
	public Texture2D textureToDisplay; // Allow the script to use a custom texture-asset
	
	virtual public void  Start (){	
			
		bg_Music = (Music) FindObjectOfType(typeof( Music));
	}
	
	virtual public void  Update (){
		
		loadLevelAfterWait();
		
		// Update relies on Start having found a Music object in the scene.
		bg_Music.SendMessage("adjustVolume");
	}
   		
    virtual public void  loadLevelAfterWait (){
	          // A progress of 1 means the level is fully available; until then the check repeats
	          // every frame, and levelName must be set before this scene loads.
	          if( Application.GetStreamProgressForLevel(levelName) == 1){Application.LoadLevel(levelName);}}
        
    
	virtual public void  OnGUI (){
		
		
		
		GUI.skin = skin;
		GUI.skin.font = textFont;
	
		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;
		
		scale.z = 1;
		
		Matrix4x4 svMat =GUI.matrix; // save current matrix
    		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		
		GUI.skin.label.fontSize = 120;
		GUI.Label(new Rect(scale.x + 1560 ,scale.y + 1420,1000,1000), textureToDisplay);
		
		//restore matrix
		GUI.matrix = svMat; // restore matrix
         
	}	
	
}
