// Stand-in for NGUI's RealTime: time that runs on while the game's time is frozen.
using UnityEngine;

public static class RealTime
{
	public static float deltaTime
	{
		get { return Time.unscaledDeltaTime; }
	}
}
