/*
 * Keeps the player's game-mode state and saves it through PreviewLabs.PlayerPrefs, with keys built
 * from a fixed prefix plus a mode name or map name. The constructor runs initMode, which loads the
 * unlock flags and the zombie level before any getter is used. Star counts and per-map levels are
 * read straight from the prefs on each call, keyed by GameR.mapManager map names, so those maps
 * must exist when these methods run. CreateModeRoles sends the current mode to the matching
 * spawner.
 */
using UnityEngine;
using PreviewLabs;

public class ModeManagerR
{
	/// <summary>
	/// Prefix that setModeActive and initMode join to a GameMode name, for example "mode.active" +
	/// "KnifeMode".
	/// </summary>
	public const string ModeActive = "mode.active";
	public const string ZombieModeLevel = "ZombieModeLevel";
	public const string ZombieModeStars = "ZombieModeStars";
	public const string BombBreakModeLevel = "BombBreakModeLevel";
	public const string HostageRescueModeLevel = "HostageRescueModeLevel";
	public const string BombBreakModeStars = "BombBreakModeStars";
	public const string HostageRescueModeStars = "HostageRescueModeStars";
	public int bombBreakModeLevel = 1;
	
	public GameMode curMode = GameMode.BreakBomb;
	
	private bool sniperModeActive;
	
	private bool knifeModeActive;
	
	/// <summary>
	/// Holds the zombie level minus 8943, never the level itself; read and write it only through
	/// zombieModeLevel.
	/// </summary>
	private int zombieModeLeveltmp = 1;
	
	/// <summary>
	/// The setter subtracts 8943 and the getter adds it back, so values round-trip: setting 12
	/// stores -8931 and reading gives 12.
	/// </summary>
	public int zombieModeLevel
	{
		get
		{
			return zombieModeLeveltmp + 8943;
		}
		set
		{
			zombieModeLeveltmp = value - 8943;
		}
	}
	
	/// <summary>
	/// Loading here means the unlock flags and zombie level match saved prefs from construction on.
	/// </summary>
	public ModeManagerR()
	{
		initMode();
	}
	
	public void setCurMode(GameMode gm)
	{
		curMode = gm;
	}
	
	public GameMode getCurMode()
	{
		return curMode;
	}
	
	/// <summary>
	/// Only SniperMode (18000) and KnifeMode (20000) cost anything; every other mode gives 0.
	/// </summary>
	public int getModePrice(GameMode gm)
	{
		switch (gm)
		{
		case GameMode.SniperMode:
			return 18000;
		case GameMode.KnifeMode:
			return 20000;
		default:
			return 0;
		}
	}
	
	public bool getModeActive(GameMode gm)
	{
		switch (gm)
		{
		case GameMode.SniperMode:
			return sniperModeActive;
		case GameMode.KnifeMode:
			return knifeModeActive;
		default:
			return false;
		}
	}
	
	/// <summary>
	/// The saved pref is written for any mode, but only the SniperMode and KnifeMode flags change
	/// in memory, and initMode reloads only those two.
	/// </summary>
	public void setModeActive(GameMode gm)
	{
		switch (gm)
		{
		case GameMode.SniperMode:
			sniperModeActive = true;
			break;
		case GameMode.KnifeMode:
			knifeModeActive = true;
			break;
		}
		PreviewLabs.PlayerPrefs.SetBool(ModeManagerR.ModeActive + gm.ToString(), true);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	/// <summary>
	/// Saves the level, then unlocks maps by threshold: 10, 20, 30 and 40 open map indices 1 to 4.
	/// For level 25, maps 1 and 2 are opened. Maps that are already active are left alone.
	/// </summary>
	public void SetZombieModeLevel(int level)
	{
		this.zombieModeLevel = level;
		PreviewLabs.PlayerPrefs.SetInt(ZombieModeLevel, level);
		PreviewLabs.PlayerPrefs.Flush();
		if (this.zombieModeLevel >= 10)
		{
			MapR map = GameR.mapManager.GetMapByIndex(1);
			if (!map.active)
			{
				map.setActive(true);
			}
		}
		if (this.zombieModeLevel >= 20)
		{
			MapR map = GameR.mapManager.GetMapByIndex(2);
			if (!map.active)
			{
				map.setActive(true);
			}
		}
		if (this.zombieModeLevel >= 30)
		{
			MapR map = GameR.mapManager.GetMapByIndex(3);
			if (!map.active)
			{
				map.setActive(true);
			}
		}
		if (this.zombieModeLevel >= 40)
		{
			MapR map = GameR.mapManager.GetMapByIndex(4);
			if (!map.active)
			{
				map.setActive(true);
			}
		}
	}
	
	/// <summary>
	/// The key is the mode prefix, then the map name, then the level number. Modes other than
	/// BreakBomb and HostageRescue store nothing.
	/// </summary>
	public void setStars(GameMode gameMode, int mapIndex, int level, int stars)
	{
		switch (gameMode)
		{
		case GameMode.BreakBomb:
			PreviewLabs.PlayerPrefs.SetInt(BombBreakModeStars + GameR.mapManager.GetMapByIndex(mapIndex).name + level, stars);
			PreviewLabs.PlayerPrefs.Flush();
			break;
		case GameMode.HostageRescue:
			PreviewLabs.PlayerPrefs.SetInt(HostageRescueModeStars + GameR.mapManager.GetMapByIndex(mapIndex).name + level, stars);
			PreviewLabs.PlayerPrefs.Flush();
			break;
		}
	}
	
	/// <summary>
	/// Gives 0 both for unsaved entries and for modes other than BreakBomb and HostageRescue.
	/// </summary>
	public int getStars(GameMode gameMode, int mapIndex, int level)
	{
		int result = 0;
		switch (gameMode)
		{
		case GameMode.BreakBomb:
			result = PreviewLabs.PlayerPrefs.GetInt(BombBreakModeStars + GameR.mapManager.GetMapByIndex(mapIndex).name + level, 0);
			break;
		case GameMode.HostageRescue:
			result = PreviewLabs.PlayerPrefs.GetInt(HostageRescueModeStars + GameR.mapManager.GetMapByIndex(mapIndex).name + level, 0);
			break;
		}
		return result;
	}
	
	public void initMode()
	{
		knifeModeActive = PreviewLabs.PlayerPrefs.GetBool(ModeManagerR.ModeActive + GameMode.KnifeMode.ToString(), false);
		sniperModeActive = PreviewLabs.PlayerPrefs.GetBool(ModeManagerR.ModeActive + GameMode.SniperMode.ToString(), false);
		// A missing saved level defaults to 1, and it passes through the offset setter.
		zombieModeLevel = PreviewLabs.PlayerPrefs.GetInt(ZombieModeLevel, 1);
	}
	
	/// <summary>
	/// Per-map level, defaulting to 1 when nothing has been saved for that map name.
	/// </summary>
	public int getBombBreakModeLevel(int mapindex)
	{
		return PreviewLabs.PlayerPrefs.GetInt(BombBreakModeLevel + GameR.mapManager.GetMapByIndex(mapindex).name, 1);
	}
	
	public void setBombBreakModeLevel(int mapindex, int level)
	{
		PreviewLabs.PlayerPrefs.SetInt(BombBreakModeLevel + GameR.mapManager.GetMapByIndex(mapindex).name, level);
	}
	
	public int getHostageRescueModeLevel(int mapindex)
	{
		return PreviewLabs.PlayerPrefs.GetInt(HostageRescueModeLevel + GameR.mapManager.GetMapByIndex(mapindex).name, 1);
	}
	
	public void setHostageRescueModeLevel(int mapindex, int level)
	{
		PreviewLabs.PlayerPrefs.SetInt(HostageRescueModeLevel + GameR.mapManager.GetMapByIndex(mapindex).name, level);
	}
	
	/// <summary>
	/// Sends curMode to its spawner; modes not listed here create nothing.
	/// </summary>
	public void CreateModeRoles()
	{
		switch (this.curMode)
		{
		case GameMode.CompetitiveMode:
			GangsterQModeManager.gangsterQModeManager.CreateQGangsters();
			break;
		case GameMode.SniperMode:
		case GameMode.KnifeMode:
			// Sniper and knife modes equip the weapon manager's selected sub gun before spawning.
			PlayerRManager.player.setCurSelectedGun(GameR.weaponManager.getCurSelectedSubGun());
			GangsterQModeManager.gangsterQModeManager.CreateQGangsters();
			break;
		case GameMode.ZombieMode:
			ZombieQModeManager.zombieQModeManager.CreateQZombies();
			break;
		case GameMode.EliteMode:
			EliteQModeManager.eliteQModeManager.CreateQGAndZ();
			break;
		case GameMode.HostageRescue:
			HostageRescueModeManager.hostageRescueModeManager.CreateQGangsters();
			break;
		case GameMode.BreakBomb:
			BreakBombModeManager.breakBombModeManager.CreateQGangsters();
			break;
		}
	}
}
