// Stand-in for the public TextureScale script: resizes a texture's pixels by bilinear sampling.
using UnityEngine;

public class TextureScale
{
	public static void Bilinear(Texture2D tex, int newWidth, int newHeight)
	{
		Color[] src = tex.GetPixels();
		int w = tex.width;
		int h = tex.height;
		Color[] dst = new Color[newWidth * newHeight];
		// Unlike the public script's step of (w - 1) / newWidth, the last output pixel here lands
		// exactly on the last source pixel.
		float rx = newWidth > 1 ? (w - 1f) / (newWidth - 1f) : 0f;
		float ry = newHeight > 1 ? (h - 1f) / (newHeight - 1f) : 0f;
		for (int y = 0; y < newHeight; y++)
		{
			float fy = y * ry;
			int y0 = (int)fy;
			int y1 = Mathf.Min(y0 + 1, h - 1);
			float ty = fy - y0;
			for (int x = 0; x < newWidth; x++)
			{
				float fx = x * rx;
				int x0 = (int)fx;
				int x1 = Mathf.Min(x0 + 1, w - 1);
				float tx = fx - x0;
				Color top = Lerp(src[y0 * w + x0], src[y0 * w + x1], tx);
				Color bottom = Lerp(src[y1 * w + x0], src[y1 * w + x1], tx);
				dst[y * newWidth + x] = Lerp(top, bottom, ty);
			}
		}
		tex.Resize(newWidth, newHeight);
		tex.SetPixels(dst);
		tex.Apply();
	}

	private static Color Lerp(Color a, Color b, float t)
	{
		return a * (1f - t) + b * t;
	}
}
