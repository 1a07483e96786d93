using System;
using UnityEngine;
[Serializable]
public class Speedo : MonoBehaviour{

	//Customise the values of the following variables in the GUI once you have placed a copy in your game object

	public Texture2D dialTex;
	public Texture2D needleTex;
	public Vector2 dialPos;
	public float topSpeed;
	public float stopAngle;
	public float topSpeedAngle;
	public float speed;
	/// <summary>
	/// Static, so every Speedo shares one flag, and Start resets it to false on every instance.
	/// </summary>
	[NonSerialized]    public static bool game = false;

	public void Start(){
		game = false;

	}

	public void OnGUI(){

		// The dial and needle settings are read nowhere here; nothing is drawn even when game is
		// true.
		if(game){

		}

	}
}
