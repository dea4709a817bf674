/*
 * Supplies Knife mode numbers: random enemy attack, a fixed attack interval, a hit rate that grows
 * with ai, and a reward equal to the kill count.
 */
using UnityEngine;

//===============将游戏数值(Numerical)等等放在可以设计的Mamager里面==================
public class NumericalKnifeModeManager
{
	//==============================================================
	//==============================游戏数值=========================
	//==============================================================

	//血量为100
	public static float geHp()
	{
		return 100.0f;
	}

	public static float getAtk()
	{
		// The integer range excludes 25, giving 10 to 24.
		return Random.Range(10,25);
	}
	
	public static float getDefense()
	{
		return 1.0f;
	}
	
	//奖励等于杀死敌人数量与爆头数之和
	public static int rewardCoins(int kill, int headkill,int ai)
	{
		if(kill+headkill==0){
			return 0;
		}
		// Each kill or headkill pays one coin: 3 kills and 2 headkills give 5.
		return kill+headkill;
	}
	
	public static float getHitRate(int ai)
	{
		// ai 50 gives 0.4 + 0.1 = 0.5.
		return 0.4f+0.002f*ai;
	}

	//==================================玩家数值==================
	public static float getPlayerDefense(int plevel)
	{
		return 0;
	}

	public static float getAttackTimeInterval()
	{
		return 0.3f;
	}
	
	public static float getPlayerAtk(int wpIndex)
	{
		return GameR.weaponManager.GetWeapon(wpIndex).attackPower;
	}
}
