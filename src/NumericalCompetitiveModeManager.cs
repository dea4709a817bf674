/*
 * Supplies Competitive mode numbers for enemies and players. NumericalFactory also uses these
 * values for Hostage Rescue and Break Bomb enemies. Attack, hit rate and fire intervals are partly
 * random or depend on ydcount.
 */
using UnityEngine;

public class NumericalCompetitiveModeManager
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
		// Enemies deal 1 damage while ydcount is at most 1; after that the integer range gives 2
		// to 9.
		if(GameR.gameManager.ydcount<=1){
			return 1;
		}
		return Random.Range(2,10);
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
		// The hit rate stays at 0.10 until ydcount exceeds 4, then grows with ai: ai 10 gives
		// 0.21.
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
		// Both weapon types get a new random interval between 0.15 and 0.20 seconds on each call.
		return Random.Range(0.15f,0.20f);
	}

	public static float getM4AttackTimeInterval()
	{
		return Random.Range(0.15f,0.20f);
	}
}
