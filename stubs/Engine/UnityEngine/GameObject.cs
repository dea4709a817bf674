// Stand-in for Unity's GameObject: components, activation, tags and the scene-wide searches.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		private bool m_active = true;
		public string tag = "Untagged";
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			Transform t = new Transform();
			t.m_go = this;
			components.Add(t);
			EngineLoop.objects.Add(this);
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeSelf
		{
			get { return m_active; }
		}

		public bool activeInHierarchy
		{
			get { return m_active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (m_active == value)
			{
				return;
			}
			bool was = activeInHierarchy;
			m_active = value;
			if (was != activeInHierarchy)
			{
				EngineLoop.ActivationChanged(this, !was);
			}
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
			{
				if (c is T t && !c.destroyed)
				{
					return t;
				}
			}
			return default(T);
		}

		private Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
		}

		public T[] GetComponents<T>()
		{
			return components.Where(c => !c.destroyed).OfType<T>().ToArray();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return transform.GetComponentsInChildren<T>();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		private Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (GetComponent(r.m_Type0) == null)
				{
					AddComponent(r.m_Type0);
				}
			}
			Component c = (Component)Activator.CreateInstance(type, true);
			c.m_go = this;
			components.Add(c);
			if (activeInHierarchy && !EngineLoop.building)
			{
				EngineLoop.Wake(c);
			}
			return c;
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
			{
				if (c is Behaviour b)
				{
					EngineLoop.CallMessage(b, methodName, value);
				}
			}
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in EngineLoop.objects.ToArray())
			{
				if (go.activeInHierarchy && (go.name == name || go.transform.Path() == name || go.transform.Path().EndsWith("/" + name)))
				{
					return go;
				}
			}
			return null;
		}

		/// <summary>
		/// A tag that no object uses gives null here, and an empty array from
		/// FindGameObjectsWithTag below, where Unity throws a UnityException for a tag that is not
		/// defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return EngineLoop.objects.FirstOrDefault(go => go.tag == tag && go.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return EngineLoop.objects.Where(go => go.tag == tag && go.activeInHierarchy).ToArray();
		}

		/// <summary>Deep copy of this object, its children and components, with references inside the copy pointing at the copy.</summary>
		internal GameObject Clone()
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			bool wasBuilding = EngineLoop.building;
			EngineLoop.building = true;
			GameObject root = CopyInto(null, map);
			root.name = name + "(Clone)";
			foreach (Object o in map.Values)
			{
				if (o is Component c && !(o is Transform))
				{
					Remap(c, map);
				}
			}
			EngineLoop.building = wasBuilding;
			if (root.activeInHierarchy && !wasBuilding)
			{
				EngineLoop.ActivationChanged(root, true);
			}
			return root;
		}

		private GameObject CopyInto(Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(name);
			go.tag = tag;
			go.layer = layer;
			go.m_active = m_active;
			map[this] = go;
			map[transform] = go.transform;
			go.transform.SetParent(parent, false);
			go.transform.localPosition = transform.localPosition;
			go.transform.localRotation = transform.localRotation;
			go.transform.localScale = transform.localScale;
			foreach (Component c in components)
			{
				if (c is Transform || c.destroyed)
				{
					continue;
				}
				Component copy = (Component)c.ShallowCopy();
				copy.m_go = go;
				copy.ResetForClone();
				go.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in transform.children.ToArray())
			{
				child.gameObject.CopyInto(go.transform, map);
			}
			return go;
		}

		private static void Remap(Component c, Dictionary<Object, Object> map)
		{
			foreach (var f in AllFields(c.GetType()))
			{
				object v = f.GetValue(c);
				if (v is Object o && map.TryGetValue(o, out Object n))
				{
					f.SetValue(c, n);
				}
			}
		}
	}
}
