using System;

using UnityEngine;

/// <summary>
/// Starts and ends the rounds of a match, and counts the finished ones.
/// </summary>
public class GameManagerR
{
	public const String GameManagerRYDCount = "G.ydcount";

	/// <summary>
	/// Finished rounds, kept; the balance classes ease the first ones.
	/// </summary>
	public int ydcount;
	public bool bStartedGame;
	public bool bWin;
	public static int rewardCoins;

	public GameManagerR()
	{
		ydcount = PreviewLabs.PlayerPrefs.GetInt(GameManagerRYDCount, 0);
	}

	public void AddYDCount()
	{
		ydcount++;
		PreviewLabs.PlayerPrefs.SetInt(GameManagerRYDCount, ydcount);
		PreviewLabs.PlayerPrefs.Flush();
	}

	/// <summary>
	/// Called by GamePlayR.Start in a map scene: resets the round, spawns the mode's enemies and
	/// shows the HUD.
	/// </summary>
	public void StartGame()
	{
		PlayerR player = PlayerRManager.player;
		player.shoothited = 0;
		player.shootCount = 0;
		player.blood = 100;
		bWin = false;
		rewardCoins = 0;
		bStartedGame = true;
		GameR.SetGameState(GameState.FightState);
		GameManager.LoadGame(null);
		GameR.modeManager.CreateModeRoles();
		PlayUI.playUIScript.ShowPlay();
	}

	/// <summary>
	/// Ends the round for every mode; reason 1 means the time ran out.
	/// </summary>
	public void GameOver(bool win, int reward, int reason)
	{
		bWin = win;
		rewardCoins = reward;
		OverUI.overUIScript.ShowGameOver(reason);
	}
}
