/*
 * Drives race scenes through the Game harness: it enters trigger objects by name, then checks lap
 * counters, the end of the race, the interstitial ad log line and position values kept in static
 * and per-car fields. Game.Start loads a scene and can seed saved preferences such as NumberofLap.
 * The assertions read static counters like FinishLineScript.Laps and MyCar.currentLap, and they
 * expect these to start from zero in each freshly started scene.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class RaceTests
{
	[Fact]
	public void FinishLineCountsLapsAfterCheckPointAndEndsTheRace()
	{
		var output = Game.Start("CarScene", ("NumberofLap", 2));
		var car = Game.Script<MyCar>("Player Car");
		Game.Enter("CheckPoint", "Player Car");
		Game.Enter("FinishLine", "Player Car");
		// With two laps set, the first FinishLine after a CheckPoint counts lap 1 and leaves the
		// car running.
		Assert.Equal((1, false), (car.lap, car.stopped));
		Game.Enter("FinishLine", "Player Car");
		// The second counted FinishLine reaches the total of 2 and stops the car.
		Assert.Equal((2, true), (car.lap, car.stopped));
		Assert.Contains("Ads: an interstitial ad would show", output.ToString());

		// The rival keeps its own count: its finishTime stays 0 after one counted lap and becomes
		// Time.time after the second.
		Game.Enter("CheckPoint", "EnemyCarr");
		Game.Enter("FinishLine", "EnemyCarr");
		Assert.Equal(0, Game.Script<AI_Script1>("EnemyCarr").finishTime);
		Game.Enter("FinishLine", "EnemyCarr");
		Assert.Equal(Time.time, Game.Script<AI_Script1>("EnemyCarr").finishTime);
	}

	[Fact]
	public void FinishLineCountsNothingBeforeCheckPointShowsTheAdOnceAndStopsRivalsOnePastTheTotal()
	{
		var output = Game.Start("Map3", ("NumberofLap", 1));
		Game.Enter("FinishLine", "Player Car");
		Game.Enter("FinishLine", "EnemyCar3");
		// FinishLine entries made before any CheckPoint count no lap for either car.
		Assert.Equal((0, 0), (FinishLineScript.Laps, FinishLineScript.Car4Laps));
		Game.Enter("CheckPoint", "Player Car");
		Game.Enter("CheckPoint", "EnemyCar3");
		for (int i = 0; i < 3; i++)
		{
			Game.Enter("FinishLine", "Player Car");
			Game.Enter("FinishLine", "EnemyCar3");
		}
		// Three counted passes in a one-lap race show the ad text only once.
		Assert.Single(Regex.Matches(output.ToString(), "interstitial"));
		// The player's Laps keeps counting to 3, while the rival's Car4Laps stops at 2, one past
		// the total.
		Assert.Equal((3, 2), (FinishLineScript.Laps, FinishLineScript.Car4Laps));
	}

	[Fact]
	public void CheckpointsAdvanceInOrderAndCountALapAtCheckpoint1()
	{
		Game.Start("desrt");
		// After all 110 numbered checkpoints are entered in order, currentCheckpoint wraps to 0
		// and the lap is still 1. The lap only advances when checkpoint 1 is entered again.
		for (int i = 1; i <= 110; i++)
			Game.Enter(i.ToString(), "Player Car");
		Assert.Equal((0, 1), (MyCar.currentCheckpoint, MyCar.currentLap));
		Assert.Equal((104, 104), (MyCar.carPositionIndicator, MyCar.carPosition));	// start phase: below 105
		Game.Enter("1", "Player Car");
		Assert.Equal((1, 2), (MyCar.currentCheckpoint, MyCar.currentLap));
	}

	[Fact]
	public void ASkippedCheckpointClearsCollideAndResyncs()
	{
		Game.Start("CarScene");
		Game.Enter("1", "Player Car");
		Game.Enter("5", "Player Car");
		// Jumping from 1 to 5 clears collide but still moves currentCheckpoint to 5. The next
		// checkpoint in order, 6, sets collide again.
		Assert.Equal((false, 5), (checkPoints.collide, MyCar.currentCheckpoint));
		Game.Enter("6", "Player Car");
		Assert.Equal((true, 6), (checkPoints.collide, MyCar.currentCheckpoint));
	}

	[Fact]
	public void PositionsAreTheCheckpointPlus350ALapInTheirPhase()
	{
		Game.Start("CarScene", ("NumberofLap", 3));
		Game.Enter("105", "Player Car");
		Assert.Equal(0, MyCar.carPositionIndicator);
		Game.Enter("CheckPoint", "Player Car");
		Game.Enter("FinishLine", "Player Car");
		Game.Enter("CheckPoint", "EnemyCar");
		Game.Enter("FinishLine", "EnemyCar");
		Game.Enter("FinishLine", "EnemyCar");
		Game.Frames(1);	// the checkpoints take the lap offsets
		Game.Enter("105", "Player Car");
		Assert.Equal(0, MyCar.carPositionIndicator);	// after CheckPoint: 106 and up only
		Game.Enter("106", "Player Car");
		// The player has one counted lap, so 106 + 350 = 456. EnemyCar has two, so 20 + 2 × 350 =
		// 720.
		Assert.Equal((456, 106), (MyCar.carPositionIndicator, MyCar.carPosition));
		Game.Enter("20", "EnemyCar");
		Assert.Equal((720, 20), (AI_Script.carPosition, AI_Script.position));
	}
}
