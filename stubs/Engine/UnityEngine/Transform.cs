// Stand-in for Unity's Transform: hierarchy, lookup by path, local and world placement.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform m_parent;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return m_parent; }
			set { SetParent(value, true); }
		}

		public void SetParent(Transform p, bool worldPositionStays = true)
		{
			Vector3 pos = position;
			Quaternion rot = rotation;
			Vector3 scale = lossyScale;
			if (m_parent != null)
			{
				m_parent.children.Remove(this);
			}
			bool was = gameObject.activeInHierarchy;
			m_parent = p;
			if (p != null)
			{
				p.children.Add(this);
			}
			if (worldPositionStays)
			{
				position = pos;
				rotation = rot;
				Vector3 ps = p == null ? Vector3.one : p.lossyScale;
				localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
			if (was != gameObject.activeInHierarchy && !EngineLoop.building)
			{
				EngineLoop.ActivationChanged(gameObject, !was);
			}
		}

		private static float Div(float a, float b)
		{
			return b == 0 ? a : a / b;
		}

		/// <summary>Child by name or by a path such as "bottom/NextLevelBtn"; null when absent.</summary>
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				t = t.children.Find(c => c.gameObject.name == part && !c.destroyed);
				if (t == null)
				{
					return null;
				}
			}
			return t;
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToArray().GetEnumerator();
		}

		internal string Path()
		{
			return m_parent == null ? gameObject.name : m_parent.Path() + "/" + gameObject.name;
		}

		/// <summary>
		/// Private here, whereas Unity's Transform exposes lossyScale as a public read-only
		/// property.
		/// </summary>
		private Vector3 lossyScale
		{
			get
			{
				Vector3 ps = m_parent == null ? Vector3.one : m_parent.lossyScale;
				return Vector3.Scale(ps, localScale);
			}
		}

		public Quaternion rotation
		{
			get { return m_parent == null ? localRotation : m_parent.rotation * localRotation; }
			set { localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
		}

		public Vector3 position
		{
			get { return m_parent == null ? localPosition : m_parent.TransformPoint(localPosition); }
			set { localPosition = m_parent == null ? value : m_parent.InverseTransformPoint(value); }
		}

		/// <summary>
		/// Only a getter here, though Unity's localEulerAngles can also be set.
		/// </summary>
		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
		}

		/// <summary>
		/// Private here, as is InverseTransformPoint; both are public methods in Unity.
		/// </summary>
		private Vector3 TransformPoint(Vector3 p)
		{
			return position + rotation * Vector3.Scale(lossyScale, p);
		}

		private Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 local = Quaternion.Inverse(rotation) * (p - position);
			Vector3 s = lossyScale;
			return new Vector3(Div(local.x, s.x), Div(local.y, s.y), Div(local.z, s.z));
		}

		/// <summary>
		/// Read-only here, as are right and up, while in Unity all three can also be set.
		/// </summary>
		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
		}

		public Vector3 right
		{
			get { return rotation * Vector3.right; }
		}

		public Vector3 up
		{
			get { return rotation * Vector3.up; }
		}

		/// <summary>Turns about an axis through the object's own position by angle radians.</summary>
		public void RotateAround(Vector3 axis, float angle)
		{
			rotation = Quaternion.AngleAxis(angle * Mathf.Rad2Deg, axis) * rotation;
		}

		public void LookAt(Vector3 target)
		{
			Vector3 d = target - position;
			if (d.sqrMagnitude > 0)
			{
				rotation = Quaternion.LookRotation(d);
			}
		}
	}
}
