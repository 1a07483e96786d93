using UnityEngine;

/// <summary>
/// The player's car: its checkpoints in driving order and the race counters that checkPoints and
/// FinishLineScript keep for it.
/// </summary>
public class MyCar : MonoBehaviour {

	public Transform[] checkPointArray;	//The track's checkpoints; checkpoint i is named i+1
	
	public static int currentCheckpoint;
	public static int currentLap;
	public static int carPositionIndicator;
	public static int carPosition;
	
	public bool wrongWay;
	public bool poistionDisplay;
	
	/// <summary>Laps counted by the finish line.</summary>
	public int lap;
	public bool stopped;
	
	public void Start () {
		// The counters are static and shared, so Start resets them for each race.
		currentCheckpoint = 0;
		currentLap = 0;
		carPositionIndicator = 0;
		carPosition = 0;
	}
	
	public void UpDateLap (int lap) {
		this.lap = lap;
	}
	
	public void StopCar () {
		stopped = true;
	}
}
