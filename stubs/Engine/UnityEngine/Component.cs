// Stand-in for Unity's Component: the part of a GameObject that scripts derive from.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_go;

		public GameObject gameObject
		{
			get { return m_go; }
		}

		public Transform transform
		{
			get { return m_go.transform; }
		}

		public override string name
		{
			get { return m_go.name; }
			set { m_go.name = value; }
		}

		public T GetComponent<T>()
		{
			return m_go.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>();
			Collect(transform, found);
			return found.ToArray();
		}

		private static void Collect<T>(Transform t, List<T> found)
		{
			if (!t.gameObject.activeInHierarchy)
			{
				return;
			}
			found.AddRange(t.gameObject.GetComponents<T>());
			foreach (Transform child in t.children)
			{
				Collect(child, found);
			}
		}

		public void SendMessage(string methodName, object value = null)
		{
			m_go.SendMessage(methodName, value);
		}

		internal virtual void ResetForClone()
		{
		}
	}
}
