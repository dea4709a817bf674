using UnityEngine;

/// <summary>
/// Runs a bomb defusing round at the selected level: the level's gangsters against the clock.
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
	/// <summary>
	/// The scene's (inactive) gangster, cloned for each enemy.
	/// </summary>
	public GameObject gangster;
	/// <summary>
	/// Where the enemies appear, in turn.
	/// </summary>
	public Transform[] spawnPoints;
	bool bPlaying;

	void Awake()
	{
		breakBombModeManager = this;
	}

	/// <summary>
	/// Begins the round: its kills, headshots and clock start from zero, and the level's gangsters
	/// appear.
	/// </summary>
	public void CreateQGangsters()
	{
		killedCount = 0;
		headshots = 0;
		playTime = Time.time;
		bPlaying = true;
		int count = NumericalBreakBombModeManager.getGangstersCount(curSelectLevel);
		for (int i = 0; i < count; i++)
		{
			Terrorist g = RoleI.CreateRole<Terrorist>(gangster, spawnPoints[i % spawnPoints.Length]);
			g.gtType = (GangsterType)Random.Range(0, 2);
			NumericalFactory.EquipZombieNumerical(g, false);
		}
	}

	/// <summary>
	/// The round is lost (reason 1) when the level's time runs out during the fight.
	/// </summary>
	void Update()
	{
		if (bPlaying && GameR.gameState == GameState.FightState && Time.time - playTime >= NumericalBreakBombModeManager.getTimeLimit(curSelectLevel))
		{
			bPlaying = false;
			GameR.gameManager.GameOver(false, 0, 1);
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
		bPlaying = false;
		GameR.gameManager.GameOver(true, NumericalBreakBombModeManager.rewardCoins(killedCount, headshots, ai), 0);
	}
}
