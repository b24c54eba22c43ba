// Stand-in for the Unity engine: sphere trigger colliders, ray casts and the perspective camera.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>A sphere trigger; its radius grows with the object's largest scale.</summary>
	public class Collider : Component
	{
		public float radius = 0.5f;
		internal Vector3 center => transform.position;
		internal float size { get { var s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); } }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 GetPoint(float distance) => origin + direction * distance;
	}

	public static class Physics
	{
		internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		static List<Collider> Live() => Engine.objects.Where(o => !Engine.Pending(o)).SelectMany(o => o.components.OfType<Collider>()).ToList();

		/// <summary>After a fixed step: pairs of colliders on different roots that start to overlap.</summary>
		internal static void Step()
		{
			var all = Live();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
					if (Engine.Root(all[i].gameObject) != Engine.Root(all[j].gameObject)
						&& (all[i].center - all[j].center).magnitude < all[i].size + all[j].size)
						now.Add((all[i], all[j]));
			var entered = now.Where(p => !touching.Contains(p)).ToList();
			touching = now;
			foreach (var (a, b) in entered)
			{
				Engine.Send(a.gameObject, "OnTriggerEnter", b);
				Engine.Send(b.gameObject, "OnTriggerEnter", a);
			}
		}

		/// <summary>The nearest collider along the ray; one that holds the origin is not hit.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			var d = direction.normalized;
			foreach (var c in Live())
			{
				var offset = origin - c.center;
				float b = Vector3.Dot(offset, d), disc = b * b - Vector3.Dot(offset, offset) + c.size * c.size;
				float t = -b - (float)Math.Sqrt(disc);
				// A sphere that holds the origin meets the ray behind it.
				if (disc < 0 || t < 0 || t > distance) continue;
				distance = t;
				hit.point = origin + d * t;
				hit.collider = c;
			}
			return !(hit.collider is null);
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		/// <summary>The camera tagged MainCamera.</summary>
		public static Camera main => Engine.objects.Where(o => o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault();

		public Ray ScreenPointToRay(Vector3 p)
		{
			float t = (float)Math.Tan(fieldOfView * Math.PI / 360);
			var d = new Vector3((2 * p.x / Screen.width - 1) * t * Screen.width / Screen.height, (2 * p.y / Screen.height - 1) * t, 1);
			return new Ray(transform.position, transform.rotation * d);
		}
	}
}
