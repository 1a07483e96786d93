/*
 * Counts laps at a trigger for the player car and four AI cars, told apart by collider tag. Start
 * resets the shared static counters and finds one instance of each car script. OnTriggerEnter then
 * counts a lap only when the matching CheckPoint flag is set. When a count equals the
 * "NumberofLap" preference, the player car is stopped or the AI car is sent "FinishTime".
 */
using System;
using UnityEngine;

[Serializable]
public class FinishLineScript : MonoBehaviour
{
	[NonSerialized]
	[HideInInspector]
	public static int Laps;

	[NonSerialized]
	[HideInInspector]
	public static int Car1Laps;

	[NonSerialized]
	[HideInInspector]
	public static int Car2Laps;

	[NonSerialized]
	[HideInInspector]
	public static int Car3Laps;

	[NonSerialized]
	[HideInInspector]
	public static int Car4Laps;

	private MyCar controller;

	private AI_Script AICar;

	private AI_Script1 AICar2;

	private AI_Script2 AICar3;

	private AI_Script3 AICar4;

	public GameObject admobHost;

	/// <summary>
	/// Makes sure "ShowAdmob" is sent at most once per instance; the constructor sets it to true.
	/// </summary>
	public bool once;

	public FinishLineScript()
	{
		once = true;
	}

	static FinishLineScript()
	{
	}

	public virtual void Start()
	{
		Laps = 0;
		Car1Laps = 0;
		Car2Laps = 0;
		Car3Laps = 0;
		Car4Laps = 0;
		// FindObjectOfType returns the first active match or null.
		controller = (MyCar)UnityEngine.Object.FindObjectOfType(typeof(MyCar));
		AICar = (AI_Script)UnityEngine.Object.FindObjectOfType(typeof(AI_Script));
		AICar2 = (AI_Script1)UnityEngine.Object.FindObjectOfType(typeof(AI_Script1));
		AICar3 = (AI_Script2)UnityEngine.Object.FindObjectOfType(typeof(AI_Script2));
		AICar4 = (AI_Script3)UnityEngine.Object.FindObjectOfType(typeof(AI_Script3));
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player Car")
		{
			// This is cleared on every player crossing, whether or not a lap is counted.
			StartScript.checkPoint = false;
			if (CheckPoint.finishPoint)
			{
				Laps++;
				controller.SendMessage("UpDateLap", Laps);
				// Example: with NumberofLap 3, the third counted crossing stops the car. Laps
				// keeps rising after that, so the ad is not sent again.
				if (Laps == PlayerPrefs.GetInt("NumberofLap"))
				{
					if (once)
					{
						once = false;
						admobHost.SendMessage("ShowAdmob");
					}
					controller.SendMessage("StopCar");
				}
			}
			// These two tests set poistionDisplay to the opposite of wrongWay.
			if (controller.wrongWay)
				controller.poistionDisplay = false;
			if (!controller.wrongWay)
				controller.poistionDisplay = true;
		}
		// The <= test lets the count go one past NumberofLap at most. With 3 laps, it stops at 4,
		// so "FinishTime" is sent only once.
		if (col.gameObject.tag == "EnemyCar" && CheckPoint.Car1 && Car1Laps <= PlayerPrefs.GetInt("NumberofLap"))
		{
			Car1Laps++;
			if (Car1Laps == PlayerPrefs.GetInt("NumberofLap"))
				AICar.SendMessage("FinishTime");
		}
		if (col.gameObject.tag == "EnemyCarr" && CheckPoint.Car2 && Car2Laps <= PlayerPrefs.GetInt("NumberofLap"))
		{
			Car2Laps++;
			if (Car2Laps == PlayerPrefs.GetInt("NumberofLap"))
				AICar2.SendMessage("FinishTime");
		}
		if (col.gameObject.tag == "EnemyCar2" && CheckPoint.Car3 && Car3Laps <= PlayerPrefs.GetInt("NumberofLap"))
		{
			Car3Laps++;
			if (Car3Laps == PlayerPrefs.GetInt("NumberofLap"))
				AICar3.SendMessage("FinishTime");
		}
		if (col.gameObject.tag == "EnemyCar3" && CheckPoint.Car4 && Car4Laps <= PlayerPrefs.GetInt("NumberofLap"))
		{
			Car4Laps++;
			if (Car4Laps == PlayerPrefs.GetInt("NumberofLap"))
				AICar4.SendMessage("FinishTime");
		}
	}

	public virtual void Main()
	{
	}
}
