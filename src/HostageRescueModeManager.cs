using UnityEngine;

/// <summary>
/// Runs a hostage rescue round at the selected level: the level's terrorists, who start by
/// seeking the hostages, against the clock.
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
	/// <summary>
	/// The scene's (inactive) terrorist, a TerroristForResuedHostage, cloned for each enemy.
	/// </summary>
	public GameObject terrorist;
	/// <summary>
	/// Where the enemies appear, in turn.
	/// </summary>
	public Transform[] spawnPoints;
	bool bPlaying;

	void Awake()
	{
		hostageRescueModeManager = this;
	}

	/// <summary>
	/// Begins the round: its kills, headshots and clock start from zero, and the level's
	/// terrorists appear, each going for a hostage of this scene.
	/// </summary>
	public void CreateQGangsters()
	{
		killedCount = 0;
		headshots = 0;
		playTime = Time.time;
		bPlaying = true;
		// The hostages of an earlier scene are gone; the first seeker finds this scene's.
		TerroristForResuedHostage.hostageObjs = null;
		int count = NumericalHostageRescueModeManager.getGangstersCount(curSelectLevel);
		for (int i = 0; i < count; i++)
		{
			TerroristForResuedHostage g = RoleI.CreateRole<TerroristForResuedHostage>(terrorist, spawnPoints[i % spawnPoints.Length]);
			g.gtType = (GangsterType)Random.Range(0, 2);
			NumericalFactory.EquipZombieNumerical(g, false);
			g.ChangeRoleState(RoleState.SeekHostage);
		}
	}

	/// <summary>
	/// The round is lost (reason 1) when the level's time runs out during the fight.
	/// </summary>
	void Update()
	{
		if (bPlaying && GameR.gameState == GameState.FightState && Time.time - playTime >= NumericalHostageRescueModeManager.getTimeLimit(curSelectLevel))
		{
			bPlaying = false;
			GameR.gameManager.GameOver(false, 0, 1);
		}
	}

	/// <summary>
	/// Called after each kill: when no living gangster (tag "Gangsters"; the dead are tagged
	/// "GangstersDeath") is left, the round is won with the mode's reward.
	/// </summary>
	public void CheckQGangsters()
	{
		if (RoleI.AnyAlive())
		{
			return;
		}
		bPlaying = false;
		GameR.gameManager.GameOver(true, NumericalHostageRescueModeManager.rewardCoins(killedCount, headshots, ai), 0);
	}
}
