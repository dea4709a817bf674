using UnityEngine;

/// <summary>
/// Runs a bomb defusing round at the selected level.
/// </summary>
public class BreakBombModeManager : MonoBehaviour
{
	public static BreakBombModeManager breakBombModeManager;
	/// <summary>
	/// The enemies' skill, 0 to 100.
	/// </summary>
	public static int ai = 50;
	/// <summary>
	/// The level played, counted from 1; the store sets it and a won round moves it on.
	/// </summary>
	public static int curSelectLevel = 1;
	public static int killedCount = 0;
	public static int headshots = 0;
	/// <summary>
	/// Time.time when the round began.
	/// </summary>
	public static float playTime = 0;

	void Awake()
	{
		breakBombModeManager = this;
	}

	/// <summary>
	/// Begins the round: its kills, headshots and clock start from zero.
	/// </summary>
	public void CreateQGangsters()
	{
		killedCount = 0;
		headshots = 0;
		playTime = Time.time;
	}
}
