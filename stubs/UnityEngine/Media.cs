// Stand-in for the Unity engine: immediate-mode buttons, screen text and textures, renderers,
// animations and sound. Nothing is drawn or played: the host reads what was shown and played.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyleState
	{
		public Color textColor;
		public Texture2D background;
	}

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState active = new GUIStyleState(), hover = new GUIStyleState(), normal = new GUIStyleState();
		public GUIStyle(string name) { }
	}

	public static class GUI
	{
		/// <summary>The buttons drawn this frame.</summary>
		public static readonly List<(Rect rect, string text)> Buttons = new List<(Rect, string)>();
		/// <summary>The host's click for this frame, in GUI coordinates (y down); the first button under it uses it.</summary>
		public static Vector2? click;

		public static bool Button(Rect rect, string text, GUIStyle style)
		{
			Buttons.Add((rect, text));
			if (!(click is Vector2 p) || !rect.Contains(p)) return false;
			click = null;
			return true;
		}
	}

	public class Texture2D : Object { }

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class GUITexture : Behaviour
	{
		public Color color;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();
		public AnimationState this[string name] => clips.TryGetValue(name, out var s) ? s : null;
		public void AddClip(string name) => clips[name] = new AnimationState();
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		/// <summary>The names of the clips played, for the host.</summary>
		public static readonly List<string> Played = new List<string>();
		public AudioClip clip;
		public float volume = 1;
		public void PlayOneShot(AudioClip clip) => Played.Add(clip.name);
	}
}
