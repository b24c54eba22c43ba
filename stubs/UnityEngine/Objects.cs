// Stand-in for the Unity engine: objects, components, scripts and the transform hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool dead;

		internal virtual bool Dead => dead;

		// As in Unity, a destroyed object compares equal to null.
		static Object Live(Object o) => o is null || o.Dead ? null : o;
		public static bool operator ==(Object a, Object b) => ReferenceEquals(Live(a), Live(b));
		public static bool operator !=(Object a, Object b) => !(a == b);

		public static void Destroy(Object o)
		{
			// Destroying a component does nothing in this stub, unlike Unity, which removes it at
			// the end of the frame.
			if (o is GameObject g) g.pending = true;
		}

		/// <summary>
		/// A component passed here throws InvalidCastException in this stub, unlike Unity, which
		/// keeps the component's GameObject.
		/// </summary>
		public static void DontDestroyOnLoad(Object o) => ((GameObject)o).keep = true;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var made = new List<GameObject>();
			var g = Clone((GameObject)original, null, made);
			g.transform.localPosition = position;
			g.transform.localRotation = rotation;
			Engine.Awake(made);
			return g;
		}

		static GameObject Clone(GameObject p, Transform parent, List<GameObject> made)
		{
			// The copy keeps the original's name in this stub, unlike Unity, which adds "(Clone)".
			var g = new GameObject(p.name) { tag = p.tag };
			made.Add(g);
			g.transform.localPosition = p.transform.localPosition;
			g.transform.localRotation = p.transform.localRotation;
			g.transform.localScale = p.transform.localScale;
			g.transform.parent = parent;
			foreach (var c in p.components.Where(c => !(c is Transform)))
			{
				var k = (Component)c.MemberwiseClone();
				k.gameObject = g;
				g.components.Add(k);
			}
			foreach (var child in p.transform.children) Clone(child.gameObject, g.transform, made);
			return g;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly List<Component> components = new List<Component>();
		public readonly Transform transform;
		internal bool keep, pending;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Component AddComponent(Type type)
		{
			// Awake does not run here in this stub, unlike Unity, which calls it during
			// AddComponent; Engine sends Awake once the scene or clone is built.
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);
		public void SendMessage(string method) => Engine.Send(this, method);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal override bool Dead => gameObject.dead;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public GUIText guiText => gameObject.GetComponent<GUIText>();
		public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();
		public Renderer renderer => gameObject.GetComponent<Renderer>();
		public Animation animation => gameObject.GetComponent<Animation>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public readonly List<Transform> children = new List<Transform>();
		Transform up;

		public Transform parent
		{
			get => up;
			set { up?.children.Remove(this); up = value; value?.children.Add(this); }
		}

		public Vector3 lossyScale => up is null ? localScale : Vector3.Scale(up.lossyScale, localScale);
		public Quaternion rotation => up is null ? localRotation : up.rotation * localRotation;

		public Vector3 position
		{
			get => up is null ? localPosition : up.position + up.rotation * Vector3.Scale(up.lossyScale, localPosition);
			set
			{
				if (up is null) { localPosition = value; return; }
				var s = up.lossyScale;
				localPosition = Vector3.Scale(Quaternion.Inverse(up.rotation) * (value - up.position), new Vector3(1 / s.x, 1 / s.y, 1 / s.z));
			}
		}

		public Vector3 localEulerAngles
		{
			get => localRotation.eulerAngles;
			set => localRotation = Quaternion.Euler(value);
		}

		public Vector3 forward => rotation * new Vector3(0, 0, 1);
		public void Translate(Vector3 v) => position += rotation * v;
		public void Rotate(Vector3 degrees) => localRotation = localRotation * Quaternion.Euler(degrees);
	}
}
