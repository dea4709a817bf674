// Stand-in for Unity's AsyncOperation: a scene load whose progress climbs over frames and holds at
// 0.9 while allowSceneActivation is false.
namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		public float progress;
		public bool isDone;
		public bool allowSceneActivation = true;
		internal int buildIndex;
	}
}
