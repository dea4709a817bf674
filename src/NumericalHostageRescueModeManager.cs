/*
 * Supplies Hostage Rescue mode numbers: enemy stats that depend on ydcount, coin rewards, fire
 * intervals, and per-level counts of hostages and gangsters. The two counts together set the
 * level's time limit.
 */
using UnityEngine;

//===============将游戏数值(Numerical)等等放在可以设计的Mamager里面==================
public class NumericalHostageRescueModeManager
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
		if(GameR.gameManager.ydcount<=1){
			return 1;
		}
		// The integer Random.Range excludes its maximum, so attack is 5 to 19 once ydcount exceeds
		// 1.
		return Random.Range(5,20);
	}
	
	public static float getDefense()
	{
		return 1.0f;
	}
	
	//经验值与杀死敌人数量，爆头数成正比
	public static int rewardCoins(int kill, int headkill,float ai)
	{
		if(kill+headkill==0){
			return 0;
		}
		return (int)(kill*7.0f + headkill*7*1.2f+ai+5*(kill+headkill));
	}
	
	public static float getHitRate(float ai)
	{
		if(GameR.gameManager.ydcount<=4){
			return 0.10f;
		}
		return 0.15f+0.006f*ai;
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

	public static int getNeedRescueHostageCount(int level)
	{
		// Cycles over six levels with 0 mapped to 5: level 6 needs 5 hostages, and level 7 needs
		// 1.
		int a=level%6;
		if(a==0)a=5;
		return a;
	}
	
	public static int getGangstersCount(int level)
	{
		// Cycles 1 to 10: level 10 gives 10 gangsters, and level 11 gives 1.
		int a=level%10;
		if(a==0)a=10;
		return a;
	}
	
	public static int getTimeLimit(int level)
	{
		// Thirty seconds per hostage plus twenty per gangster: level 6 gives 5 × 30 + 6 × 20 =
		// 270.
		return getNeedRescueHostageCount(level)*30 + getGangstersCount(level)*20;
	}
}
