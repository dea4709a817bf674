// Stand-in for FingerGestures' PointCloudGestureTemplate: the points of a gesture.
using System.Collections.Generic;
using UnityEngine;

public class PointCloudGestureTemplate : ScriptableObject
{
	private readonly List<Vector2> points = new List<Vector2>();

	public int PointCount
	{
		get { return points.Count; }
	}

	public Vector2 GetPosition(int index)
	{
		return points[index];
	}

	public void AddPoint(Vector2 p)
	{
		points.Add(p);
	}
}
