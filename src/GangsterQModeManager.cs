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
	/// <summary>
	/// The scene's (inactive) gangster, cloned for each enemy.
	/// </summary>
	public GameObject gangster;
	/// <summary>
	/// Where the enemies appear, in turn.
	/// </summary>
	public Transform[] spawnPoints;

	void Awake()
	{
		gangsterQModeManager = this;
	}

	/// <summary>
	/// Begins the round: its kills, headshots and clock start from zero, and eCount gangsters
	/// (AK47 or M4 at random) appear, set up by NumericalFactory for the current mode.
	/// </summary>
	public void CreateQGangsters()
	{
		killedCount = 0;
		headshots = 0;
		playTime = Time.time;
		for (int i = 0; i < eCount; i++)
		{
			Terrorist g = RoleI.CreateRole<Terrorist>(gangster, spawnPoints[i % spawnPoints.Length]);
			g.gtType = (GangsterType)Random.Range(0, 2);
			NumericalFactory.EquipZombieNumerical(g, false);
		}
	}

	/// <summary>
	/// After each kill: with no living gangster left the round is won, with the mode's reward.
	/// </summary>
	public void CheckQGangsters()
	{
		if (RoleI.AnyAlive())
		{
			return;
		}
		int reward;
		switch (GameR.modeManager.curMode)
		{
		case GameMode.SniperMode:
			reward = NumericalSniperModeManager.rewardCoins(killedCount, headshots, ai);
			break;
		case GameMode.KnifeMode:
			reward = NumericalKnifeModeManager.rewardCoins(killedCount, headshots, ai);
			break;
		default:
			reward = NumericalCompetitiveModeManager.rewardCoins(killedCount, headshots, ai);
			break;
		}
		GameR.gameManager.GameOver(true, reward, 0);
	}
}
