// Stand-in for Unity's Scene.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
	}
}
