/*
 * A terrorist enemy for the hostage-rescue mode whose per-state AI moves between fighting, seeking
 * a hostage and guarding it. In a fight it alternates between shooting on the move toward a random
 * destination and shooting in place for a random 5.5 to 10.5 seconds, and it leaves the fight once
 * the player is out of sight. When seeking, it walks to a randomly chosen hostage and stays by it
 * until the player appears. Killed applies weapon damage and, once health reaches zero, updates
 * the mode's kill and headshot counters and calls the mode manager's CheckQGangsters.
 */
using UnityEngine;

public class TerroristForResuedHostage : Terrorist {
	/// <summary>
	/// This array is shared by every instance and filled by a single tag lookup, so all terrorists
	/// pick from the same hostage list.
	/// </summary>
	public static GameObject[] hostageObjs;
	private Transform hostageTran;

	/// <summary>
	/// It is set once this terrorist has sought or guarded a hostage, and it decides whether losing
	/// the player in a fight sends it back to the hostage instead of searching for the player.
	/// </summary>
	bool bNursedHostage = false;
	protected override void PlayFightingAi()
	{
			// Shoot modes 0 and 3 stop the agent and are handled in the else branch, while any
			// other mode keeps it walking to destination.
			if (tAnimIndex.fStandRunWalkOrCrouchShoot != 0 && tAnimIndex.fStandRunWalkOrCrouchShoot != 3)
			{
				man.isStopped=false;
				man.SetDestination (destination);
				if(Distance2Pos(transform.position, man.destination) <= REACHTARGETDISTANCE)
				{
					man.Stop();
					// Clearing starTime lets the stationary branch start a fresh timer if the
					// newly drawn mode stops the agent.
					starTime = 0;
					tAnimIndex.RandowmStandRunOrWalkShoot();
					RandomDestination();

				}
			}
			else
			{
				man.Stop ();
				// A starTime of 0 marks an unstarted timer; for example, started at t=20 with
				// TIMELONG 7, a new shoot mode is drawn from t=27 on.
				if(starTime == 0)
				{
					starTime = Time.time;
					TIMELONG = Random.Range(5.5f, 10.5f);
				}
				if(Time.time - starTime >= TIMELONG)
				{
					starTime = 0;
					tAnimIndex.RandowmStandRunOrWalkShoot();
				}
					
			}
		

		if(!CanSeeTarget(RoleI.towardPlayer))
		{
			if(bNursedHostage)
			{
				ChangeRoleState (RoleState.SeekHostage);
			}
			else
			{
			ChangeRoleState (RoleState.FindingPlayer);
			}
		}
		else
		{
			if( TowardTarget(RoleI.towardPlayer))
			{
				ShootGun();
			}
		}
	}


	

	protected override void SeekHostageAi()
	{
		bNursedHostage = true;
		if(hostageObjs==null)
		{	hostageObjs = GameObject.FindGameObjectsWithTag("Hostage");

		}
		if(hostageObjs == null)
		{
			return ;
		}
		if(hostageTran == null)
		{	
			// The hostage is chosen once and kept, so the terrorist heads to the same one every
			// frame.
			hostageTran = hostageObjs[Random.Range(0, hostageObjs.Length)].transform;
		}
		
		destination = hostageTran.position;
		
		man.isStopped=false;
		
		man.SetDestination(hostageTran.position);
		// Being within 1 unit on the ground plane counts as arrival, and NurseHostage uses the
		// same 1-unit limit to send it back if it drifts away.
		if(Distance2Pos(transform.position, man.destination) <= 1)
		{
			man.Stop ();
			ChangeRoleState (RoleState.NurseHostage);
		}
		
		
		// Only a visible player within 5 units pulls it out of the hostage search.
		if(CanSeeTarget(RoleI.towardPlayer))
			if(Distance2Pos(transform.position, RoleI.playerObj.position) <= 5)
			{
				ChangeRoleState (RoleState.Fighting);

			}
	}

	protected override void NurseHostage()
	{
		bNursedHostage = true;
		if(CanSeeTarget(RoleI.towardPlayer))
		{
			ChangeRoleState (RoleState.Fighting);
			RandomDestination();
		}
		else
		{
			if(Distance2Pos(transform.position, man.destination) > 1)
			{
				ChangeRoleState (RoleState.SeekHostage);
			}
		}
	}

	protected override void Killed(bool bHitHead)
	{
		if(bHitHead)
		{
		// A headshot deals double damage; for example, attack power 30 with defense 0.5 removes 30
		// health instead of 15.
		blood -= 2 * GameR.weaponManager.GetCurSelectWeapon().attackPower * defense;
		}
		else{
			blood -= GameR.weaponManager.GetCurSelectWeapon().attackPower * defense;
		}
		if(blood > 0)
		{
			// The health bar shows 1% per point, so 40 health displays as 0.4.
			QDT.qdt.showEnemyBlood(0.01f * blood);
			GameSoundResPlayR.gameSoundResPlayR.PlayHit();
			return;
		}
		RoleDIe ();
		
		blood = 0;
		if(bHitHead)
		{
			QDT.qdt.ShowHeadShot();
			HostageRescueModeManager.headshots ++;
			GameSoundResPlayR.gameSoundResPlayR.PlayNiceSound();
		}
        HostageRescueModeManager.killedCount++;
		QDT.qdt.showEnemyBlood(0f);
		// Changing the tag marks the body as dead for tag-based lookups.
		gameObject.tag = "GangstersDeath";
		man.Stop();
		if(man)
		{
			Destroy(man);
			man = null;
		}
		
		
		GameSoundResPlayR.gameSoundResPlayR.PlayGDie();
		
		
		
		ChangeRoleState (RoleState.Die);	
		HostageRescueModeManager.hostageRescueModeManager.CheckQGangsters ();		
	}
	
	
}
