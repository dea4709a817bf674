using UnityEngine;

/// <summary>
/// Runs a zombie round at the selected level: the level's normal zombies, then its medium bosses,
/// then its bosses, each kind coming in waves; the next wave comes when the last is dead.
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
	/// <summary>
	/// The scene's (inactive) zombies of each kind; the level picks one of each.
	/// </summary>
	public GameObject[] zombies;
	public GameObject[] mediumBosses;
	public GameObject[] bosses;
	/// <summary>
	/// Where the zombies appear, in turn.
	/// </summary>
	public Transform[] spawnPoints;
	/// <summary>
	/// How many of each kind (ZMB order) are still to come.
	/// </summary>
	int[] left = new int[3];
	int wave;

	void Awake()
	{
		zombieQModeManager = this;
	}

	/// <summary>
	/// Begins the round: its kills, headshots and clock start from zero, and the first wave comes.
	/// </summary>
	public void CreateQZombies()
	{
		killedCount = 0;
		headshots = 0;
		playTime = Time.time;
		left = new int[] {
			NumericalZombieModeManager.getEnemyCountUnBoss(curSelectLevel),
			NumericalZombieModeManager.getEnemyCountMediumBoss(curSelectLevel),
			NumericalZombieModeManager.getEnemyCountBoss(curSelectLevel)
		};
		wave = 0;
		NextWave();
	}

	/// <summary>
	/// The next wave: as many of the first kind still to come as getZombieCount allows.
	/// </summary>
	void NextWave()
	{
		for (int k = 0; k < left.Length; k++)
		{
			if (left[k] <= 0)
			{
				continue;
			}
			ZMB zmb = (ZMB)k;
			int count = Mathf.Min(left[k], NumericalZombieModeManager.getZombieCount(wave, zmb, curSelectLevel));
			left[k] -= count;
			GameObject template = Template(zmb);
			for (int i = 0; i < count; i++)
			{
				Zombie z = RoleI.CreateRole<Zombie>(template, spawnPoints[i % spawnPoints.Length]);
				z.zmb = zmb;
				z.SetNumerical(curSelectLevel, NumericalZombieModeManager.getHitRate());
			}
			wave++;
			return;
		}
	}

	GameObject Template(ZMB zmb)
	{
		switch (zmb)
		{
		case ZMB.MediumBoss:
			return mediumBosses[NumericalZombieModeManager.getMediumBoss(curSelectLevel, mediumBosses.Length)];
		case ZMB.Boss:
			return bosses[NumericalZombieModeManager.getBoss(curSelectLevel, bosses.Length)];
		default:
			return zombies[NumericalZombieModeManager.getZombieType(curSelectLevel, zombies.Length)];
		}
	}

	/// <summary>
	/// After each kill: once a wave is dead the next comes; after the last the round is won,
	/// paying for the shots that hit.
	/// </summary>
	public void CheckQZombies()
	{
		if (RoleI.AnyAlive())
		{
			return;
		}
		if (left[0] + left[1] + left[2] > 0)
		{
			NextWave();
			return;
		}
		GameR.gameManager.GameOver(true, NumericalZombieModeManager.rewardCoins(PlayerRManager.player.shoothited), 0);
	}
}
