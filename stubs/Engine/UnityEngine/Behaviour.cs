// Stand-in for Unity's Behaviour: a component that the frame runner wakes, starts and updates.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		internal bool awoken;
		internal bool started;

		internal override void ResetForClone()
		{
			awoken = false;
			started = false;
		}
	}
}
