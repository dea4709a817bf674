using System;

using UnityEngine;

/// <summary>
/// The player's data. Coins, defense, equipped guns, totals and flags are kept through
/// PlayerPrefs; blood and this round's hits and shots are not.
/// </summary>
public class PlayerR
{
	public const String PlayerRCoins = "PL.coins";
	public const String PlayerRDefense = "PL.defense";
	public const String PlayerRCurSelectedMainGun = "PL.curSelectedMainGun";
	public const String PlayerRCurSelectedSubGun = "PL.curSelectedSubGun";
	public const String PlayerRKillCount = "PL.killCount";
	public const String PlayerRRateCount = "PL.rateCount";
	public const String PlayerRGift1 = "PL.bGift1";
	/// <summary>
	/// Per-mode totals: prefix + "C", "S", "K" or "E" + what + map, e.g. "PL.CWin2".
	/// </summary>
	public const String PlayerRTJ = "PL.";

	public int coins;
	public float blood = 100;
	public int defense;
	public int curSelectedMainGun;
	public int curSelectedSubGun;
	/// <summary>
	/// The gun in hand.
	/// </summary>
	public int curSelectedGun;
	/// <summary>
	/// Competitive wins on the map last given to getCTJ.
	/// </summary>
	public int CWin;
	public int shoothited;
	public int shootCount;
	public int rateCount;
	public bool bGift1;

	public PlayerR()
	{
		coins = PreviewLabs.PlayerPrefs.GetInt(PlayerRCoins, 1000);
		defense = PreviewLabs.PlayerPrefs.GetInt(PlayerRDefense, 0);
		curSelectedMainGun = PreviewLabs.PlayerPrefs.GetInt(PlayerRCurSelectedMainGun, (int)GUNS.GUN0);
		curSelectedSubGun = PreviewLabs.PlayerPrefs.GetInt(PlayerRCurSelectedSubGun, (int)GUNS.SHOTGUN);
		curSelectedGun = curSelectedMainGun;
		rateCount = PreviewLabs.PlayerPrefs.GetInt(PlayerRRateCount, 0);
		bGift1 = PreviewLabs.PlayerPrefs.GetBool(PlayerRGift1, false);
	}

	public void setCoins(int c)
	{
		coins = c;
		SaveInt(PlayerRCoins, c);
	}

	public void setDefense(int d)
	{
		defense = d;
		SaveInt(PlayerRDefense, d);
	}

	public void setCurSelectedMainGun(int gun)
	{
		curSelectedMainGun = gun;
		SaveInt(PlayerRCurSelectedMainGun, gun);
	}

	public void setCurSelectedSubGun(int gun)
	{
		curSelectedSubGun = gun;
		SaveInt(PlayerRCurSelectedSubGun, gun);
	}

	public void setCurSelectedGun(int gun)
	{
		curSelectedGun = gun;
	}

	public void getCTJ(int map)
	{
		CWin = PreviewLabs.PlayerPrefs.GetInt(PlayerRTJ + "CWin" + map, 0);
	}

	public void setCTJ(bool win, int kills, int headshots)
	{
		AddTJ("C", win, kills, headshots);
	}

	public void setSTJ(bool win, int kills, int headshots)
	{
		AddTJ("S", win, kills, headshots);
	}

	public void setKTJ(bool win, int kills, int headshots)
	{
		AddTJ("K", win, kills, headshots);
	}

	public void setETJ(bool win, int kills, int headshots)
	{
		AddTJ("E", win, kills, headshots);
	}

	/// <summary>
	/// Adds this round to the mode's totals on the current map: a win, kills and headshots.
	/// </summary>
	private void AddTJ(String mode, bool win, int kills, int headshots)
	{
		String map = "" + GameR.mapManager.curMapIndex;
		AddInt(PlayerRTJ + mode + "Win" + map, win ? 1 : 0);
		AddInt(PlayerRTJ + mode + "Kill" + map, kills);
		AddInt(PlayerRTJ + mode + "Head" + map, headshots);
		PreviewLabs.PlayerPrefs.Flush();
	}

	public void AddKillCount(int kills)
	{
		AddInt(PlayerRKillCount, kills);
		PreviewLabs.PlayerPrefs.Flush();
	}

	public void AddRateCount()
	{
		rateCount++;
		SaveInt(PlayerRRateCount, rateCount);
	}

	public void setGift1(bool b)
	{
		bGift1 = b;
		PreviewLabs.PlayerPrefs.SetBool(PlayerRGift1, b);
		PreviewLabs.PlayerPrefs.Flush();
	}

	private static void AddInt(String key, int n)
	{
		PreviewLabs.PlayerPrefs.SetInt(key, PreviewLabs.PlayerPrefs.GetInt(key, 0) + n);
	}

	private static void SaveInt(String key, int value)
	{
		PreviewLabs.PlayerPrefs.SetInt(key, value);
		PreviewLabs.PlayerPrefs.Flush();
	}
}
