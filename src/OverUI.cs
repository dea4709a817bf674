/*
 * Runs the end-of-match panel. ShowGameOver restores the selected guns, sets the result text,
 * unlocks the next level and wears down armor and gloves. It then calls ShowQOver, which fills in
 * the stats, pays coins, shows accuracy stars and moves the mode's curSelectLevel forward. Clicks
 * reach ResponseQOverBtn through the static BtnClick.btnname; Restart and NextLevel reload the
 * active scene, possibly after the try-gun offer. Going to the menu starts an async load that is
 * held back until OnGUI, polling in the PROGRESS state, calls CompleteSlider. Static fields such
 * as overUIScript, playCount and curSelectLevel carry state across these calls and scene reloads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public class OverUI : MonoBehaviour
{
	/// <summary>
	/// Name of the scene that loadScene loads asynchronously when leaving to the menu.
	/// </summary>
	public static string LScene = "UI2";
	public GameObject qOver;
	public UILabel kills;
	public UILabel headShots;
	public UILabel time;
	public UILabel reward;
	public GameObject levelObj;
	public UILabel level;
	public GameObject nextLevelBtn;
	bool btnEnable = false;
	public UILabel result;
	public UILabel mode;
	public GameObject btns;
	private int chCount = 3;
	/// <summary>
	/// Set in Start so other scripts can reach this panel; it points at whichever instance ran
	/// Start most recently.
	/// </summary>
	public static OverUI overUIScript;
	/// <summary>
	/// Holds the pending choice, Restart or NextLevel, which ShowTryGunDelay runs unless it shows
	/// the try-gun offer instead.
	/// </summary>
	public Action action;
	private GameObject go1;
	private GameObject go2;
	private GameObject go3;
	public GameObject[] starsParent;
	/// <summary>
	/// Needs at least three elements, because ClearAllStars and star1 to star3 index 0 to 2
	/// directly.
	/// </summary>
	public GameObject[] stars;
	public GameObject starBg;
	/// <summary>
	/// Static, so it keeps counting finished matches across scene reloads; ShowGameOver increments
	/// it, and ShowRateDelay and ShowTryGunDelay read it.
	/// </summary>
	public static int playCount = 0;
	// Use this for initialization
	void Start()
	{
		// The panel starts hidden; ShowOverPanel reveals it when a match ends.
		qOver.SetActive(false);
		overUIScript = this;
	}

	private void ClearAllStars()
	{
		stars[0].SetActive(false);
		stars[1].SetActive(false);
		stars[2].SetActive(false);
	}

	/// <summary>
	/// star1 to star3 are called by name through Invoke in ShowQOver, which spaces the stars one
	/// second apart.
	/// </summary>
	public void star1()
	{
		stars[0].SetActive(true);
	}
	public void star2()
	{
		stars[1].SetActive(true);
	}
	public void star3()
	{
		stars[2].SetActive(true);
	}
	public UISlider slider;
	/// <summary>
	/// Starts the load with activation turned off, so the scene waits at 0.9 progress until
	/// CompleteSlider allows it. The code before the yield runs inside StartCoroutine, so
	/// GameR.async is already set when the caller continues.
	/// </summary>
	IEnumerator loadScene()
	{
		GameR.async = Application.LoadLevelAsync(LScene);
		GameR.async.allowSceneActivation = false;
		yield return GameR.async;
	}
	// Update is called once per frame
	void Update()
	{
		
	}

	/// <summary>
	/// On a win, ShowQOver has already advanced curSelectLevel for ZombieMode, BreakBomb and
	/// HostageRescue. Stepping it back makes the reloaded scene replay the level just finished.
	/// </summary>
	void Restart()
	{
		PlayerRManager.player.blood = 100;
		qOver.SetActive(false);
		if (GameR.gameManager.bWin)
		{
			GameMode mode = GameR.modeManager.curMode;
			if (mode == GameMode.BreakBomb)
			{
				BreakBombModeManager.curSelectLevel--;

			}
			else if (mode == GameMode.HostageRescue)
			{
				HostageRescueModeManager.curSelectLevel--;

			}
			else if (mode == GameMode.ZombieMode)
			{
				ZombieQModeManager.curSelectLevel--;
			}
		}
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
	}

	/// <summary>
	/// This reload is the same as Restart's but does not step curSelectLevel back. After a win,
	/// ShowQOver has already advanced curSelectLevel, so the reloaded scene starts the following
	/// level.
	/// </summary>
	void NextLevel()
	{
		PlayerRManager.player.blood = 100;
		qOver.SetActive(false);
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
	}
	
	public void ResponseQOverBtn()
	{
		// Clicks are ignored while the menu scene is loading.
		if (GameR.gameState == GameState.PROGRESS)
		{
			return;
		}

		// BtnClick.btnname holds the name of the clicked button, and each case matches one button
		// object name.
		switch (BtnClick.btnname)
		{
			case "RestartBtn":
				// Restart and NextLevelBtn go through ShowTryGunDelay, which may show the try-gun
				// offer first.
				action = Restart;
				ShowTryGunDelay();
				break;
			case "MenuBtn":
				ClearAllStars();
				GameR.gameManager.AddYDCount();
				// BackMenuDelay is passed as a callback, and it starts the menu load and the
				// progress bar.
				GameManager.BackMenu(BackMenuDelay);
				break;
			case "WatchVideoNext":
				// Goes straight to NextLevel and skips the try-gun offer.
				NextLevel();
				break;
			case "NextLevelBtn":
				action = NextLevel;
				ShowTryGunDelay();
				break;
			case "RateBtn":
				
				GameManager.RateGame();
				break;
			case "ShareBtn":
				
				GameManager.ShareOther();
				break;
			case "RankBtn":
		
				// In each mode the leaderboard is chosen by map index 1 to 4; any other index
				// submits nothing but still opens the leaderboards. Competitive submits CWin after
				// calling getCTJ for the map. The other two modes submit the unlocked level for
				// the map, read with the zero-based index curMapIndex - 1.
				GameMode mode = GameR.modeManager.curMode;
				if (mode == GameMode.CompetitiveMode)
				{
					PlayerRManager.player.getCTJ(GameR.mapManager.curMapIndex);
					switch(GameR.mapManager.curMapIndex)
					{
						 case 1:
							 GameManager.submitScore("LEADERBOARD_ID_COMPETITIVE_1", PlayerRManager.player.CWin);
							break;
						 case 2:
							 GameManager.submitScore("LEADERBOARD_ID_COMPETITIVE_2", PlayerRManager.player.CWin);
							break;
						 case 3:
							 GameManager.submitScore("LEADERBOARD_ID_COMPETITIVE_3", PlayerRManager.player.CWin);
							break;
						 case 4:
							 GameManager.submitScore("LEADERBOARD_ID_COMPETITIVE_4", PlayerRManager.player.CWin);
							break;
					}
					GameManager.ShowLeaderboardsRequested();
				}
				else if (mode == GameMode.BreakBomb)
				{
					switch (GameR.mapManager.curMapIndex)
					{
						case 1:
							GameManager.submitScore("LEADERBOARD_ID_BREAKBOMB_1", GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1));
							break;
						case 2:
							GameManager.submitScore("LEADERBOARD_ID_BREAKBOMB_2", GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1));
							break;
						case 3:
							GameManager.submitScore("LEADERBOARD_ID_BREAKBOMB_3", GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1));
							break;
						case 4:
							GameManager.submitScore("LEADERBOARD_ID_BREAKBOMB_4", GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1));
							break;
					}
					GameManager.ShowLeaderboardsRequested();
				}
				else if (mode == GameMode.HostageRescue)
				{
					switch (GameR.mapManager.curMapIndex)
					{
						case 1:
							GameManager.submitScore("LEADERBOARD_ID_HOSTAGE_1", GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex - 1));
							break;
						case 2:
							GameManager.submitScore("LEADERBOARD_ID_HOSTAGE_2", GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex - 1));
							break;
						case 3:
							GameManager.submitScore("LEADERBOARD_ID_HOSTAGE_3", GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex - 1));
							break;
						case 4:
							GameManager.submitScore("LEADERBOARD_ID_HOSTAGE_4", GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex - 1));
							break;
					}
					GameManager.ShowLeaderboardsRequested();
				}
				break;
			case "Game1":
				GameManager.OpenDownload("com.ixdanex.shootsniper");
				break;
			case "GetFreeCoin":
				
				break;
		}
	}

	/// <summary>
	/// The order matters here. The coroutine sets GameR.async before ShowProgressUI switches to
	/// PROGRESS, and OnGUI begins reading GameR.async from that point on.
	/// </summary>
	void BackMenuDelay()
	{
		StartCoroutine(loadScene());
		ShowProgressUI();
	}

	void ShowOverPanel()
	{
		CaldalinSDK.Instance.UnityAd(null);
		qOver.SetActive(true);
		btns.SetActive(true);
	}

	void ShowOverBtns()
	{
		
	}
	
    void ShowOverBtnsAd()
	{
		// Checks whether to offer the rating prompt, then reveals the buttons.
		ShowRateDelay();
		btns.SetActive(true);
 	}

	/// <summary>
	/// Must run after ShowGameOver's unlock step, because on a win in ZombieMode, HostageRescue and
	/// BreakBomb it stores stars against the level just finished and then increments
	/// curSelectLevel.
	/// </summary>
	void ShowQOver()
	{
		QDT.qdt.ShowResult(false, false);
		btnEnable = false;
		ClearAllStars();
		slider.gameObject.SetActive(false);
		// The star background shows only on a win; ClearAllStars above hides any stars left over
		// from the previous match.
		if (GameR.gameManager.bWin)
		{
			GamePlayR.gameSoundResPlay.PlayWin();
			starBg.SetActive(true);
		} 
		else
		{
			GamePlayR.gameSoundResPlay.PlayLost();
			starBg.SetActive(false);
		}

		// Competitive, Sniper and Knife share the GangsterQModeManager counters and show stars
		// without storing them. Zombie, Hostage and Bomb store stars and advance the level. Elite
		// only shows stats. A mode not listed goes straight to hiding the play UI.
		switch (GameR.modeManager.curMode)
		{
			case GameMode.CompetitiveMode:
			case GameMode.SniperMode:
			case GameMode.KnifeMode:

				PlayerRManager.player.AddKillCount(GangsterQModeManager.killedCount);
				kills.text = string.Empty + GangsterQModeManager.killedCount;
				headShots.text = string.Empty + GangsterQModeManager.headshots;
				// Shows the seconds since the mode's playTime, truncated, so 95.7 shows as 95.
				time.text = string.Empty + (int)(Time.time - GangsterQModeManager.playTime);
				// The reward is shown and added to the player's coins whether the match was won or
				// lost.
				int getCoins = GameManagerR.rewardCoins;
				GameMode curMode = GameR.modeManager.curMode;
				if (curMode == GameMode.CompetitiveMode)
				{
					reward.text = string.Empty + getCoins;
					PlayerRManager.player.setCTJ(GameR.gameManager.bWin, GangsterQModeManager.killedCount, GangsterQModeManager.headshots);
				}
				else if (curMode == GameMode.SniperMode)
				{
					reward.text = string.Empty + getCoins;
					PlayerRManager.player.setSTJ(GameR.gameManager.bWin, GangsterQModeManager.killedCount, GangsterQModeManager.headshots);
				}
				else if (curMode == GameMode.KnifeMode)
				{
					reward.text = string.Empty + getCoins;
					PlayerRManager.player.setKTJ(GameR.gameManager.bWin, GangsterQModeManager.killedCount, GangsterQModeManager.headshots);
				}
				levelObj.SetActive(false);
				PlayerRManager.player.setCoins(PlayerRManager.player.coins + getCoins);
				if (GameR.gameManager.bWin)
				{
					PlayerR player = PlayerRManager.player;
					// Accuracy decides the stars. For example, 8 hits from 10 shots gives 0.8, so
					// three stars appear at 1, 2 and 3 seconds and ShowCBtn runs at 4. 6 from 10
					// gives two stars, and exactly 0.5 or less gives one.
					float score = (float)player.shoothited / player.shootCount;
					if (score > 0.7)
					{
						Invoke("star1", 1.0f);
						Invoke("star2", 2.0f);
						Invoke("star3", 3.0f);
						Invoke("ShowCBtn", 4.0f);
					}
					else if (score <= 0.7 && score > 0.5)
					{
						Invoke("star1", 1.0f);
						Invoke("star2", 2.0f);
						Invoke("ShowCBtn", 3.0f);
					}
					else
					{
						Invoke("star1", 1.0f);
						Invoke("ShowCBtn", 2.0f);
					}
				}
				else
				{
					// A loss shows no stars and only schedules ShowCBtn.
					Invoke("ShowCBtn", 1.0f);
				}
				break;

			case GameMode.ZombieMode:
                

                kills.text = string.Empty + ZombieQModeManager.killedCount;
				headShots.text = string.Empty + ZombieQModeManager.headshots;
				time.text = string.Empty + (int)(Time.time - ZombieQModeManager.playTime);
				reward.text = string.Empty + GameManagerR.rewardCoins;
				levelObj.SetActive(true);
				PlayerR player1 = PlayerRManager.player;
				player1.setCoins(player1.coins + GameManagerR.rewardCoins);
				// The label shows the level before the increment below, which is the level just
				// played.
				level.text = "L:" + ZombieQModeManager.curSelectLevel;
				if (GameR.gameManager.bWin)
				{
					float score = (float)player1.shoothited / player1.shootCount;
					Debug.Log(player1.shoothited);
					Debug.Log(player1.shootCount);
					Debug.Log("score:" + score .ToString());
					int stars = 0;
					//1 1-50% 2 51-70% 3 70-100%
					if (score > 0.7)
					{
						stars = 3;
						Invoke("star1", 1.0f);
						Invoke("star2", 2.0f);
						Invoke("star3", 3.0f);
						Invoke("ShowCBtn", 4.0f);
					}
					else if (score <= 0.7 && score > 0.5)
					{
						stars = 2;
						Invoke("star1", 1.0f);
						Invoke("star2", 2.0f);
						Invoke("ShowCBtn", 3.0f);
					}
					else
					{
						stars = 1;
						Invoke("star1", 1.0f);
						Invoke("ShowCBtn", 2.0f);
					}

					// The stored star count is only ever raised. For example, a 2-star replay of a
					// 3-star level keeps 3.
					int _stars = GameR.modeManager.getStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex - 1, ZombieQModeManager.curSelectLevel);

					if (stars > _stars)
					{
						GameR.modeManager.setStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex - 1, ZombieQModeManager.curSelectLevel, stars);
					}

					// This increment is why NextLevel loads the following level and why Restart
					// has to step back by one.
					ZombieQModeManager.curSelectLevel++;
				}
				else
				{
					Invoke("ShowCBtn", 1.0f);
				}
				break;

			case GameMode.EliteMode:

                

                // Elite records its stats through setETJ but shows no stars and no level.
                kills.text = string.Empty + EliteQModeManager.killedCount;
				headShots.text = string.Empty + EliteQModeManager.headshots;
				time.text = string.Empty + (int)(Time.time - EliteQModeManager.playTime);
				reward.text = string.Empty + GameManagerR.rewardCoins;
				levelObj.SetActive(false);
				PlayerRManager.player.setCoins(PlayerRManager.player.coins + GameManagerR.rewardCoins);
				PlayerRManager.player.setETJ(GameR.gameManager.bWin, EliteQModeManager.killedCount, EliteQModeManager.headshots);
				Invoke("ShowCBtn", 1.0f);
				break;

			case GameMode.HostageRescue:


				PlayerRManager.player.AddKillCount(HostageRescueModeManager.killedCount);
                kills.text = string.Empty + HostageRescueModeManager.killedCount;
				headShots.text = string.Empty + HostageRescueModeManager.headshots;
				time.text = string.Empty + (int)(Time.time - HostageRescueModeManager.playTime);
				reward.text = string.Empty + GameManagerR.rewardCoins;
				levelObj.SetActive(true);
				PlayerR player3 = PlayerRManager.player;
				player3.setCoins(player3.coins + GameManagerR.rewardCoins);
				level.text = "L" + HostageRescueModeManager.curSelectLevel;

				if (GameR.gameManager.bWin)
				{
					float score = (float)player3.shoothited / player3.shootCount;
					Debug.Log(player3.shoothited);
					Debug.Log(player3.shootCount);
					Debug.Log("score:" + score.ToString());
					int stars = 0;
					//1 1-50% 2 51-70% 3 70-100%
					if (score > 0.7 || player3.shootCount == 0)
					{
						stars = 3;
						Invoke("star1", 1.0f);
						Invoke("star2", 2.0f);
						Invoke("star3", 3.0f);
						Invoke("ShowCBtn", 4.0f);
					}
					else if (score <= 0.7 && score > 0.5)
					{
						stars = 2;
						Invoke("star1", 1.0f);
						Invoke("star2", 2.0f);
						Invoke("ShowCBtn", 3.0f);
					}
					else
					{
						stars = 1;
						Invoke("star1", 1.0f);
						Invoke("ShowCBtn", 2.0f);
					}

					int _stars = GameR.modeManager.getStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex - 1, HostageRescueModeManager.curSelectLevel);

					if (stars > _stars)
					{
						GameR.modeManager.setStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex - 1, HostageRescueModeManager.curSelectLevel, stars);
					}

					HostageRescueModeManager.curSelectLevel++;
				}
				else
				{
					Invoke("ShowCBtn", 1.0f);
				}
				break;
			case GameMode.BreakBomb:

				

                PlayerRManager.player.AddKillCount(BreakBombModeManager.killedCount);
                kills.text = string.Empty + BreakBombModeManager.killedCount;
				headShots.text = string.Empty + BreakBombModeManager.headshots;
				time.text = string.Empty + (int)(Time.time - BreakBombModeManager.playTime);
				reward.text = string.Empty + GameManagerR.rewardCoins;
				levelObj.SetActive(true);
				PlayerR player2 = PlayerRManager.player;
				player2.setCoins(player2.coins + GameManagerR.rewardCoins);
				level.text = "L" + BreakBombModeManager.curSelectLevel;

				if (GameR.gameManager.bWin)
				{
					float score = (float)player2.shoothited / player2.shootCount;
					Debug.Log(player2.shoothited);
					Debug.Log(player2.shootCount);
					Debug.Log("score:" + score.ToString());
					int stars = 0;
					//1 1-50% 2 51-70% 3 70-100%
					if (score > 0.7 || player2.shootCount == 0)
					{
						stars = 3;
						Invoke("star1", 1.0f);
						Invoke("star2", 2.0f);
						Invoke("star3", 3.0f);
						Invoke("ShowCBtn", 4.0f);
					}
					else if (score <= 0.7 && score > 0.5)
					{
						stars = 2;
						Invoke("star1", 1.0f);
						Invoke("star2", 2.0f);
						Invoke("ShowCBtn", 3.0f);
					}
					else
					{
						stars = 1;
						Invoke("star1", 1.0f);
						Invoke("ShowCBtn", 2.0f);
					}

					int _stars = GameR.modeManager.getStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex - 1, BreakBombModeManager.curSelectLevel);

					if (stars > _stars)
					{
						GameR.modeManager.setStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex - 1, BreakBombModeManager.curSelectLevel, stars);
					}

					BreakBombModeManager.curSelectLevel++;

				}
				else
				{
					Invoke("ShowCBtn", 1.0f);
				}
				break;
		}

		PlayUI.playUIScript.ShowPlay(false);
	}

	void EnableBtn()
	{
		btnEnable = true;
	}

	/// <summary>
	/// &amp;&amp; binds tighter than ||. The prompt appears when rateCount is 0 and playCount is 2,
	/// or when rateCount is 1 and playCount is 5, and only after a win.
	/// </summary>
	void ShowRateDelay()
	{
		if (PlayerRManager.player.rateCount == 0 && playCount == 2 || PlayerRManager.player.rateCount == 1 && playCount == 5)
		{
			if (GameR.gameManager.bWin)
			{
				PlayRateFps1.playRateScript.ShowPlayRate();
				PlayerRManager.player.AddRateCount();
			}
		}
	}

	/// <summary>
	/// A reason of 1 reports that time ran out; any other value on a loss shows the plain loss
	/// text. The steps run in this order: guns are restored, the state becomes QGAMEOVER, levels
	/// unlock, gear wears, the panel is filled and shown, playCount is counted and the bottom
	/// buttons are set.
	/// </summary>
	public void ShowGameOver(int reason)
	{
		GameR.gameManager.AddYDCount();

		// If the selected main gun or side gun is not active, the gun stored in TryGun is equipped
		// again. When none is stored, GUN0 or SHOTGUN is equipped instead.
		if (!GameR.weaponManager.GetWeapon(PlayerRManager.player.curSelectedMainGun).active)
		{
			if (TryGun.preMainGun != GUNS.NULL)
			{
				GameR.weaponManager.EquipeGun((int)TryGun.preMainGun);
			}
			else
			{
				GameR.weaponManager.EquipeGun((int)GUNS.GUN0);
			}
		}
		if (!GameR.weaponManager.GetWeapon(PlayerRManager.player.curSelectedSubGun).active)
		{
			if (TryGun.preSubGun != GUNS.NULL)
			{
				GameR.weaponManager.EquipeGun((int)TryGun.preSubGun);
			}
			else
			{
				GameR.weaponManager.EquipeGun((int)GUNS.SHOTGUN);
			}
		}

		PlayUI.playUIScript.ShowRader(false);

		GameR.SetGameState(GameState.QGAMEOVER);
		if (GameR.gameManager.bWin)
		{
			result.text = "你赢了!";
			result.color = Color.green;
			GameMode mode = GameR.modeManager.curMode;

			if (mode == GameMode.CompetitiveMode)
			{
				levelObj.SetActive(false);
				nextLevelBtn.SetActive(false);
			}
			else if (mode == GameMode.ZombieMode)
			{
				// A level unlocks only when the highest unlocked level is finished. For example,
				// with zombieModeLevel 3, clearing level 3 unlocks 4, while clearing level 2
				// changes nothing.
				if (ZombieQModeManager.curSelectLevel >= GameR.modeManager.zombieModeLevel)
				{
					GameR.modeManager.SetZombieModeLevel(ZombieQModeManager.curSelectLevel + 1);
				}
			}
			else if (mode == GameMode.HostageRescue)
			{
				// Unlocks per map, with the map stored at index curMapIndex - 1; the rule is the
				// same as ZombieMode, adding one to the stored level.
				int level = GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex - 1);
				if (HostageRescueModeManager.curSelectLevel >= level)
				{
					GameR.modeManager.setHostageRescueModeLevel(GameR.mapManager.curMapIndex - 1, level + 1);
				}
				levelObj.SetActive(true);
				// The local level variable is reused for the label and now holds the level just
				// played.
				level = HostageRescueModeManager.curSelectLevel;
				this.level.text = "L" + level;
				nextLevelBtn.SetActive(true);
			}
			else if (mode == GameMode.BreakBomb)
			{
				int level = GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1);
				if (BreakBombModeManager.curSelectLevel >= level)
				{
					GameR.modeManager.setBombBreakModeLevel(GameR.mapManager.curMapIndex - 1, level + 1);
				}
				levelObj.SetActive(true);
				level = BreakBombModeManager.curSelectLevel;
				this.level.text = "L" + level;
				nextLevelBtn.SetActive(true);
			}
			else
			{
				levelObj.SetActive(false);
				nextLevelBtn.SetActive(false);
			}
		}
		else
		{
	        
			if (reason == 1)
			{
				result.text = "时间到";
				result.color = Color.red;
			}
			else
			{
				result.text = "你失败了";
				result.color = Color.gray;
			}
			nextLevelBtn.SetActive(false);
		}

		// Each finished match wears down armor and gloves when any are owned. Durability drops by
		// one, and when it reaches 0 one item from the stack is used up. For example, damage 1 and
		// count 3 become 0 and 2.
		PropR armor = GameR.propManager.getCurSelectedArmor();
		if (armor.getCount() > 0)
		{
			armor.setDamage(armor.getDamage() - 1, false);

			if (armor.getDamage() <= 0)
			{
				armor.setCount(armor.getCount() - 1, false);
			}
			Debug.Log("armor.getDamage():" + armor.getDamage());
		}
		PropR gloves = GameR.propManager.getCurSelectedGloves();
		if (gloves.getCount() > 0)
		{
			gloves.setDamage(gloves.getDamage() - 1, false);

			if (gloves.getDamage() <= 0)
			{
				gloves.setCount(gloves.getCount() - 1, false);
			}
			Debug.Log("gloves.getDamage():" + gloves.getDamage());
		}
		ShowQOver();
		ShowOverPanel();
		// Counted after the panel is shown, so ShowTryGunDelay, which runs on a later click, sees
		// the new count.
		playCount++;
		ShowOverBtn();
	}

	/// <summary>
	/// Finds both bottom buttons by path under qOver. It runs last in ShowGameOver, so these two
	/// states are the ones the panel ends with.
	/// </summary>
	void ShowOverBtn()
	{
		qOver.transform.Find("bottom/NextLevelBtn").gameObject.SetActive(true);
		qOver.transform.Find("bottom/WatchVideoNext").gameObject.SetActive(false);
	}

	void ShowCBtn()
	{
	}

	/// <summary>
	/// OnGUI can run several times a frame. While loading, it copies progress onto the slider. From
	/// 0.9 on, which is where progress stops while activation is held, it fills the bar and
	/// schedules CompleteSlider 0.1 seconds later.
	/// </summary>
	void OnGUI()
	{
		if (GameR.gameState == GameState.PROGRESS)
		{
			slider.value = GameR.async.progress;
			if (GameR.async.progress >= 0.9f || GameR.async.isDone)
			{
				Invoke("CompleteSlider", 0.1f);
				slider.value = 1;
			}
		}
	}

	public void CompleteSlider()
	{
		GameR.async.allowSceneActivation = true;
	}

	/// <summary>
	/// Setting PROGRESS also blocks clicks in ResponseQOverBtn and starts the polling in OnGUI.
	/// </summary>
	public void ShowProgressUI()
	{
		GameR.SetGameState(GameState.PROGRESS);
		slider.gameObject.SetActive(true);
	}

	void ShowTryGunDelay()
	{
		bool bTryGunShown = false;

		// The offer appears only when a game was started, playCount is even and PlayUI has a
		// recommended gun. For example, after the second finished match playCount is 2. When the
		// offer is shown, the stored action is not run here.
		if (GameR.gameManager.bStartedGame && playCount % 2 == 0 && PlayUI.playUIScript.recoGun != GUNS.NULL)
		{
			bTryGunShown = true;
			TryGun.tryGunScript.Show(true, PlayUI.playUIScript.recoGun);
		}

		if (!bTryGunShown)
		{
			action();
		}
	}
}
