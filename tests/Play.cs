using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example's scenes and types commands, as a player does.</summary>
public abstract class Play
{
	readonly string data = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid());

	/// <summary>A start of the program; what it saves stays for the test's next start.</summary>
	protected string Start(string scene)
	{
		Environment.SetEnvironmentVariable("GAME_DATA_PATH", data);
		var screen = Program.Boot(scene);
		UnityEngine.Random.seed = 1;
		return screen;
	}

	protected static string Run(params string[] commands) => commands.Aggregate("", (_, command) => Program.Command(command));

	/// <summary>The game past its intro, with the pointer where the field does not drift: the player at (0, 1, 0).</summary>
	protected string Flying(bool asteroids = false)
	{
		Start("Game");
		Find("Asteroid_Spawn_Point").GetComponent<Asteroid_Spawn_Point>().enabled = asteroids;
		return Run("touch 544 96", "wait 5.1");
	}

	protected static GameObject Find(string name) => GameObject.Find(name);

	protected static int Count(string name) => Engine.Roots.Count(o => o.name == name);

	protected static Transform Spawn(string prefab, float x, float y, float z) =>
		((GameObject)UnityEngine.Object.Instantiate(Resources.Load(prefab), new Vector3(x, y, z), Quaternion.identity)).transform;
}
