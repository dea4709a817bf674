/*
 * Static formulas for zombie mode: enemy hit points, attack, and spawn counts per level, coin
 * rewards for hits, upgrade cost, and player defense. None of the methods keep state. Level-based
 * values grow linearly with level, and some values wrap around every 20 or 10 levels.
 */
using UnityEngine;

public class NumericalZombieModeManager {
	//怪物的血量 30*(k+0.1k) ，每波上涨
	public static float getHp(int level,ZMB zmb){
		// Level is capped at 20. For example, a Normal enemy at level 10 gets 30*11 = 330 hp. Only
		// at the cap is hp randomized, to between 0.8 and 1.2 times its value.
		if (level >= 20) {
			level=20;
		}
		float hp=0;
		switch (zmb) {
		case ZMB.Normal:
			hp=30*(level+0.1f*level);
			break;
		case ZMB.MediumBoss:
			hp=60*(level+0.1f*level);
			break;
		case ZMB.Boss:
			hp=1000*(level+0.1f*level);
			break;
		default:
			break;
		}
		if (level >= 20) {
			hp = Random.Range (0.8f * hp, 1.2f * hp);
		}
		return hp;
	}
	//击中奖励的金币 每击中一个 给1.3(僵尸模式)/2倍的子弹费用
	public static int rewardCoins(int hitedCount){
		WeaponR wp = GameR.weaponManager.GetCurSelectWeapon ();
		GUNS index=(GUNS)GameR.weaponManager.getCurSelectedGun();
		if(index==GUNS.BOMB){
			return 60;
		}
		Debug.Log ("hitedCount:"+hitedCount);
		Debug.Log("PRICE:"+(wp.clipPrice*1f/wp.bulletsPerClip));
		float rewardcoins;
		if(GameR.modeManager.curMode==GameMode.ZombieMode){
			// Reward is the price per bullet times hits times 1.3, truncated. For example, a clip
			// price of 30 with 10 bullets and 2 hits gives 3*2*1.3 = 7.8, which becomes 7.
			rewardcoins=(wp.clipPrice*1f/wp.bulletsPerClip)*hitedCount*1.3f;
		}
		else{
			rewardcoins=(wp.clipPrice*1f/wp.bulletsPerClip)*hitedCount*2f;
		}
		Debug.Log ("rewardCoins:"+rewardcoins);
		return (int)rewardcoins;
	}
	//怪物的攻击力 3*(k+0.2k)/2 每波上涨
	//boss的攻击力 6*(k+0.2k)/2
	public static float getAtk(int level,ZMB zmb){
		// From level 3 on, a Normal enemy at level 10 has 3*12/2 = 18 attack.
		if(level<=2){
			return 1;
		}
		float atk=0;
		switch (zmb) {
		case ZMB.Normal:
			atk=3*(level+0.2f*level)/2;
			break;
		case ZMB.MediumBoss:
			atk=6*(level+0.2f*level)/2;
			break;
		case ZMB.Boss:
			atk=6*(level+0.2f*level)/2;
			break;
		default:
			break;
		}
		return atk;
	}
	//应该从level=3开始刷新对应的怪物
	//每种怪物有20波要刷新
	public static int getEnemyCountUnBoss(int level){
		if (level <= 2) {
			return 1;
		}
		level %= 20;
		// Integer division groups levels in threes. Level 7 gives 2*3+3 = 9. Level 20 wraps to 0,
		// and (-1)/3 truncates to 0, so it gives 3.
		return ((level-1) / 3) * 3 + 3;
	}
	public static int getEnemyCountMediumBoss(int level){
		if (level <= 2) {
			return 1;
		}
		level %= 20;
		return ((level-1) / 3) * 3 + 3;
	}
	//boss刷新数量 每10关2个，其余1个
	public static int getEnemyCountBoss(int level){
		// Every tenth level gives 2 bosses and all other levels give 1. A negative level falls to
		// the default of 1.
		switch (level % 10) {
		case 0:
			return 2;
		case 1:
			return 1;
		case 2:
		case 3:
		case 4:
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
			return 1;
		default:
			return 1;
		}
	}
	//升级需要的花费 ：(5+6k+50)*50
	public static int needCoinsUpgrade(int plevel){
		// At plevel 1 the cost is (5+6+50)*50 = 3050.
		return (5+plevel*6+50)*50;
	}
	public static float getHitRate(){
		return 1;
	}
	//怪物的种类决定每波的刷新数量
	public static int getZombieCount(int wave,ZMB zmb,int level){
		switch (zmb) {
		case ZMB.Normal:
			// The integer Random.Range excludes its upper bound, so this returns 3 to 5.
			return Random.Range(3,6);
		case ZMB.MediumBoss:
			return Random.Range(4,6);
		case ZMB.Boss:
			return Random.Range(3,5);
		default:
			break;
		}

		return 1;
	}
	//人物的武器攻击力
	public static float getPlayerAtk(int wpIndex){
		return GameR.weaponManager.GetWeapon (wpIndex).attackPower;
	}
	//根据level 和 怪物种类数量取怪物
	public static int getZombieType(int level,int tCount){
		// Level 1 maps to index 0, and the index cycles through the types. tCount must be
		// positive.
		return (level-1) % tCount;
	}

	public static int getMediumBoss(int level,int tCount){
		return (level-1) % tCount;
	}
	
	public static int getBoss(int level,int tCount){
		return (level-1) % tCount;
	}
	//人物防御力 随人物等级上涨
	public static float getPlayerDefense(int plevel,int curlevel){
		if(plevel==0){
			return 0;
		}
		Debug.Log ("Player Defense:"+7*(plevel*0.2f+plevel)*5*(curlevel*1f / plevel));
		// Full defense is 42*plevel. If plevel is above curlevel, it is scaled by curlevel/plevel;
		// for example, plevel 5 and curlevel 2 give 210*0.4 = 84.
		if(plevel>curlevel){
			return 7*(plevel*0.2f+plevel)*5*(curlevel*1f / plevel);
		}
		
		return 7*(plevel*0.2f+plevel)*5;
	}
}
