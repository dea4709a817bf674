// Stand-in for Unity's GUITexture: a flat picture on the screen.
namespace UnityEngine
{
	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
	}
}
