// Stand-in for the Unity 3.5 engine (UnityEngine): Object, the base of engine objects, with Unity's "fake null" for destroyed objects.
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		// Alive: not destroyed (a component is also dead once its GameObject is).
		internal virtual bool Alive { get { return !destroyed; } }

		internal static bool IsAlive(Object o)
		{
			return !ReferenceEquals(o, null) && o.Alive;
		}

		public static implicit operator bool(Object o)
		{
			return IsAlive(o);
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aLive = IsAlive(a), bLive = IsAlive(b);
			if (!aLive || !bLive) return !aLive && !bLive;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			if (other == null) return !IsAlive(this);
			return other is Object o && this == o;
		}

		public override int GetHashCode()
		{
			return RuntimeHelpers.GetHashCode(this);
		}

		public override string ToString()
		{
			// Gives the short type name; Unity gives the full one, as "name
			// (UnityEngine.GameObject)".
			return name + " (" + GetType().Name + ")";
		}

		// Copy of an asset (texture, material, clip...) for Instantiate.
		internal virtual Object CopyAsset()
		{
			Object copy = (Object)MemberwiseClone();
			copy.destroyed = false;
			return copy;
		}

		public static Object Instantiate(Object original)
		{
			return Cloner.Instantiate(original, false, Vector3.zero, Quaternion.identity);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Cloner.Instantiate(original, true, position, rotation);
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			if (IsAlive(obj)) Engine.QueueDestroy(obj, t);
		}
	}
}
