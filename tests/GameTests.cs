/*
 * Drives the game scene through the Play helpers, as a player would, and checks the screen text,
 * the scene objects and the static Game_State and Player_Statistics values. Each test begins with
 * Start or Flying, which boot the program with a data folder that belongs to the test object, so
 * saved values carry over only between starts inside one test. Each command passed to Run moves
 * simulated time forward, and the assertions then read the last screen it returns. Flying leaves
 * the asteroid spawner off unless asked, so most tests spawn single asteroids by hand.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Play
{
	[Fact]
	public void IntroSwingsTheCameraBehindThePlayerWhileNothingMoves()
	{
		Start("Game");
		// At 2.5 s the intro is about halfway through: the pivot has turned to about 90 degrees
		// and the camera sits about halfway up, yet the clock, the player and the asteroid field
		// are all still at rest.
		var screen = Run("touch 400 240", "wait 2.5");
		var pivot = Find("Camera_Pivot_Point").transform;
		var camera = Find("Main_Camera").transform;
		Assert.InRange(pivot.localEulerAngles.y, 88, 92);
		Assert.InRange(camera.localPosition.y, 0.48f, 0.52f);
		Assert.Contains("Time 00:00:00", screen);
		Assert.Contains("Player: (0.0, 0.0, 0.0)", screen);
		Assert.Equal(0, Count("Asteroid"));
		// A further 2.6 s, 5.1 s in all, ends the intro; this is the same wait that Flying uses.
		screen = Run("wait 2.6");
		Assert.Equal(0, pivot.localEulerAngles.y);
		Assert.Equal("(0.0, 1.0, -2.0)", camera.localPosition.ToString());
		Assert.NotEqual(0, Count("Asteroid"));
		Assert.Contains("Player: (-0.6, 1.6, -0.2)", screen);
	}

	[Fact]
	public void PlayerFollowsThePointerAimedAboveItAndShiftedByTheHand()
	{
		Assert.Contains("Player: (0.0, 1.0, 0.0)", Flying());
		Assert.Contains("Player: (-0.6, 1.6, -0.2)", Run("touch 400 240"));
		// With the pointer off its neutral point the whole field drifts: in 0.5 s this asteroid
		// moves from (0, 50, 90) to about (7.2, 42.8).
		var asteroid = Spawn("Asteroid_PreFabs/Asteroid", 0, 50, 90);
		Run("wait 0.5");
		Assert.InRange(asteroid.position.x, 7.1f, 7.3f);
		Assert.InRange(asteroid.position.y, 42.7f, 42.9f);
		// Each click steps the hand setting, and the player's x follows it: -0.6 with the first
		// setting, about 0 one step on, and +0.6 two steps on.
		Assert.Contains("Player: (0.0, 1.7, -0.1)", Run("key Escape", "click Right Handed", "key Escape"));
		Assert.Contains("Player: (0.6, 1.6, -0.2)", Run("key Escape", "click Centered", "key Escape"));
	}

	[Fact]
	public void AsteroidsComeFromAheadAtTheGameSpeedSpinningAndAreCulled()
	{
		Flying(asteroids: true);
		var field = Engine.Roots.Where(o => o.name == "Asteroid").Select(o => o.transform).ToList();
		Assert.All(field, a => Assert.InRange(a.localScale.z, 4, 8));
		Assert.True(field.Select(a => a.localScale.x).Distinct().Count() > 1);
		Assert.True(field.Select(a => a.position.x).Distinct().Count() > 1);
		var asteroid = field.Last();
		var start = asteroid.position;
		var spin = asteroid.children[0].localRotation;
		// Asteroids appear 100 units ahead. At Game_Speed 100 they advance 10 units in 0.1 s and
		// keep their x while the pointer stays neutral.
		Assert.Equal(100, start.z);
		Run("wait 0.1");
		Assert.Equal(start.z - 10, asteroid.position.z, 3);
		Assert.Equal(start.x, asteroid.position.x);
		// The first child carries the spin, so its rotation changes while the root only moves.
		Assert.NotEqual(spin, asteroid.children[0].localRotation);
		// After 1.1 s in all the asteroid has passed the player and been destroyed; Unity's
		// overloaded == reports a destroyed object as null.
		Run("wait 1");
		Assert.True(asteroid == null);
	}

	[Fact]
	public void AsteroidHittingThePlayerEndsTheGame()
	{
		Flying();
		// Spawned at the player's height 20 ahead, the asteroid reaches the player within 0.3 s at
		// speed 100.
		Spawn("Asteroid_PreFabs/Asteroid", 0, 1, 20);
		var screen = Run("wait 0.3");
		Assert.Contains("Texture Game_Over", screen);
		Assert.Contains("Buttons: Save and Retry | Save and Quit", screen);
		Assert.Contains("Asteroid_Shatter_Sound", screen);
		Assert.Contains("Music volume: 0.4", screen);
		Assert.Contains("Stripper_Fragments", screen);
		Assert.True(Find("Player") == null && Find("Star_Streak_Particles") == null);
		// Escape on the game-over screen keeps the same buttons and leaves Game_State.Paused
		// false.
		Assert.Contains("Buttons: Save and Retry | Save and Quit", Run("key Escape"));
		Assert.False(Game_State.Paused);
	}

	[Fact]
	public void EachMinuteRaisesTheLevelAndTheSpeed()
	{
		Assert.Contains("Time 00:00:0", Flying());
		Assert.Equal(100, Player_Statistics.Game_Speed);
		// Setting the clock just under a minute lets 0.2 s of play cross 60 s, which raises the
		// level to 2 and Game_Speed by 10, from 100 to 110.
		Player_Statistics.Player_Time = 59.9f;
		var screen = Run("wait 0.2");
		Assert.Contains("Time 01:00:", screen);
		Assert.Contains("Text Speed_Level: SPEED LEVEL 2", screen);
		Assert.Contains("Speed_Level_Sound", screen);
		Assert.Equal(110, Player_Statistics.Game_Speed);
		// The level banner shows only briefly and is gone 2 s later.
		Assert.DoesNotContain("SPEED LEVEL", Run("wait 2"));
	}

	[Fact]
	public void PassingTheRecordFlagsItOnceAndSaveAndRetryKeepsIt()
	{
		Start("Game");
		Run("key Escape");
		// Save and Quit from the pause menu stores 3 s as the record, read back as 00:03:00 at the
		// next start.
		Player_Statistics.Player_Time = 3;
		Run("click Save and Quit", "click Yes");
		Assert.Contains("Record: 00:03:00", Flying());
		// Crossing 3 s during play fires the record sound and banner once; 2.6 s later neither
		// appears again.
		Player_Statistics.Player_Time = 2.9f;
		var screen = Run("wait 0.2");
		Assert.Contains("New_Record_Sound", screen);
		Assert.Contains("Texture New_Record", screen);
		screen = Run("wait 2.6");
		Assert.DoesNotContain("New_Record_Sound", screen);
		Assert.DoesNotContain("Texture New_Record", screen);
		Spawn("Asteroid_PreFabs/Asteroid", 0, 1, 20);
		Run("wait 0.3");
		// The run's own time, past five seconds by the crash, becomes the new record, both after
		// Save and Retry and after a fresh start.
		Assert.Contains("Record: 00:05:", Run("click Save and Retry"));
		Assert.Contains("Record: 00:05:", Start("Game"));
	}

	[Fact]
	public void EscapePausesAndAutoPauseFollowsTwentyFiveIdleFrames()
	{
		Flying();
		// Pausing lowers the music to 0.4 and freezes Player_Time; resuming restores the volume to
		// 1.
		var screen = Run("key Escape");
		Assert.Contains("Music volume: 0.4", screen);
		float time = Player_Statistics.Player_Time;
		Run("wait 1");
		Assert.Equal(time, Player_Statistics.Player_Time);
		Assert.Contains("Music volume: 1", Run("key Escape"));
		Assert.False(Game_State.Paused);
		// After release the pointer is idle. Auto pause must not start within 0.38 s but must
		// bring up the pause menu by 0.40 s, which bounds the idle-frame count from both sides.
		Run("release", "wait 0.38");
		Assert.False(Game_State.Paused);
		Assert.Contains("Resume", Run("wait 0.02"));
		Run("click Resume");
		Assert.False(Game_State.Paused);
	}

	[Fact]
	public void AutoPauseWaitsForTheIntroAndItsSetting()
	{
		Start("Game");
		// Being idle during the intro does not pause the game.
		Run("release", "wait 4");
		Assert.False(Game_State.Paused);
		// Switching Auto Pause off before the intro ends keeps the game unpaused once flying
		// starts.
		Run("key Escape", "click Auto Pause: On", "key Escape", "wait 2");
		Assert.False(Game_State.Intro);
		Assert.False(Game_State.Paused);
	}

	[Fact]
	public void SaveAndQuitAsksYesOrNoAndSaveAndRetryStartsAfresh()
	{
		Flying();
		Spawn("Asteroid_PreFabs/Asteroid", 0, 1, 20);
		Run("wait 0.3");
		// On the game-over screen Save and Quit asks for confirmation, and No returns to the same
		// two buttons.
		Assert.Contains("Buttons: Yes | No", Run("click Save and Quit"));
		Assert.Contains("Buttons: Save and Retry | Save and Quit", Run("click No"));
		// Save and Retry reloads the Game scene from its intro with a fresh player.
		Assert.Contains("Scene: Game", Run("click Save and Retry"));
		Assert.True(Game_State.Intro && !Game_State.Game_Over && Find("Player") != null);
		Run("key Escape");
		Assert.Contains("Buttons: Yes | No", Run("click Save and Quit"));
		// From the pause menu, No returns to the full pause button list rather than the game-over
		// buttons.
		Assert.Contains("Buttons: Auto Pause: On | Right Handed | Resume | Save and Quit", Run("click No"));
		Run("click Save and Quit");
		// Yes leaves for the main menu and clears the pause flag.
		Assert.Contains("Scene: Main_Menu", Run("click Yes"));
		Assert.False(Game_State.Paused);
	}

	[Fact]
	public void VoiceClipsPlayEveryEightToSixteenSecondsNeverTheSameTwice()
	{
		Start("Main_Menu");
		// The main menu plays no voice clips.
		Assert.DoesNotContain("Voice_Clip", Run("wait 1"));
		Flying();
		var plays = new List<(int frame, string clip)>();
		// Steps through 50 seconds of frames one at a time, at 60 frames a second, and records the
		// frame of each voice clip. Clearing the played list after every frame means each play is
		// counted once.
		for (int frame = 0; frame < 60 * 50; frame++)
		{
			Engine.Frame();
			plays.AddRange(AudioSource.Played.Where(c => c.StartsWith("Voice_Clip_")).Select(c => (frame, c)));
			AudioSource.Played.Clear();
		}
		Assert.True(plays.Count >= 3);
		for (int i = 1; i < plays.Count; i++)
		{
			// Gaps must fall between 480 and 961 frames, that is 8 to 16 seconds with one frame of
			// slack, and no clip may follow itself.
			Assert.InRange(plays[i].frame - plays[i - 1].frame, 8 * 60, 16 * 60 + 1);
			Assert.NotEqual(plays[i].clip, plays[i - 1].clip);
		}
	}

	[Fact]
	public void CrashNeedsTheSpheresToMeet()
	{
		Flying();
		// A large asteroid 5 to the side passes without a crash, while a smaller one 3 to the side
		// ends the game, so size alone does not decide a crash.
		Spawn("Asteroid_PreFabs/Asteroid", 5, 1, 20).localScale = new Vector3(8, 8, 8);
		Run("wait 0.5");
		Assert.False(Game_State.Game_Over);
		Spawn("Asteroid_PreFabs/Asteroid", 3, 1, 20).localScale = new Vector3(4, 4, 8);
		Run("wait 0.5");
		Assert.True(Game_State.Game_Over);
	}

	[Fact]
	public void AimRayFindsTheNearestAsteroidAheadWithinItsReach()
	{
		Flying();
		var aim = Find("Laser_Origin_Point").GetComponent<Laser_Origin_Point>();
		// An asteroid 110 ahead lies beyond the aim ray's reach.
		Spawn("Asteroid_PreFabs/Asteroid", 0, 1, 110).localScale = new Vector3(4, 4, 4);
		Engine.Frame();
		Assert.False(aim.Asteroid_Detected);
		Spawn("Asteroid_PreFabs/Asteroid", 0, 1, 60);
		var near = Spawn("Asteroid_PreFabs/Asteroid", 0, 1, 40);
		near.localScale = new Vector3(4, 4, 4);
		Engine.Frame();
		// Of the asteroids at 60 and 40, the nearer one is chosen, and the hit lands on its front
		// surface: 40 minus half its scale of 4 gives z 38.
		Assert.True(aim.Current_Asteroid == near);
		Assert.Equal(38, aim.Target_Point.point.z, 3);
	}

	[Fact]
	public void LevelAndModeTimersCountFixedStepsOfPlay()
	{
		Flying();
		var statistics = Find("Player_Statistics").GetComponent<Player_Statistics>();
		// The level is whole minutes plus one: 59.9 s gives level 1, 60 s level 2 and 125.37 s
		// level 3.
		foreach (var (time, level) in new[] { (0f, 1), (59.9f, 1), (60f, 2), (125.37f, 3) })
		{
			Player_Statistics.Player_Time = time;
			statistics.Player_Level_Function();
			Assert.Equal(level, Player_Statistics.Player_Level);
		}
		var counter = Find("Time").GetComponent<Player_Time_Counter>();
		counter.Player_Time_Counter_Function();
		// The counter formats 125.37 s as minutes, seconds and hundredths: 02:05:37.
		Assert.Equal("Time\n02:05:37", Find("Time").GetComponent<GUIText>().text);
		// A mode timer set to 20 s keeps its icon through 19.9 s and drops it by 20.1 s. The only
		// sound it plays is Laser_Mode_End_Sound, which also ends the shield mode.
		Player_Statistics.Shield_Mode_Timer = 20;
		Assert.Contains("Texture Shield_Mode_Icon", Run("wait 19.9"));
		var screen = Run("wait 0.2");
		Assert.DoesNotContain("Texture Shield_Mode_Icon", screen);
		Assert.Single(screen.Split('\n').Where(l => l.StartsWith("Sounds:")), "Sounds: Laser_Mode_End_Sound");
	}
}
