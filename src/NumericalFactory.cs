/*
 * Applies mode-specific numbers to an enemy role, reading the current mode from GameR.modeManager.
 * Gun modes draw on NumericalCompetitiveModeManager, Knife mode on NumericalKnifeModeManager, and
 * Elite mode has its own entry point. The role's AI value is set before the hit rate, because the
 * hit rate is computed from it.
 */
using UnityEngine;

public class NumericalFactory
{
	public static void EquipZombieNumerical(RoleI role,bool bZombie)
	{
		// Hostage Rescue, Break Bomb and Competitive all share the competitive numbers. Modes not
		// listed leave the role untouched.
		switch (GameR.modeManager.curMode)
		{
		case GameMode.HostageRescue:
		case GameMode.BreakBomb:
		case GameMode.CompetitiveMode:
			// The cast requires the role to be a Terrorist; any other RoleI throws
			// InvalidCastException.
			Terrorist g=(Terrorist)role;
			g.SetAttackforce(NumericalCompetitiveModeManager.getAtk());
			g.SetDefense(NumericalCompetitiveModeManager.getDefense());
			g.SetBlood(NumericalCompetitiveModeManager.geHp());
			if(g.gtType == GangsterType.AK47)
			{
				g.SetAttackTimeInterval(NumericalCompetitiveModeManager.getAK47AttackTimeInterval());
			}else{
				g.SetAttackTimeInterval(NumericalCompetitiveModeManager.getM4AttackTimeInterval());
			}
			// Only the AI source differs between the three shared modes. Competitive and any other
			// mode reaching here use GangsterQModeManager.ai.
			switch (GameR.modeManager.curMode)
			{
			case GameMode.HostageRescue:
				g.SetRoleAi(HostageRescueModeManager.ai);
				break;
			case GameMode.BreakBomb:
				g.SetRoleAi(BreakBombModeManager.ai);
				break;
			default:
				g.SetRoleAi(GangsterQModeManager.ai);
				break;
			}
			// Must follow SetRoleAi, since getHitRate reads g.roleAi.
			g.SetHitPlayRandom(NumericalCompetitiveModeManager.getHitRate(g.roleAi));
			Debug.Log("gangster.hitPlayRandom:"+g.hitPlayRandom);
			Debug.Log("rewardCoins:"+NumericalCompetitiveModeManager.rewardCoins(0,0,g.roleAi));
			break;
		case GameMode.KnifeMode:
			Terrorist h=(Terrorist)role;
			h.SetAttackforce(NumericalKnifeModeManager.getAtk());
			h.SetDefense(NumericalKnifeModeManager.getDefense());
			h.SetBlood(NumericalKnifeModeManager.geHp());
			h.SetAttackTimeInterval(NumericalKnifeModeManager.getAttackTimeInterval());
			h.SetRoleAi(GangsterQModeManager.ai);
			// roleAi is truncated to an int for the knife hit-rate formula.
			h.SetHitPlayRandom(NumericalKnifeModeManager.getHitRate((int)h.roleAi));
			break;
		default:
			break;
		}
	}
	
	public static void EquipZombieEliteModeNumerical(RoleI role,bool bZombie,int wave,int number)
	{
		// Only non-zombie roles are configured; for zombies the call does nothing.
		if(!bZombie)
		{
			Terrorist h=(Terrorist)role;
			// The wave is passed as getAtk's level argument.
			h.SetAttackforce(NumericalEliteModeManager.getAtk(number,wave));
			h.SetDefense(1.0f);
			h.SetBlood(NumericalEliteModeManager.geHp());
			if(h.gtType == GangsterType.AK47)
			{
				h.SetAttackTimeInterval(NumericalEliteModeManager.getAK47AttackTimeInterval());
			}else{
				h.SetAttackTimeInterval(NumericalEliteModeManager.getM4AttackTimeInterval());
			}
			h.SetHitPlayRandom(NumericalEliteModeManager.getHitRateGangster());
		}
	}
}
