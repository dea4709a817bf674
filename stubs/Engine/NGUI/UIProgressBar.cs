// Stand-in for NGUI's UIProgressBar: a 0..1 value whose change runs the wired handlers with current set.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : UIWidget
{
	public static UIProgressBar current;
	public List<Action> onChange = new List<Action>();
	private float mValue = 1f;

	public float value
	{
		get { return mValue; }
		set
		{
			float v = Mathf.Clamp01(value);
			if (v == mValue)
			{
				return;
			}
			mValue = v;
			UIProgressBar before = current;
			current = this;
			foreach (Action a in onChange.ToArray())
			{
				a();
			}
			current = before;
		}
	}
}
