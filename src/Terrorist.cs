using UnityEngine;

/// <summary>
/// A gun-carrying enemy. NumericalFactory sets its numbers; each FightState frame it runs the AI of
/// its RoleState: finding the player, fighting, and (for TerroristForResuedHostage) seeking and
/// guarding a hostage.
/// </summary>
public class Terrorist : RoleI
{
	/// <summary>
	/// Distance at which a walked-to destination counts as reached.
	/// </summary>
	public const float REACHTARGETDISTANCE = 1.0f;
	/// <summary>
	/// How far a terrorist sees the player.
	/// </summary>
	const float SIGHTDISTANCE = 30f;
	/// <summary>
	/// How far from where it stands RandomDestination may send it, on each axis.
	/// </summary>
	const float WANDERDISTANCE = 10f;

	public GangsterType gtType = GangsterType.AK47;
	/// <summary>
	/// Multiplies the damage the player's shots deal.
	/// </summary>
	public float defense = 1f;
	public float roleAi = 0f;
	public RoleState roleState = RoleState.FindingPlayer;

	public Vector3 destination;
	/// <summary>
	/// When the current hold began; 0 while no hold is timed.
	/// </summary>
	public float starTime = 0;
	/// <summary>
	/// How long the current hold lasts.
	/// </summary>
	public float TIMELONG = 0;
	public TAnimIndex tAnimIndex;

	void Awake()
	{
		// Made here, so that a clone does not share its template's.
		tAnimIndex = new TAnimIndex();
		man = GetComponent<NavMeshAgent>();
		if (!man)
		{
			man = gameObject.AddComponent<NavMeshAgent>();
		}
	}

	void Update()
	{
		if (GameR.gameState != GameState.FightState)
		{
			// Nobody walks on while the fight waits.
			if (man)
			{
				man.Stop();
			}
			return;
		}
		switch (roleState)
		{
		case RoleState.FindingPlayer:
			FindingPlayerAi();
			break;
		case RoleState.Fighting:
			PlayFightingAi();
			break;
		case RoleState.SeekHostage:
			SeekHostageAi();
			break;
		case RoleState.NurseHostage:
			NurseHostage();
			break;
		}
	}

	public void SetAttackforce(float attackforce)
	{
		this.attackforce = attackforce;
	}

	public void SetDefense(float defense)
	{
		this.defense = defense;
	}

	public void SetBlood(float blood)
	{
		this.blood = blood;
	}

	public void SetAttackTimeInterval(float attackTimeInterval)
	{
		this.attackTimeInterval = attackTimeInterval;
	}

	public void SetRoleAi(float roleAi)
	{
		this.roleAi = roleAi;
	}

	public void SetHitPlayRandom(float hitPlayRandom)
	{
		this.hitPlayRandom = hitPlayRandom;
	}

	public float Distance2Pos(Vector3 pos1, Vector3 pos2)
	{
		return ToolsR.Distance2Pos(pos1, pos2);
	}

	/// <summary>
	/// A new destination at random within WANDERDISTANCE of where it stands, at its own height.
	/// </summary>
	public void RandomDestination()
	{
		Vector3 pos = transform.position;
		destination = new Vector3(pos.x + Random.Range(-WANDERDISTANCE, WANDERDISTANCE), pos.y, pos.z + Random.Range(-WANDERDISTANCE, WANDERDISTANCE));
	}

	/// <summary>
	/// True when the target exists and lies within SIGHTDISTANCE on the ground.
	/// </summary>
	public bool CanSeeTarget(Transform target)
	{
		if (!target)
		{
			return false;
		}
		return Distance2Pos(transform.position, target.position) <= SIGHTDISTANCE;
	}

	/// <summary>
	/// Turns to face the target on the ground; true when it now faces it.
	/// </summary>
	public bool TowardTarget(Transform target)
	{
		if (!target)
		{
			return false;
		}
		Vector3 look = target.position;
		look.y = transform.position.y;
		transform.LookAt(look);
		return true;
	}

	public void ChangeRoleState(RoleState roleState)
	{
		this.roleState = roleState;
	}

	/// <summary>
	/// It stops where it stands and takes no more part in the fight.
	/// </summary>
	public void RoleDIe()
	{
		if (man)
		{
			man.Stop();
		}
		ChangeRoleState(RoleState.Die);
	}

	/// <summary>
	/// Walks to the player until it sees it, then fights.
	/// </summary>
	void FindingPlayerAi()
	{
		if (CanSeeTarget(RoleI.towardPlayer))
		{
			ChangeRoleState(RoleState.Fighting);
			RandomDestination();
			return;
		}
		if (RoleI.playerObj)
		{
			man.isStopped = false;
			man.SetDestination(RoleI.playerObj.position);
		}
	}

	/// <summary>
	/// Stands and shoots while it sees the player; goes looking for it when it does not.
	/// </summary>
	protected virtual void PlayFightingAi()
	{
		man.Stop();
		if (!CanSeeTarget(RoleI.towardPlayer))
		{
			ChangeRoleState(RoleState.FindingPlayer);
			return;
		}
		if (TowardTarget(RoleI.towardPlayer))
		{
			ShootGun();
		}
	}

	/// <summary>
	/// Only a terrorist sent for hostages seeks them; any other hunts the player.
	/// </summary>
	protected virtual void SeekHostageAi()
	{
		ChangeRoleState(RoleState.FindingPlayer);
	}

	protected virtual void NurseHostage()
	{
		ChangeRoleState(RoleState.FindingPlayer);
	}

	/// <summary>
	/// A shot from the player: the gun in hand's attack power times defense, doubled on the head.
	/// The kill counts into the current mode's manager.
	/// </summary>
	protected virtual void Killed(bool bHitHead)
	{
		if (roleState == RoleState.Die)
		{
			return;
		}
		float damage = GameR.weaponManager.GetCurSelectWeapon().attackPower * defense;
		if (bHitHead)
		{
			damage *= 2;
		}
		blood -= damage;
		if (blood > 0)
		{
			QDT.qdt.showEnemyBlood(0.01f * blood);
			GameSoundResPlayR.gameSoundResPlayR.PlayHit();
			return;
		}
		RoleDIe();
		blood = 0;
		if (man)
		{
			Destroy(man);
			man = null;
		}
		CountKill(bHitHead);
	}
}
