using UnityEngine;

/// <summary>
/// The trigger each car must pass before the finish line counts its laps.
/// </summary>
public class CheckPoint : MonoBehaviour {

	public static bool finishPoint;	//The player's car
	public static bool Car1;		//EnemyCar
	public static bool Car2;		//EnemyCarr
	public static bool Car3;		//EnemyCar2
	public static bool Car4;		//EnemyCar3
	
	public void Start () {
		finishPoint = false;
		Car1 = false;
		Car2 = false;
		Car3 = false;
		Car4 = false;
	}
	
	public void OnTriggerEnter (Collider other) {
		if(other.CompareTag("Player Car"))
			finishPoint = true;
		if(other.CompareTag("EnemyCar"))
			Car1 = true;
		if(other.CompareTag("EnemyCarr"))
			Car2 = true;
		if(other.CompareTag("EnemyCar2"))
			Car3 = true;
		if(other.CompareTag("EnemyCar3"))
			Car4 = true;
	}
}
