using UnityEngine;

/// <summary>
/// Runs a zombie round at the selected level.
/// </summary>
public class ZombieQModeManager : MonoBehaviour
{
	public static ZombieQModeManager zombieQModeManager;
	/// <summary>
	/// The level played, counted from 1; a won round moves it on.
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
		zombieQModeManager = this;
	}

	/// <summary>
	/// Begins the round: its kills, headshots and clock start from zero.
	/// </summary>
	public void CreateQZombies()
	{
		killedCount = 0;
		headshots = 0;
		playTime = Time.time;
	}
}
