/*
 * Supplies Elite mode numbers. Enemy attack grows with the enemy's number and the level and is
 * capped at 20. Coin rewards grow with the level, capped at level 20. Hit rates are random per
 * enemy kind, and the size of each wave is also random.
 */
using UnityEngine;

//===============将游戏数值(Numerical)等等放在可以设计的Mamager里面==================
public class NumericalEliteModeManager
{
	//==============================================================
	//==============================游戏数值=========================
	//==============================================================
	
	//血量为100
	public static float geHp()
	{
		return 100.0f;
	}
	
	public static float getAtk(int number,int level)
	{
		// Example: number 11 at level 2 gives 7 × (1 + 1 + 0.4) = 16.8; number 1 at level 0 gives
		// 7.
		float result=7.0f*((number-1)/10.0f + 1.0f+0.2f*level);
		Debug.Log("EliteModeATk:"+result);
		if(result>=20){
			result=20;
		}
		return result;
	}

	//经验值与楼层成正比
	public static int rewardCoins(int level)
	{
		if(level>=20){
			level=20;
		}
		// The result is 7.7 per level: level 10 gives 77, and any level from 20 up gives 154.
		return (int)(7.0f*(level + 0.1f*level));
	}

	public static int rewardCoinsHeadShot(int level)
	{
		if(level>=20){
			level=20;
		}
		// A headshot pays 8.4 per level: level 10 gives 84.
		return (int)(7.0f*(level + 0.2f*level));
	}
	
	public static float getHitRateZombie()
	{
		return Random.Range(0.6f,0.8f);
	}

	public static float getHitRateGangster()
	{
		return Random.Range(0.2f,0.4f);
	}
	
	//==================================玩家数值==================
	public static float getPlayerAtk(int wpIndex)
	{
		return GameR.weaponManager.GetWeapon(wpIndex).attackPower;
	}
	
	public static float getPlayerDefense(int plevel)
	{
		return 0;
	}

	//修改它，修改子弹的攻击间隔
	public static float getAK47AttackTimeInterval()
	{
		return 0.1173333f;
	}

	public static float getM4AttackTimeInterval()
	{
		return 0.066f;
	}

	public static int getZORGCount(int wave)
	{
		// The exclusive upper bound of 4 + wave is capped at 7: wave 1 gives 2 to 4 enemies, and
		// wave 3 or later gives 2 to 6.
		int a=4+wave;
		if(a>=7){
			a=7;
		}
		return Random.Range(2,a);
	}
}
