// The host's part, standing in for what the Unity editor holds: a screen of 800x480, the three
// scenes and the prefabs built in code with blank placeholder sounds and textures, typed
// commands in and a text screen out.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Drives the engine from the console: Main boots the Splash scene, then each typed line goes to
/// Command, which runs some frames and returns the text screen that Show builds.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Console.WriteLine(Boot("Splash"));
		// The loop ends when the game asks to quit, input runs out, or "quit" is typed;
		// quitRequested goes back to false only in Engine.Start.
		for (string line; !Application.quitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit";)
			Console.WriteLine(Command(line));
	}

	/// <summary>Builds the prefabs, then starts the engine on the scene.</summary>
	public static string Boot(string scene)
	{
		// Camera.ScreenPointToRay reads these sizes, so touch positions are pixels of an 800x480
		// screen.
		Screen.width = 800;
		Screen.height = 480;
		// Each builder runs when Engine loads its scene, and every scene makes its own controller.
		Engine.Scenes["Splash"] = () => { Controller(); Make("Splash_Screen", typeof(Splash_Screen_Timer)); };
		Engine.Scenes["Main_Menu"] = () => { Controller(); Make("Music", typeof(AudioSource)); };
		Engine.Scenes["Game"] = Game;
		// Resources.Register takes each prefab back out of Engine.objects, so prefabs get no
		// frames and never show on screen.
		Prefabs();
		Engine.Start(scene);
		return Show();
	}

	/// <summary>Runs one typed command and returns the screen.</summary>
	public static string Command(string line)
	{
		// Splitting into at most two parts keeps a label with spaces whole: "click New Game" gives
		// "click" and "New Game".
		var words = line.Trim().Split(' ', 2);
		string arg = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
			case "wait":
				// Seconds become 60 frames each, so "wait 1.5" runs 90 frames; a missing or
				// malformed number throws FormatException, which nothing here catches.
				Frames((int)Math.Round(double.Parse(arg, CultureInfo.InvariantCulture) * 60));
				break;
			case "touch":
				var xy = arg.Split(' ');
				Input.mousePosition = new Vector3(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture), 0);
				// The touch stays down through every later frame until "release" sets the count
				// back to 0.
				Input.touchCount = 1;
				Frames(1);
				break;
			case "release":
				Input.touchCount = 0;
				Frames(1);
				break;
			case "key":
				// Engine.Frame clears keysUp after each frame, so the key counts as released for
				// one frame only; KeyCode holds only Escape, and any other name throws.
				Input.keysUp.Add(Enum.Parse<KeyCode>(arg));
				Frames(1);
				break;
			case "click":
				// The labels are those drawn in the last frame; with no match, FirstOrDefault
				// gives the default tuple, whose text is null.
				var button = GUI.Buttons.FirstOrDefault(b => b.text == arg);
				if (button.text == null) return "There is no button \"" + arg + "\".\n" + Show();
				// Clicking the button's centre makes Frame run an extra OnGUI pass, in which that
				// button returns true.
				GUI.click = button.rect.center;
				Frames(1);
				break;
			// An empty line lands here too, since its first word is "", and no frame runs.
			default:
				return "Commands: wait S, touch X Y, release, key K, click LABEL, quit.";
		}
		return Show();
	}

	/// <summary>A level loaded by the last frame gets one frame of its own, so that its screen shows.</summary>
	static void Frames(int count)
	{
		bool loaded = false;
		// Only the last frame's result counts; a level loaded earlier already gets the frames that
		// follow. A count of 0 or less runs no frame.
		for (; count > 0; count--) loaded = Engine.Frame();
		if (loaded) Engine.Frame();
	}

	/// <summary>
	/// Lists only root objects, so texts and textures on children are not shown.
	/// </summary>
	static string Show()
	{
		var s = new StringBuilder("Scene: " + Application.loadedLevelName + "\n");
		foreach (var o in Engine.Roots)
		{
			var text = o.GetComponent<GUIText>();
			if (text != null && text.enabled) s.AppendLine("Text " + o.name + ": " + text.text.Replace("\n", " "));
			var texture = o.GetComponent<GUITexture>();
			if (texture != null && texture.enabled) s.AppendLine("Texture " + o.name);
		}
		s.AppendLine("Buttons: " + string.Join(" | ", GUI.Buttons.Select(b => b.text)));
		s.AppendLine("Sounds: " + string.Join(", ", AudioSource.Played));
		// Sounds and the opened URL are cleared once shown, so each is reported just once.
		AudioSource.Played.Clear();
		if (Application.openedURL != null) s.AppendLine("Opened " + Application.openedURL);
		Application.openedURL = null;
		if (Application.quitRequested) s.AppendLine("Quit");
		var music = GameObject.Find("Music");
		if (music != null) s.AppendLine("Music volume: " + music.GetComponent<AudioSource>().volume.ToString(CultureInfo.InvariantCulture));
		var player = GameObject.Find("Player");
		if (player != null) s.AppendLine("Player: " + player.transform.position);
		// Objects are grouped by name, so three asteroids show as "Asteroid x3".
		s.Append("Objects: " + string.Join(", ", Engine.Roots.GroupBy(o => o.name).Select(g => g.Key + (g.Count() > 1 ? " x" + g.Count() : ""))));
		return s.ToString();
	}

	/// <summary>
	/// Transform is the first component, added by the constructor; the others follow in the given
	/// order.
	/// </summary>
	static GameObject Make(string name, params Type[] parts)
	{
		var g = new GameObject(name);
		foreach (var part in parts) g.AddComponent(part);
		return g;
	}

	static GameObject Make(string name, Transform parent, params Type[] parts)
	{
		var g = Make(name, parts);
		g.transform.parent = parent;
		return g;
	}

	/// <summary>The controller object every scene holds; the first one survives the loads.</summary>
	static void Controller()
	{
		var g = Make("Game_Controller", typeof(Game_State), typeof(AudioSource), typeof(Audio_Controller), typeof(GUI_Buttons), typeof(Settings), typeof(Save_Load_Statistics));
		// Every public AudioClip field of Audio_Controller gets a clip named after the field, so
		// played sounds show up under those field names.
		foreach (var field in typeof(Audio_Controller).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			field.SetValue(g.GetComponent<Audio_Controller>(), new AudioClip(field.Name));
		g.GetComponent<GUI_Buttons>().Button_Background = new Texture2D();
	}

	static void Game()
	{
		Controller();
		var pivot = Make("Camera_Pivot_Point", typeof(Camera_Pivot_Point));
		// Turned 180 degrees about y, the pivot carries the camera's local (0, 0, -2) to world (0,
		// 0, 2), looking along -z.
		pivot.transform.localEulerAngles = new Vector3(0, 180, 0);
		var camera = Make("Main_Camera", pivot.transform, typeof(Camera), typeof(Player_Camera));
		// Camera.main finds the camera by this tag.
		camera.tag = "MainCamera";
		camera.transform.localPosition = new Vector3(0, 0, -2);
		var player = Make("Player", typeof(Collider), typeof(Player_Controls), typeof(Spawn_Stripper_Fragments), typeof(Animation), typeof(Player_Animation));
		player.tag = "Player";
		player.GetComponent<Animation>().AddClip("Space_Shark_Armature|Shark_Swim");
		var shield = Make("Shield", player.transform, typeof(Collider), typeof(Renderer), typeof(Shield));
		shield.tag = "Shield";
		// With scale 1 the shield is a sphere of radius 6; Physics.Step skips pairs on the same
		// root, so it never triggers against the player.
		shield.GetComponent<Collider>().radius = 6;
		Make("Laser_Origin_Point", player.transform, typeof(Laser_Origin_Point));
		Make("Star_Streak_Particles");
		Make("Player_Statistics", typeof(Player_Statistics));
		Make("Asteroid_Spawn_Point", typeof(Collider), typeof(Asteroid_Spawn_Point));
		Make("Pick_Up_Spawn_Point", typeof(Collider), typeof(Pick_Up_Spawn_Point));
		Make("Time", typeof(GUIText), typeof(Player_Time_Counter));
		Make("Record", typeof(GUIText), typeof(Player_Time_Record));
		// It starts hidden, and Show skips disabled text.
		Make("Speed_Level", typeof(GUIText), typeof(Speed_Level_Text)).GetComponent<GUIText>().enabled = false;
		Make("New_Record", typeof(GUITexture), typeof(New_Record_Text));
		Make("Game_Over", typeof(GUITexture), typeof(Game_Over_Text));
		Make("Laser_Mode_Icon", typeof(GUITexture), typeof(Laser_Mode_Icon));
		Make("Shield_Mode_Icon", typeof(GUITexture), typeof(Shield_Mode_Icon));
		Make("Slow_Mo_Mode_Icon", typeof(GUITexture), typeof(Slow_Mo_Mode_Icon));
		Make("Music", typeof(AudioSource), typeof(Reduce_Music_Volume));
	}

	/// <summary>The prefabs and clips the scripts load from Resources.</summary>
	static void Prefabs()
	{
		// A collider left at the default radius is 0.5 at scale 1.
		var asteroid = Make("Asteroid", typeof(Collider), typeof(Asteroid), typeof(Cull_Object));
		asteroid.tag = "Asteroid";
		Make("Asteroid_Mesh", asteroid.transform, typeof(Asteroid_Mesh));
		Resources.Register("Asteroid_PreFabs/Asteroid", asteroid);
		var debris = Make("Asteroid_Debris", typeof(Asteroid_Debris), typeof(Cull_Object));
		var fragments = Make("Stripper_Fragments");
		for (int i = 0; i < 4; i++)
		{
			var empty = Make("Asteroid_Fragment_Empties", debris.transform, typeof(Asteroid_Fragment_Empties));
			// The four empties sit at 0, 90, 180 and 270 degrees about y.
			empty.transform.localEulerAngles = new Vector3(0, 90 * i, 0);
			Make("Asteroid_Fragment", empty.transform, typeof(Asteroid_Fragments));
			Make("Stripper_Fragment_Empties", fragments.transform, typeof(Stripper_Fragment_Empties)).transform.localEulerAngles = new Vector3(0, 90 * i, 0);
		}
		Resources.Register("Asteroid_PreFabs/Asteroid_Debris", debris);
		Resources.Register("Player_PreFabs/Stripper_Fragments", fragments);
		var laser = Make("Laser", typeof(Collider), typeof(Laser), typeof(Cull_Object));
		laser.tag = "Player_Projectile";
		laser.GetComponent<Collider>().radius = 1.5f;
		Resources.Register("Player_PreFabs/Laser", laser);
		var pickUps = new[] { typeof(Laser_Pick_Up), typeof(Shield_Pick_Up), typeof(Slow_Mo_Pick_Up) };
		for (int i = 1; i <= 3; i++)
		{
			// Pick-ups 1, 2 and 3 are the laser, shield and slow motion ones, in that order.
			var pickUp = Make("Player_Pick_Up_" + i, typeof(Collider), pickUps[i - 1], typeof(Cull_Object));
			pickUp.GetComponent<Collider>().radius = 2;
			Resources.Register("Pick_Up_PreFabs/Player_Pick_Up_" + i, pickUp);
		}
		for (int i = 1; i <= 6; i++) Resources.Register("Sound_FX/Voice_Clips/Voice_Clip_" + i, new AudioClip("Voice_Clip_" + i));
	}
}
