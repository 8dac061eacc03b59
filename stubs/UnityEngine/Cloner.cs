// Stand-in for the Unity 3.5 engine (UnityEngine): Instantiate; deep copy of a hierarchy with its components and remapped references.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Cloner
	{
		internal static Object Instantiate(Object original, bool place, Vector3 position, Quaternion rotation)
		{
			if (!Object.IsAlive(original)) throw new ArgumentException("The object you want to instantiate is null.");
			GameObject go = original as GameObject;
			Component component = original as Component;
			if (go == null && component == null)
			{
				Object copy = original.CopyAsset();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = CloneHierarchy(go ?? component.gameObject, place, position, rotation);
			return go != null ? map[go] : map[component];
		}

		static Dictionary<Object, Object> CloneHierarchy(GameObject root, bool place, Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<GameObject> originals = new List<GameObject>();
			Collect(root, originals);

			// Objects and transforms (parents come before their children).
			foreach (GameObject og in originals)
			{
				GameObject cg = new GameObject(og.name);
				cg.tag = og.tag;
				cg.active = og.active;
				cg.transform.CopyLocal(og.transform);
				if (og != root) cg.transform.SetParentRaw((Transform)map[og.transform.parent]);
				map[og] = cg;
				map[og.transform] = cg.transform;
			}

			// Components, then their fields.
			List<(Component, Component)> pairs = new List<(Component, Component)>();
			foreach (GameObject og in originals)
			{
				GameObject cg = (GameObject)map[og];
				foreach (Component c in og.components)
				{
					if (c is Transform || c.destroyed) continue;
					Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
					nc.go = cg;
					cg.components.Add(nc);
					map[c] = nc;
					pairs.Add((c, nc));
				}
			}
			foreach (var (c, nc) in pairs)
			{
				CopyFields(c, nc, map);
				nc.AfterClone();
			}

			GameObject clone = (GameObject)map[root];
			clone.name = root.name + "(Clone)";
			clone.transform.position = place ? position : root.transform.position;
			clone.transform.rotation = place ? rotation : root.transform.rotation;

			// Awake now, in hierarchy order.
			foreach (var (c, nc) in pairs) Engine.ComponentAdded(nc);
			return map;
		}

		static void Collect(GameObject go, List<GameObject> list)
		{
			list.Add(go);
			foreach (Transform child in go.transform.children) Collect(child.gameObject, list);
		}

		static readonly Dictionary<Type, List<FieldInfo>> fieldCache = new Dictionary<Type, List<FieldInfo>>();

		// Fields to copy: every instance field below Component, public or private, except [NonSerialized] and delegates.
		static List<FieldInfo> FieldsOf(Type type)
		{
			List<FieldInfo> fields;
			if (fieldCache.TryGetValue(type, out fields)) return fields;
			fields = new List<FieldInfo>();
			for (Type t = type; t != null && t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Private fields are copied too, unless they are marked NonSerialized. Unity
					// copies only public fields and fields marked SerializeField, so a plain
					// private field keeps the original's value in the clone here but starts at its
					// default in Unity.
					if (f.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
					fields.Add(f);
				}
			}
			fieldCache[type] = fields;
			return fields;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in FieldsOf(from.GetType()))
			{
				object value;
				if (Remap(f.GetValue(from), map, out value)) f.SetValue(to, value);
			}
		}

		// Values, strings, engine objects (remapped into the clone), arrays and lists are copied; other objects keep the new instance's own value.
		static bool Remap(object value, Dictionary<Object, Object> map, out object result)
		{
			result = value;
			if (value == null || value is string || value.GetType().IsValueType) return true;
			if (value is Object o)
			{
				Object mapped;
				if (map.TryGetValue(o, out mapped)) result = mapped;
				return true;
			}
			if (value is Array array)
			{
				Array copy = (Array)array.Clone();
				if (array.Rank == 1 && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
				{
					for (int i = 0; i < copy.Length; i++)
					{
						object element;
						Remap(copy.GetValue(i), map, out element);
						copy.SetValue(element, i);
					}
				}
				result = copy;
				return true;
			}
			Type type = value.GetType();
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(type);
				foreach (object item in (IList)value)
				{
					object element;
					Remap(item, map, out element);
					list.Add(element);
				}
				result = list;
				return true;
			}
			// Objects of any other class are not copied in this stub, so the clone keeps the value
			// its own constructor gave. Unity instead copies the fields of a class marked
			// Serializable.
			return false;
		}
	}
}
