// Stand-in for Unity's Renderer: a material and whether it is drawn.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}
}
