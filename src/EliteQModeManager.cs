using UnityEngine;

/// <summary>
/// Runs an elite round of gangsters and zombies.
/// </summary>
public class EliteQModeManager : MonoBehaviour
{
	public static EliteQModeManager eliteQModeManager;
	public static int killedCount = 0;
	public static int headshots = 0;
	/// <summary>
	/// Time.time when the round began.
	/// </summary>
	public static float playTime = 0;

	void Awake()
	{
		eliteQModeManager = this;
	}

	/// <summary>
	/// Begins the round: its kills, headshots and clock start from zero.
	/// </summary>
	public void CreateQGAndZ()
	{
		killedCount = 0;
		headshots = 0;
		playTime = Time.time;
	}
}
