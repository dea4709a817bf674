using UnityEngine;

/// <summary>
/// Runs a competitive, sniper or knife round: eCount gangsters with the store's ai.
/// </summary>
public class GangsterQModeManager : MonoBehaviour
{
	public static GangsterQModeManager gangsterQModeManager;
	/// <summary>
	/// The enemies' skill, 0 to 100, set by the store's slider.
	/// </summary>
	public static int ai = 50;
	/// <summary>
	/// How many gangsters a round has; the store never lets it drop below 2.
	/// </summary>
	public static int eCount = 2;
	public static int killedCount = 0;
	public static int headshots = 0;
	/// <summary>
	/// Time.time when the round began.
	/// </summary>
	public static float playTime = 0;

	void Awake()
	{
		gangsterQModeManager = this;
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
