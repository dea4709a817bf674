// Stand-in for Unity's LineRenderer: the points of a drawn line.
using System.Collections.Generic;

namespace UnityEngine
{
	public class LineRenderer : Renderer
	{
		public bool useWorldSpace = true;
		public readonly List<Vector3> positions = new List<Vector3>();

		public void SetVertexCount(int count)
		{
			while (positions.Count < count)
			{
				positions.Add(Vector3.zero);
			}
			positions.RemoveRange(count, positions.Count - count);
		}

		public void SetPosition(int index, Vector3 position)
		{
			positions[index] = position;
		}
	}
}
