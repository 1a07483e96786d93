using UnityEngine;

/// <summary>
/// A rival car; checkPoints sets its position values and FinishLineScript tells it when it has
/// finished.
/// </summary>
public class AI_Script1 : MonoBehaviour {

	public static int carPosition;
	public static int position;
	
	public float finishTime;
	
	public void FinishTime () {
		finishTime = Time.time;
	}
}
