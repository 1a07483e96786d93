using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class checkPoints : MonoBehaviour{

	[NonSerialized]	public static bool collide = true;				//Use to reset the player back on the track in case of a mistake
	[NonSerialized]	public static Transform playerTransform;			//Holds the transform of the player's car

	//Lap offsets of the cars
	private int playerLap;
	private int comLap;
	private int com1Lap;
	private int com2Lap;
	private int com3Lap;

	public void Start(){
		setPlayerTranform();	//Get the player's car transform
	}

	public void OnTriggerEnter(Collider other){

		if(other.CompareTag("Player Car"))	//If the car entering is the player
		{
			// Checkpoint objects are named by their index, so parseInt(transform.name) is also the
			// next expected index; a non-numeric name breaks this.
			if(this.transform == playerTransform.GetComponent<MyCar>().checkPointArray[MyCar.currentCheckpoint].transform)	//If this checkpoint matches the car's next checkpoint
			{
				if ((MyCar.currentCheckpoint + 1) < playerTransform.GetComponent<MyCar>().checkPointArray.Length)	//If the car hasn't gone through all of his checkpoints
				{
					// Checkpoint 0 is the finish line, so passing it from index 0 counts one
					// completed lap.
					if (MyCar.currentCheckpoint == 0){		//If the car has gone through the finish Line checkpoint
						MyCar.currentLap++;				    		//The car has completed one lap and its lap count is raised
					}
					MyCar.currentCheckpoint = UnityBuiltins.parseInt(transform.name);
				}
				else MyCar.currentCheckpoint  = 0;			//If the car has gone through all of his checkpoints reset the checkpoints for the next lap
				visualAid();
			}
			else if(this.transform != playerTransform.GetComponent<MyCar>().checkPointArray[MyCar.currentCheckpoint].transform)		//If the car's current checkpoint is not the checkpoint it's passing
			{
				// Any checkpoint other than the expected one counts as skipping, clears collide
				// and resyncs the expected index to this checkpoint.
				collide = false;						//Make the player respawn
				MyCar.currentCheckpoint  = UnityBuiltins.parseInt(transform.name);	//Get the right current checkpoint for the car
			}
		}

		if(other.CompareTag("Player Car"))
		{
			if (CheckPoint.finishPoint)
			{
				// Only checkpoints numbered 106 and up update position in the finish phase, and
				// only those below 105 in the start phase; 105 updates in neither.
				if((UnityBuiltins.parseInt(transform.name) >= 106) )
				{
					// Position value is checkpoint index plus lap offset, e.g. checkpoint 20 on
					// lap 2 gives 20 + 700 = 720.
					MyCar.carPositionIndicator = UnityBuiltins.parseInt(transform.name) + playerLap;
					MyCar.carPosition = UnityBuiltins.parseInt(transform.name);
				}

			}else if (StartScript.checkPoint){

				if(UnityBuiltins.parseInt(transform.name) < 105)
				{
					MyCar.carPositionIndicator = UnityBuiltins.parseInt(transform.name) + playerLap;
					MyCar.carPosition = UnityBuiltins.parseInt(transform.name);
				}
			}
		}

		////CREATING A CHECKPOINT SYSTEM TO DETERMINE WHERE THE AICar SITS IN RELATION TO THE PLAYER CAR////

		if(other.CompareTag("EnemyCar"))
		{
			// Each computer car is matched by its own tag and written to its own static fields; a
			// new car needs a new tag and block.
			AI_Script.carPosition = UnityBuiltins.parseInt(transform.name) + comLap;
			AI_Script.position = UnityBuiltins.parseInt(transform.name);
		}

		if(other.CompareTag("EnemyCarr"))
		{
			AI_Script1.carPosition = UnityBuiltins.parseInt(transform.name) + com1Lap;
			AI_Script1.position = UnityBuiltins.parseInt(transform.name);
		}

		if(other.CompareTag("EnemyCar2"))
		{
			AI_Script2.carPosition = UnityBuiltins.parseInt(transform.name) + com2Lap;
			AI_Script2.position = UnityBuiltins.parseInt(transform.name);
		}

		if(other.CompareTag("EnemyCar3"))
		{
			AI_Script3.carPosition = UnityBuiltins.parseInt(transform.name) + com3Lap;
			AI_Script3.position = UnityBuiltins.parseInt(transform.name);
		}

	}

	public void visualAid(){
		collide = true;
	}

	public void Update(){

		// Each lap adds 350 to a car's position value so a later lap always outranks any
		// checkpoint on an earlier one; counts above 4 keep the last offset.
		if (FinishLineScript.Laps == 0) playerLap = 0;			//PlayerCar Lap Indicator
		else if (FinishLineScript.Laps == 1) playerLap = 350; 
		else if (FinishLineScript.Laps == 2) playerLap = 700;
		else if (FinishLineScript.Laps == 3) playerLap = 1050;
		else if (FinishLineScript.Laps == 4) playerLap = 1400;

		if (FinishLineScript.Car1Laps == 0) comLap = 0;			//EnemyCar Lap Indicator
		else if (FinishLineScript.Car1Laps == 1) comLap = 350; 
		else if (FinishLineScript.Car1Laps == 2) comLap = 700;
		else if (FinishLineScript.Car1Laps == 3) comLap = 1050;
		else if (FinishLineScript.Car1Laps == 4) comLap = 1400;

		if (FinishLineScript.Car2Laps == 0) com1Lap = 0;		//EnemyCarr Lap Indicator
		else if (FinishLineScript.Car2Laps == 1) com1Lap = 350; 
		else if (FinishLineScript.Car2Laps == 2) com1Lap = 700;
		else if (FinishLineScript.Car2Laps == 3) com1Lap = 1050;
		else if (FinishLineScript.Car2Laps == 4) com1Lap = 1400;

		if (FinishLineScript.Car3Laps == 0) com2Lap = 0;		//EnemyCar2 Lap Indicator
		else if (FinishLineScript.Car3Laps == 1) com2Lap = 350; 
		else if (FinishLineScript.Car3Laps == 2) com2Lap = 700;
		else if (FinishLineScript.Car3Laps == 3) com2Lap = 1050;
		else if (FinishLineScript.Car3Laps == 4) com2Lap = 1400;

		if (FinishLineScript.Car4Laps == 0) com3Lap = 0;		//EnemyCar3 Lap Indicator
		else if (FinishLineScript.Car4Laps == 1) com3Lap = 350; 
		else if (FinishLineScript.Car4Laps == 2) com3Lap = 700;
		else if (FinishLineScript.Car4Laps == 3) com3Lap = 1050;
		else if (FinishLineScript.Car4Laps == 4) com3Lap = 1400;

	}

	public void setPlayerTranform(){
		// Find runs once in Start, so the player car must be named exactly "Player Car" when this
		// starts.
		playerTransform = GameObject.Find("Player Car").transform;	//Retrieve the player's car transform
	}

}
