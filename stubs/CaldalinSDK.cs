// Stand-in for the ad and exit SDK (CaldalinSDK): it shows no ad, and its exit quits the program.
// Compiled into the game itself, so MenuFps1's `using Cloud;` finds the namespace.
using System;
using UnityEngine;

namespace Cloud
{
}

public class CaldalinSDK
{
	private static CaldalinSDK instance;

	public static CaldalinSDK Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new CaldalinSDK();
			}
			return instance;
		}
	}

	/// <summary>No ad is shown; the callback, when there is one, runs at once.</summary>
	public void UnityAd(Action callback)
	{
		if (callback != null)
		{
			callback();
		}
	}

	public void UnityExit()
	{
		Application.Quit();
	}
}
