using UnityEngine;

/// <summary>
/// Marks the start phase of a race, which lasts until the player first crosses the finish line.
/// </summary>
public class StartScript : MonoBehaviour {

	public static bool checkPoint;
	
	public void Start () {
		checkPoint = true;
	}
}
