/*
 * Supplies Break Bomb mode numbers as static functions: enemy health, attack, defense, hit rate,
 * fire intervals, coin rewards and per-level bomb, gangster and time-limit counts. Attack and hit
 * rate both depend on GameR.gameManager.ydcount.
 */
using UnityEngine;

//===============将游戏数值(Numerical)等等放在可以设计的Mamager里面==================
public class NumericalBreakBombModeManager : MonoBehaviour
{
	/// <summary>
	/// Gangster counts indexed by level slot; getGangstersCount reads entries 0 to 8 for positive
	/// levels.
	/// </summary>
	public static int[] gCount = new int[]{2,2,3,4,4,5,5,6,6,7,8,9,10,11};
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
		// While ydcount is at most 2, enemies deal 1 damage; otherwise the integer Random.Range
		// excludes its maximum, giving 5 to 19.
		if(GameR.gameManager.ydcount<=2){
			return 1;
		}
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
		// Example: kill 2, headkill 1, ai 3 gives 14 + 8.4 + 3 + 15 = 40.4, truncated to 40.
		return (int)(kill*7.0f + headkill*7*1.2f+ai+5*(kill+headkill));
	}
	
	public static float getHitRate(float ai)
	{
		if(GameR.gameManager.ydcount<=1){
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
	
	public static int getNeedBreakBombCount(int level)
	{
		// Cycles over six levels, with 0 mapped to 5: levels 1–5 give 1–5, level 6 gives 5, level
		// 7 gives 1.
		int a=level%6;
		if(a==0)a=5;
		return a;
	}
	
	public static int getGangstersCount(int level)
	{
		// Level 9 maps to slot 9, so gCount[8] = 6; level 10 wraps to slot 1, giving gCount[0] =
		// 2.
		int a=level%9;
		if(a==0)a=9;
		if(a>9){
			a=9;
		}
		return gCount[a-1];
	}
	
	public static int getTimeLimit(int level)
	{
		// Twenty seconds per gangster: level 9 gives 6 × 20 = 120.
		return getGangstersCount(level)*20;
	}
}
