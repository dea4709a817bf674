using UnityEngine;

/// <summary>
/// Scales the on-screen controls laid out for an 800-pixel-wide screen.
/// </summary>
public class AdjustGui : MonoBehaviour
{
	/// <summary>
	/// The screen's width over 800: 2 on a 1600-pixel-wide screen.
	/// </summary>
	public static float xScale
	{
		get
		{
			return Screen.width / 800f;
		}
	}
}
