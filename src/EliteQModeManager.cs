using UnityEngine;

/// <summary>
/// Runs an elite round: waves of gangsters and zombies mixed, each wave bigger and stronger; the
/// next comes when the last is dead, and each kill pays by its wave.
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
	/// <summary>
	/// The scene's (inactive) gangster and zombie, cloned for each enemy.
	/// </summary>
	public GameObject gangster;
	public GameObject zombie;
	/// <summary>
	/// Where the enemies appear, in turn.
	/// </summary>
	public Transform[] spawnPoints;
	/// <summary>
	/// How many waves a round has.
	/// </summary>
	public int waves = 3;
	int wave;
	int coins;

	void Awake()
	{
		eliteQModeManager = this;
	}

	/// <summary>
	/// Begins the round: its kills, headshots, pay and clock start from zero, and the first wave
	/// comes.
	/// </summary>
	public void CreateQGAndZ()
	{
		killedCount = 0;
		headshots = 0;
		playTime = Time.time;
		coins = 0;
		wave = 0;
		NextWave();
	}

	/// <summary>
	/// getZORGCount(wave) enemies, each a gangster or a zombie at random: gangsters set up by
	/// NumericalFactory, zombies with the zombie numbers of the wave's level.
	/// </summary>
	void NextWave()
	{
		int count = NumericalEliteModeManager.getZORGCount(wave);
		for (int i = 0; i < count; i++)
		{
			Transform point = spawnPoints[i % spawnPoints.Length];
			if (Random.Range(0, 2) == 0)
			{
				Zombie z = RoleI.CreateRole<Zombie>(zombie, point);
				z.SetNumerical(wave + 1, NumericalEliteModeManager.getHitRateZombie());
			}
			else
			{
				Terrorist g = RoleI.CreateRole<Terrorist>(gangster, point);
				g.gtType = (GangsterType)Random.Range(0, 2);
				NumericalFactory.EquipZombieEliteModeNumerical(g, false, wave, i + 1);
			}
		}
		wave++;
	}

	/// <summary>
	/// After each kill, paid by its wave (more for a headshot): once a wave is dead the next
	/// comes; after the last the round is won with the pay.
	/// </summary>
	public void CheckQGAndZ(bool bHitHead)
	{
		coins += bHitHead ? NumericalEliteModeManager.rewardCoinsHeadShot(wave) : NumericalEliteModeManager.rewardCoins(wave);
		if (RoleI.AnyAlive())
		{
			return;
		}
		if (wave < waves)
		{
			NextWave();
			return;
		}
		GameR.gameManager.GameOver(true, coins, 0);
	}
}
