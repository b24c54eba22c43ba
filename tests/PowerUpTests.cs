/*
 * Checks the pick-ups that appear from level 2 and the three timed modes they give: laser, shield
 * and slow motion. FlyingWith spawns a numbered pick-up on the player and waits until that mode's
 * icon shows, so each mode test begins with its mode already active.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PowerUpTests : Play
{
	[Fact]
	public void PickUpsComeFromLevelTwoAndGiveTwentySecondsOfTheirMode()
	{
		Flying();
		Run("wait 1");
		Assert.Empty(PickUps());
		// One minute of play reaches level 2, and within 0.1 s exactly one pick-up is present.
		Player_Statistics.Player_Time = 60;
		Run("wait 0.1");
		var pickUp = Assert.Single(PickUps());
		// An asteroid placed on a pick-up vanishes silently while the pick-up survives.
		var asteroid = Spawn("Asteroid_PreFabs/Asteroid", pickUp.transform.position.x, pickUp.transform.position.y, pickUp.transform.position.z);
		Assert.DoesNotContain("Asteroid_Shatter_Sound", Run("wait 0.1"));
		Assert.True(asteroid == null && pickUp != null);
		// The pick-up name ends in a digit from 1 to 3, which maps to index 0 to 2 of the icons.
		var icon = new[] { "Laser_Mode_Icon", "Shield_Mode_Icon", "Slow_Mo_Mode_Icon" }[pickUp.name.Last() - '1'];
		// Moving the pick-up 3 ahead of the player lets it be collected within the next 0.1 s.
		pickUp.transform.position = new Vector3(0, 1, 3);
		var screen = Run("wait 0.1");
		Assert.Contains("Player_Pick_Up_Sound", screen);
		Assert.Contains("Texture " + icon, screen);
		// The mode lasts 20 s: its icon still shows 19.8 s after pick-up and is gone by 20.1 s.
		Assert.Contains("Texture " + icon, Run("wait 19.7"));
		screen = Run("wait 0.3");
		Assert.Contains("Laser_Mode_End_Sound", screen);
		Assert.DoesNotContain("Texture " + icon, screen);
		Assert.Empty(PickUps());
	}

	[Fact]
	public void LaserModeShootsTheAsteroidAheadEveryFifthOfASecond()
	{
		FlyingWith(1, "Laser_Mode_Icon");
		var asteroid = Spawn("Asteroid_PreFabs/Asteroid", 0, 1, 60);
		var screen = Run("wait 0.4");
		// Two laser shots in 0.4 s, one every 0.2 s, shatter the asteroid without the game ending.
		Assert.Equal(2, screen.Split("Laser_Sound").Length - 1);
		Assert.Contains("Asteroid_Shatter_Sound", screen);
		Assert.True(asteroid == null);
		Assert.False(Game_State.Game_Over);
	}

	[Fact]
	public void ShieldModeShattersAsteroidsWithoutACrash()
	{
		FlyingWith(2, "Shield_Mode_Icon");
		// The shield's renderer turns on with the mode.
		Assert.True(Find("Shield").GetComponent<Renderer>().enabled);
		Spawn("Asteroid_PreFabs/Asteroid", 0, 1, 30);
		Assert.Contains("Asteroid_Shatter_Sound", Run("wait 0.4"));
		Assert.False(Game_State.Game_Over);
	}

	[Fact]
	public void SlowMotionStopsBeforeAnAsteroidUntilTheWayIsClear()
	{
		FlyingWith(3, "Slow_Mo_Mode_Icon");
		var asteroid = Spawn("Asteroid_PreFabs/Asteroid", 0, 1, 30);
		// With an asteroid ahead, slow motion brings Game_Speed to 0 while the aim hit lies within
		// 6 units.
		Run("wait 0.5");
		Assert.Equal(0, Player_Statistics.Game_Speed);
		Assert.InRange(Find("Laser_Origin_Point").GetComponent<Laser_Origin_Point>().Target_Point.point.z, 0, 6);
		Find("Asteroid_Spawn_Point").GetComponent<Asteroid_Spawn_Point>().enabled = true;
		float z = asteroid.position.z;
		Run("wait 0.5");
		// While the game is stopped nothing moves, and the re-enabled spawner adds no asteroid.
		Assert.Equal(z, asteroid.position.z);
		Assert.Equal(1, Count("Asteroid"));
		// Moving the pointer clears the path, so Game_Speed returns to 100 and new asteroids
		// arrive.
		Run("touch 700 96", "wait 1.2");
		Assert.Equal(100, Player_Statistics.Game_Speed);
		Assert.NotEqual(1, Count("Asteroid"));
	}

	/// <summary>Flying, with the mode of the pick-up that the player has just touched.</summary>
	void FlyingWith(int pickUp, string icon)
	{
		Flying();
		Spawn("Pick_Up_PreFabs/Player_Pick_Up_" + pickUp, 0, 1, 3);
		Assert.Contains("Texture " + icon, Run("wait 0.1"));
	}

	static GameObject[] PickUps() => Engine.Roots.Where(o => o.name.StartsWith("Player_Pick_Up_")).ToArray();
}
