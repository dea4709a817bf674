// Stand-in for Unity's Behaviour: a component that can be enabled and disabled.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		private bool m_enabled = true;
		internal bool awoken;
		internal bool started;

		public bool enabled
		{
			get { return m_enabled; }
			set
			{
				if (m_enabled == value)
				{
					return;
				}
				m_enabled = value;
				if (awoken && gameObject.activeInHierarchy)
				{
					EngineLoop.Call(this, value ? "OnEnable" : "OnDisable");
				}
			}
		}

		internal override void ResetForClone()
		{
			awoken = false;
			started = false;
		}
	}
}
