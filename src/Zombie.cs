using UnityEngine;

/// <summary>
/// A zombie of the zombie and elite rounds: it walks straight at the player and strikes once in
/// reach. Its blood and attack are NumericalZombieModeManager's for its kind and level.
/// </summary>
public class Zombie : RoleI
{
	/// <summary>
	/// How close it must be to strike the player.
	/// </summary>
	public const float ATTACKDISTANCE = 1.5f;

	public ZMB zmb = ZMB.Normal;
	/// <summary>
	/// Its blood when whole, for the enemy blood bar.
	/// </summary>
	public float maxBlood = 100f;

	void Awake()
	{
		man = GetComponent<NavMeshAgent>();
		if (!man)
		{
			man = gameObject.AddComponent<NavMeshAgent>();
		}
	}

	/// <summary>
	/// Takes the blood and attack of its kind at the level, and the given hit chance.
	/// </summary>
	public void SetNumerical(int level, float hitPlayRandom)
	{
		blood = NumericalZombieModeManager.getHp(level, zmb);
		maxBlood = blood;
		attackforce = NumericalZombieModeManager.getAtk(level, zmb);
		this.hitPlayRandom = hitPlayRandom;
	}

	/// <summary>
	/// During the fight: walks at the player until in reach, then strikes every
	/// attackTimeInterval seconds.
	/// </summary>
	void Update()
	{
		if (!man || !RoleI.playerObj)
		{
			return;
		}
		if (GameR.gameState != GameState.FightState)
		{
			man.Stop();
			return;
		}
		Vector3 target = RoleI.playerObj.position;
		target.y = transform.position.y;
		transform.LookAt(target);
		if (ToolsR.Distance2Pos(transform.position, target) > ATTACKDISTANCE)
		{
			man.isStopped = false;
			man.SetDestination(target);
			return;
		}
		man.Stop();
		ShootGun();
	}

	/// <summary>
	/// A shot from the player: the gun in hand's attack power, doubled on the head. At 0 blood it
	/// dies and the kill counts into the current mode.
	/// </summary>
	void Killed(bool bHitHead)
	{
		if (!man)
		{
			return;
		}
		float damage = GameR.weaponManager.GetCurSelectWeapon().attackPower;
		blood -= bHitHead ? 2 * damage : damage;
		if (blood > 0)
		{
			QDT.qdt.showEnemyBlood(blood / maxBlood);
			GameSoundResPlayR.gameSoundResPlayR.PlayHit();
			return;
		}
		blood = 0;
		Destroy(man);
		man = null;
		CountKill(bHitHead);
	}
}
