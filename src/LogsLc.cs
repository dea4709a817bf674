/*
 * Passes any message straight to Unity's Debug.Log.
 */
using UnityEngine;

public class LogsLc
{
	public static void Log(object message)
	{
		Debug.Log(message);
	}
}
