/*
 * Gives the ground-plane distance between two points, ignoring their heights.
 */
using UnityEngine;

public class ToolsR {
	public static float Distance2Pos(Vector3 pos1, Vector3 pos2)
	{
		pos2.y = 0f;
		pos1.y = pos2.y;
		return Vector3.Distance(pos1, pos2);
	}
}
