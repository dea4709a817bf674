/*
 * Supplies Sniper mode numbers: heavy random enemy attack, a one-second attack interval, a hit
 * rate that grows with ai, and kill-based rewards.
 */
using UnityEngine;

//===============将游戏数值(Numerical)等等放在可以设计的Mamager里面==================
public class NumericalSniperModeManager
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
		// The integer range excludes 55, giving 45 to 54.
		return Random.Range(45,55);
	}
	
	public static float getDefense()
	{
		return 1.0f;
	}
	
	//经验值与杀死敌人数量，爆头数成正比
	public static int rewardCoins(int kill, int headkill,int ai)
	{
		if(kill+headkill==0){
			return 0;
		}
		// With integer division, ai × (kill + headkill) / (kill + headkill) reduces to ai.
		// Example: kill 1, headkill 1, ai 4 gives 7 + 8.4 + 4 + 10 = 29.4, truncated to 29.
		return (int)(kill*7.0f + headkill*7*1.2f+ai*(kill+headkill)/(kill+headkill)+5*(kill+headkill));
	}
	
	public static float getHitRate(int ai)
	{
		// ai 25 gives 0.2 + 0.1 = 0.3.
		return 0.2f+0.004f*ai;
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
	
	public static float getAttackTimeInterval()
	{
		return 1.0f;
	}
}
