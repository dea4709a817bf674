/*
 * Static wrapper for the game lifecycle, scores and payments. Each lifecycle call records a
 * GameStateLc in GameLc and logs it, but runs its callback only in the Windows editor or when
 * bTestMode is set; otherwise the callback is dropped. OpenPay and OpenPaySub store the callback
 * in GameInterface.payAction before calling Pay, so the handler can find and clear it.
 */
using UnityEngine;
using System;

public class GameManager 
{
	
	public static bool bUnityRank = true;
	
	public static bool bTestMode = false;
	
	#region override function
	public static void SetTestMode(bool bTest)
	{
		bTestMode = bTest;
	}

	public static void SetbUnityRank(bool bur)
	{
		bUnityRank = bur;
	}
	
	public static void SetGameState(GameStateLc gs)
	{
		GameLc.gameState = gs;
	}
	
	public static void SetPackage(string pn)
	{
		GameLc.packageName = pn;
	}
	public static bool CheckPackage()
	{
		return true;
	}
	
	public static void RateGame()
	{
	}
	
	public static void ShareOther()
	{
	}
	
	public static void OpenDownload(String pName)
	{
	}
	
	public static void ShowLeaderboardsRequested()
	{
		
	}
	
	public static void ShowAchievementsRequested()
	{
	}
	
	public static void submitScore(string lbItem, int score )
	{
		// Scores are only logged, and only in the editor or in test mode.
		if ( Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
		{
			Debug.Log("submitScore:" + score);
		}	
	}
	
	public static void unlockAchievement( string amItem)
	{

	}
	#endregion
	
	#region unity api wrapper
	
	/// <summary>
	/// Resets the state to MENU and takes no callback.
	/// </summary>
	public static void GameStart()
	{
		SetGameState(GameStateLc.MENU);
		
		Debug.Log("Lc++GameStart");
	}
	
	public static void LoadGame(Action action)
	{

		// The state is set before the callback runs, so the callback already sees GAMEPLAY.
		SetGameState(GameStateLc.GAMEPLAY);
		
		Debug.Log("Lc++LoadGame");
		if ( Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
		{
			if(action != null)
			{
				action();
			}
		}	

	}
	
	public static void GamePause(Action action)
	{

		SetGameState(GameStateLc.PAUSE);
		
		Debug.Log("Lc++GamePause");
		if ( Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
		{
			if(action != null)
			{
				action();
			}
		}
	}
	
	public static void GameOver(Action action)
	{
		SetGameState(GameStateLc.GAMEOVER);
		
		Debug.Log("Lc++GameOver");
		if ( Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
		{
			if(action != null)
			{
				action();
			}
		}
	}

	public static void BackMenu(Action action)
	{
		SetGameState(GameStateLc.MENU);
		
		Debug.Log("Lc++ExitMenu");
		if ( Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
		{
			if(action != null)
			{
				action();
			}
		}
	}
	
	public static void ExitGame(Action action)
	{
		SetGameState(GameStateLc.EXIT);
		
		Debug.Log("Lc++ExitGame");
		if ( Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
		{
			if(action != null)
			{
				action();
			}
		}
	}
	
	public static void MoreGame(Action action)
	{
		SetGameState(GameStateLc.MORE);
		
		Debug.Log("Lc++MoreGame");
		if ( Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
		{
			if(action != null)
			{
				action();
			}
		}
	}
	
	public static void OpenPay(string payItem, Action action = null, bool bConsume = true)
	{
		// Stored first because Pay reads and clears payAction, and it replaces any callback still
		// pending; in the editor or test mode GameInterface.gameInterface must already be set
		// through SetInterface, or this call throws a null reference.
		GameInterface.payAction = action;

		Debug.Log("OpenPay:"+ payItem);
		if ( Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
		{
			GameInterface.gameInterface.Pay(payItem);
		}
	}
	
	public static void OpenPaySub(string payItem, Action action = null)
	{
		// Same flow as OpenPay, with no consume option.
		GameInterface.payAction = action;

        Debug.Log("OpenPay:" + payItem);
        if ( Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
        {
            GameInterface.gameInterface.Pay(payItem);
        }
    }
    #endregion

    public static void OpenPrivateURL()
	{
		// Outside the editor and test mode this does nothing.
		if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
		{
			LogsLc.Log("OpenPrivateURL");
		}else{
		
		}
	}
	
	public static void OpenTermsOfUse()
	{
		if (Application.platform == RuntimePlatform.WindowsEditor || bTestMode)
		{
			LogsLc.Log("OpenTermsOfUse");
		}else{
		
		}
	}

}
