// Stand-in for Unity's UnityEngine.Object: names, the destroyed-is-null test, Destroy and Instantiate.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		private string m_name = "";
		internal bool destroyed;

		public virtual string name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull)
			{
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}

		/// <summary>Removes the object at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (!obj)
			{
				return;
			}
			EngineLoop.QueueDestroy(obj);
		}

		public static void DestroyObject(Object obj)
		{
			Destroy(obj);
		}

		public static Object Instantiate(Object original)
		{
			if (original is GameObject go)
			{
				return go.Clone();
			}
			if (original is Component c)
			{
				GameObject clone = c.gameObject.Clone();
				return clone.components[c.gameObject.components.IndexOf(c)];
			}
			// A null original reaches CloneObject and throws NullReferenceException here, where
			// Unity's Instantiate throws an ArgumentException.
			return original.CloneObject();
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object clone = Instantiate(original);
			Transform t = clone is GameObject g ? g.transform : (clone as Component)?.transform;
			if (t != null)
			{
				t.position = position;
				t.rotation = rotation;
			}
			return clone;
		}

		/// <summary>Copy of a plain asset; textures override it to copy their pixels.</summary>
		internal virtual Object CloneObject()
		{
			Object o = (Object)MemberwiseClone();
			o.name = name + "(Clone)";
			return o;
		}

		internal Object ShallowCopy()
		{
			return (Object)MemberwiseClone();
		}

		internal virtual void OnDestroyed()
		{
		}

		internal static IEnumerable<FieldInfo> AllFields(Type t)
		{
			for (; t != null && t != typeof(Object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					yield return f;
				}
			}
		}
	}
}
