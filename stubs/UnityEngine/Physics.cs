// Stand-in for the Unity 3.5 engine (UnityEngine): plain physics; rigidbodies, colliders tested as boxes, collisions and raycasts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode
	{
		Force = 0,
		Impulse = 1,
		VelocityChange = 2,
		Acceleration = 5
	}

	public class Rigidbody : Component
	{
		[NonSerialized] public Vector3 velocity = Vector3.zero;
		public float mass = 1f;
		public bool useGravity = true;
		public bool isKinematic;

		public void AddForce(float x, float y, float z, ForceMode mode)
		{
			Vector3 f = new Vector3(x, y, z);
			switch (mode)
			{
				// Velocity changes at once here; Unity applies added force during its next physics
				// step, so velocity read right after AddForce would not yet show it.
				case ForceMode.Force: velocity += f * (Host.FixedStep / mass); break;
				case ForceMode.Acceleration: velocity += f * Host.FixedStep; break;
				case ForceMode.Impulse: velocity += f / mass; break;
				case ForceMode.VelocityChange: velocity += f; break;
			}
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;

		// Local box (before the object's transform).
		internal virtual void LocalBox(out Vector3 center, out Vector3 size)
		{
			center = Vector3.zero;
			size = Vector3.one;
		}

		// World axis-aligned box: the local box scaled by the world scale and turned by the world rotation.
		public Bounds bounds
		{
			get
			{
				Vector3 c, s;
				LocalBox(out c, out s);
				Transform t = transform;
				Vector3 e = Vector3.Scale(s * 0.5f, t.lossyScale);
				e = new Vector3(Math.Abs(e.x), Math.Abs(e.y), Math.Abs(e.z));
				Quaternion r = t.rotation;
				Vector3 ax = r * new Vector3(e.x, 0, 0), ay = r * new Vector3(0, e.y, 0), az = r * new Vector3(0, 0, e.z);
				Vector3 ext = new Vector3(
					Math.Abs(ax.x) + Math.Abs(ay.x) + Math.Abs(az.x),
					Math.Abs(ax.y) + Math.Abs(ay.y) + Math.Abs(az.y),
					Math.Abs(ax.z) + Math.Abs(ay.z) + Math.Abs(az.z));
				return new Bounds(t.TransformPoint(c), ext * 2f);
			}
		}

		// The rigidbody on this object or the nearest ancestor.
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody rb = t.gameObject.GetComponent<Rigidbody>();
					if (rb != null) return rb;
				}
				return null;
			}
		}

		internal bool Live { get { return enabled && Alive && go.Live; } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		internal override void LocalBox(out Vector3 c, out Vector3 s)
		{
			c = center;
			s = size;
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public float radius = 0.5f;

		/// <summary>
		/// A sphere counts as its bounding cube in overlap and ray tests here, so the cube's
		/// corners hit where Unity's sphere would not; capsules below are boxed the same way.
		/// </summary>
		internal override void LocalBox(out Vector3 c, out Vector3 s)
		{
			c = center;
			s = Vector3.one * (radius * 2f);
		}
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public float radius = 0.5f;
		public float height = 2f;
		public int direction = 1;

		internal override void LocalBox(out Vector3 c, out Vector3 s)
		{
			c = center;
			float d = radius * 2f, h = Math.Max(height, d);
			s = new Vector3(direction == 0 ? h : d, direction == 1 ? h : d, direction == 2 ? h : d);
		}
	}

	public class Collision
	{
		internal Collider other;

		public Rigidbody rigidbody { get { return other.attachedRigidbody; } }
		// As in Unity: the other rigidbody's object if it has one, else the other collider's.
		public GameObject gameObject
		{
			get
			{
				Rigidbody rb = rigidbody;
				return rb != null ? rb.gameObject : other.gameObject;
			}
		}
		public Transform transform { get { return gameObject.transform; } }
	}

	public struct RaycastHit
	{
		internal Collider hitCollider;
		public Vector3 point;
		public float distance;

		public Collider collider { get { return hitCollider; } }
	}

	public static class Physics
	{
		const float Gravity = -9.81f;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			Vector3 o = ray.origin, d = ray.direction;
			float best = float.MaxValue;
			foreach (Collider c in LiveColliders())
			{
				float t;
				if (HitBox(o, d, c.bounds, out t) && t <= distance && t < best)
				{
					best = t;
					hitInfo.hitCollider = c;
					hitInfo.distance = t;
					hitInfo.point = o + d * t;
				}
			}
			return hitInfo.hitCollider != null;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			return Raycast(new Ray(origin, direction), out hitInfo, distance);
		}

		// Slab test; a ray that starts inside a box does not hit it (as in Unity).
		static bool HitBox(Vector3 o, Vector3 d, Bounds b, out float t)
		{
			float near = float.MinValue, far = float.MaxValue;
			Vector3 lo = b.min, hi = b.max;
			t = 0;
			for (int i = 0; i < 3; i++)
			{
				float oi = i == 0 ? o.x : i == 1 ? o.y : o.z;
				float di = i == 0 ? d.x : i == 1 ? d.y : d.z;
				float li = i == 0 ? lo.x : i == 1 ? lo.y : lo.z;
				float hiI = i == 0 ? hi.x : i == 1 ? hi.y : hi.z;
				if (Math.Abs(di) < 1e-9f)
				{
					if (oi < li || oi > hiI) return false;
					continue;
				}
				float t1 = (li - oi) / di, t2 = (hiI - oi) / di;
				if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
				near = Math.Max(near, t1);
				far = Math.Min(far, t2);
				if (near > far) return false;
			}
			if (near < 0) return false;
			t = near;
			return true;
		}

		static List<Collider> LiveColliders()
		{
			List<Collider> list = new List<Collider>();
			foreach (GameObject go in Engine.objects)
			{
				if (!go.Live) continue;
				foreach (Component c in go.components)
					if (c is Collider col && col.Live) list.Add(col);
			}
			return list;
		}

		internal static void Reset()
		{
			touching.Clear();
		}

		// One physics frame: move rigidbodies, then send OnCollisionEnter for pairs that begin to overlap.
		internal static void Step(float dt)
		{
			foreach (GameObject go in Engine.objects.ToArray())
			{
				if (!go.Live) continue;
				Rigidbody rb = go.GetComponent<Rigidbody>();
				if (rb == null || rb.isKinematic) continue;
				if (rb.useGravity) rb.velocity += new Vector3(0, Gravity * dt, 0);
				// Bodies only move by their velocity and are never pushed apart or bounced;
				// Unity's solver would resolve the contact.
				go.transform.position += rb.velocity * dt;
			}

			List<Collider> cols = LiveColliders();
			Bounds[] boxes = new Bounds[cols.Count];
			Rigidbody[] bodies = new Rigidbody[cols.Count];
			for (int i = 0; i < cols.Count; i++)
			{
				boxes[i] = cols[i].bounds;
				bodies[i] = cols[i].attachedRigidbody;
			}
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			List<(Collider, Collider)> entered = new List<(Collider, Collider)>();
			for (int i = 0; i < cols.Count; i++)
			{
				for (int j = i + 1; j < cols.Count; j++)
				{
					if (bodies[i] == null && bodies[j] == null) continue;
					if (bodies[i] == bodies[j] || cols[i].gameObject == cols[j].gameObject) continue;
					if (!Overlap(boxes[i], boxes[j])) continue;
					var pair = (cols[i], cols[j]);
					now.Add(pair);
					if (!touching.Contains(pair)) entered.Add(pair);
				}
			}
			touching = now;
			foreach (var (a, b) in entered)
			{
				// Only OnCollisionEnter is sent here; Unity also sends OnCollisionStay and
				// OnCollisionExit.
				Engine.SendCollision(a.gameObject, new Collision { other = b });
				Engine.SendCollision(b.gameObject, new Collision { other = a });
			}
		}

		static bool Overlap(Bounds a, Bounds b)
		{
			Vector3 alo = a.min, ahi = a.max, blo = b.min, bhi = b.max;
			return alo.x < bhi.x && blo.x < ahi.x && alo.y < bhi.y && blo.y < ahi.y && alo.z < bhi.z && blo.z < ahi.z;
		}
	}
}
