using UnityEngine;

/// <summary>
/// Runs a hostage rescue round at the selected level; its terrorists start by seeking the
/// hostages.
/// </summary>
public class HostageRescueModeManager : MonoBehaviour
{
	public static HostageRescueModeManager hostageRescueModeManager;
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
		hostageRescueModeManager = this;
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

	/// <summary>
	/// Called after each kill: when no living gangster (tag "Gangsters"; the dead are tagged
	/// "GangstersDeath") is left, the round is won with the mode's reward.
	/// </summary>
	public void CheckQGangsters()
	{
		if (GameObject.FindGameObjectsWithTag("Gangsters").Length > 0)
		{
			return;
		}
		GameR.gameManager.GameOver(true, NumericalHostageRescueModeManager.rewardCoins(killedCount, headshots, ai), 0);
	}
}
