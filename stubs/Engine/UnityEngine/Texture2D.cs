// Stand-in for Unity's Texture2D: a size and its pixels; LoadImage reads a PNG's width and height.
using System;

namespace UnityEngine
{
	public class Texture2D : Texture
	{
		private Color[] pixels;

		public Texture2D(int width, int height)
		{
			Resize(width, height);
		}

		public void Resize(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[Math.Max(0, width * height)];
		}

		public void SetPixel(int x, int y, Color color)
		{
			pixels[y * width + x] = color;
		}

		public Color[] GetPixels()
		{
			return (Color[])pixels.Clone();
		}

		public void SetPixels(Color[] colors)
		{
			Array.Copy(colors, pixels, pixels.Length);
		}

		public void Apply()
		{
		}

		/// <summary>Takes the size from a PNG header; the pixels start blank. False for other data.</summary>
		public bool LoadImage(byte[] data)
		{
			if (data == null || data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G')
			{
				return false;
			}
			Resize(ReadInt(data, 16), ReadInt(data, 20));
			return true;
		}

		private static int ReadInt(byte[] d, int i)
		{
			return (d[i] << 24) | (d[i + 1] << 16) | (d[i + 2] << 8) | d[i + 3];
		}

		internal override Object CloneObject()
		{
			Texture2D t = (Texture2D)base.CloneObject();
			t.pixels = (Color[])pixels.Clone();
			return t;
		}
	}
}
