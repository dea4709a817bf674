// Stand-in for NGUI's UIWidget: a coloured, sized element of the 2D interface.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int width = 100;
	public int height = 100;

	public Vector2 localSize
	{
		get { return new Vector2(width, height); }
	}
}
