/*
 * Plays whole rounds in the map scenes through the fixture's commands. Menu resets the match
 * statics, seeds Random with the test's number and starts a first run on a mode's level page.
 * Enemies finds living enemy components by tag, AimAtFirst turns the view toward the first enemy
 * using the bearings that "show" prints, and FightOn repeats aim-and-fire until the state leaves
 * FightState. The tests cover enemy setup per mode, touch movement, killing and dying, time
 * limits, rewards and stars, try-gun offers, pause and resume, zombie and elite rounds, and the
 * pain fade, fire button and gun sounds.
 */
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static GameFixture;

/// <summary>
/// The match's jobs, from the host's menu through its map scenes and the commands a person types.
/// </summary>
[Collection("Game")]
public class MatchTests
{
	/// <summary>
	/// A first run of the host, on the store's level page of the given mode, with the statics of
	/// the match as a new run has them.
	/// </summary>
	private static void Menu(int seed, string mode)
	{
		// Statics keep their values across tests in one process, so each one is set back before
		// HostStart and the level page is opened.
		GameFixture.NewSaves();
		UnityEngine.Random.InitState(seed);
		OverUI.playCount = 0;
		FireBtnClick.bPressedFireBtn = false;
		CameraSliderClick.bClickCameraSlider = false;
		GangsterQModeManager.eCount = 2;
		GangsterQModeManager.ai = 50;
		ZombieQModeManager.curSelectLevel = 1;
		GameFixture.HostStart();
		Run("PlayBtn", mode);
	}

	private static T[] Enemies<T>() where T : Component
	{
		// Only the "Gangsters" tag is searched, and killed enemies take "GangstersDeath", so the
		// dead drop out. The Where keeps only objects that carry a T.
		return GameObject.FindGameObjectsWithTag("Gangsters").Select(g => g.GetComponent<T>()).Where(t => t).ToArray();
	}

	private static float Number(string line, string before)
	{
		// Returns the first number after the given text, read with '.' as the decimal point; for
		// example, ", aim " in "player: ..., aim -4.5" yields -4.5. If the text is absent the
		// group is empty and float.Parse throws.
		return float.Parse(Regex.Match(line, Regex.Escape(before) + "([-+]?[0-9.]+)").Groups[1].Value, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Turns the player by the bearing that "show" gives for the first living enemy, and up to its
	/// head or level with the ground.
	/// </summary>
	private static bool AimAtFirst(bool head)
	{
		string[] shown = Show();
		// No "enemy 1 " line means no living enemy is listed, and the caller then waits instead of
		// firing.
		string enemy = shown.FirstOrDefault(l => l.StartsWith("enemy 1 "));
		if (enemy == null)
		{
			return false;
		}
		float aim = Number(shown.First(l => l.StartsWith("player: ")), ", aim ");
		// up is the pitch change from the current aim to the head's aim, or back to level when
		// head is false.
		float up = (head ? Number(enemy, "head at aim ") : 0) - aim;
		// Both offsets are scaled by 1 / sensitivityValue before the drag.
		Run(string.Format(CultureInfo.InvariantCulture, "drag CameraSlider {0} {1}", Number(enemy, "bearing ") / GameR.sensitivityValue, up / GameR.sensitivityValue));
		return true;
	}

	/// <summary>
	/// Aims at each enemy in turn and holds the fire button on it until the round ends.
	/// </summary>
	private static void FightOn(bool head)
	{
		// At most 100 passes, each a 0.4-second burst or a 0.2-second wait, so a round that never
		// ends cannot hold the test forever.
		for (int i = 0; i < 100 && GameR.gameState == GameState.FightState; i++)
		{
			if (AimAtFirst(head))
			{
				Run("press FireBtn", "wait 0.4", "release FireBtn");
			}
			else
			{
				Run("wait 0.2");
			}
		}
	}

	[Fact]
	public void StartingAMatchSetsUpTheModesEnemies()
	{
		Menu(1, "01CompetitiveBtn");
		// Add raises the enemies from 2 to 3, and the slider at 0.8 gives every one a roleAi of
		// 80.
		Run("Add", "slide ai 0.8", "PlayBtn");
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
		Assert.Equal(GameState.FightState, GameR.gameState);
		Assert.True(GamePlayR.arm && GameR.weaponManager.GetWeapon((int)GUNS.GUN0).pref);
		Terrorist[] gangsters = Enemies<Terrorist>();
		Assert.Equal(3, gangsters.Length);
		Assert.All(gangsters, g => Assert.Equal(80, g.roleAi));
		Assert.All(gangsters, g => Assert.Equal(RoleState.FindingPlayer, g.roleState));
		Assert.Equal(3, Show().Count(l => l.StartsWith("enemy ")));

		// Each Menu call starts the host again from new saves, so map 0's bomb level is raised
		// before Level4 can be picked.
		Menu(1, "02BreakBombBtn");
		GameR.modeManager.setBombBreakModeLevel(0, 4);
		Run("Level4", "PlayBtn");
		Assert.Equal(NumericalBreakBombModeManager.getGangstersCount(4), Enemies<Terrorist>().Length);

		Menu(1, "03RescueHostageBtn");
		GameR.modeManager.setHostageRescueModeLevel(0, 3);
		// Hostage rescue passes through the info panel, and its three terrorists start by seeking
		// a hostage.
		Run("Level3", "PlayBtn", "LevelInfoFps1/PlayBtn");
		TerroristForResuedHostage[] terrorists = Enemies<TerroristForResuedHostage>();
		Assert.Equal(3, terrorists.Length);
		Assert.All(terrorists, t => Assert.Equal(RoleState.SeekHostage, t.roleState));
	}

	[Fact]
	public void ATouchBegunInTheBottomLeftZoneMovesThePlayer()
	{
		Menu(2, "01CompetitiveBtn");
		Run("PlayBtn");
		Transform player = GameObject.FindGameObjectWithTag("Player").transform;
		// A touch starting at x 500 lies outside the movement zone: the player does not move and
		// no joystick shows.
		Run("touch 500 100 began", "touch 500 200 moved", "wait 1");
		Assert.Equal(Vector3.zero, player.position);
		Assert.False(Shown("Arms/joyStick"));

		// A touch from 100,100 moved 60 px up shows the joystick, and one second carries the
		// player 3–6 units along z with x unchanged.
		Run("touch 100 100 began", "touch 100 160 moved");
		Assert.True(Shown("Arms/joyStick"));
		Run("wait 1");
		Assert.InRange(player.position.z, 3f, 6f);
		Assert.Equal(0f, player.position.x, 3);
		Run("touch 100 160 ended");
		Assert.False(Shown("Arms/joyStick"));
		Vector3 stopped = player.position;
		// A leftward drag for half a second moves x down by more than one unit.
		Run("touch 100 100 began", "touch 40 100 moved", "wait 0.5", "touch 40 100 ended");
		Assert.True(player.position.x < stopped.x - 1);

		stopped = player.position;
		// While paused, the same touch leaves the player in place.
		Run("PauseBtn", "touch 100 100 began", "touch 100 160 moved", "wait 1");
		Assert.Equal(stopped, player.position);
	}

	[Fact]
	public void HoldingFireKillsTheEnemiesAndTheLastKillWins()
	{
		Menu(3, "01CompetitiveBtn");
		Run("PlayBtn", "wait 1");
		Terrorist first = Enemies<Terrorist>()[0];
		AimAtFirst(false);
		// A 0.2-second burst hurts the first enemy without killing it. One more second kills it:
		// its tag changes, the kill count is 1 with no headshot, and one enemy is left listed.
		Run("press FireBtn", "wait 0.2");
		Assert.InRange(first.blood, 1, 99);
		Run("wait 1", "release FireBtn");
		Assert.Equal("GangstersDeath", first.gameObject.tag);
		Assert.Equal(1, GangsterQModeManager.killedCount);
		Assert.Equal(0, GangsterQModeManager.headshots);
		Assert.Single(Show(), l => l.StartsWith("enemy "));

		// Head aim kills the second enemy with a headshot and ends the round as a win, with at
		// least 8 hits.
		FightOn(true);
		Assert.Equal(GameState.QGAMEOVER, GameR.gameState);
		Assert.True(GameR.gameManager.bWin);
		Assert.Equal(2, GangsterQModeManager.killedCount);
		Assert.Equal(1, GangsterQModeManager.headshots);
		Assert.InRange(Player.shoothited, 8, Player.shootCount);
		string[] shown = Show();
		Assert.Contains("OverUI/panel/result = 你赢了!", shown);
		Assert.Contains("OverUI/panel/headShots = 1", shown);
		// The rank button submits the map's competitive wins.
		GameR.modeManager.setBombBreakModeLevel(0, 3);
		// The bomb level of 3 set just before is not what goes out; the single win is.
		Assert.Contains("submitScore:1", Submitted("RankBtn"));
	}

	[Fact]
	public void EnemiesShootBackAndCanWinTheRound()
	{
		Menu(4, "01CompetitiveBtn");
		// Five rounds and an ai of 99 bring the enemies into Fighting within 2 seconds, with
		// hitPlayRandom 0.15 + 0.006 × 99 = 0.744.
		GameR.gameManager.ydcount = 5;
		Run("slide ai 0.99", "PlayBtn", "wait 2");
		Assert.Equal(RoleState.Fighting, Enemies<Terrorist>()[0].roleState);
		Assert.All(Enemies<Terrorist>(), t => Assert.Equal(0.15f + 0.006f * 99, t.hitPlayRandom, 3));
		Run("wait 0.5");
		Assert.True(Player.blood < 100);
		Assert.True(GameObject.Find("PainFade"));
		// Left alone for 8 more seconds, the player dies and the round is lost with the play panel
		// hidden.
		Run("wait 8");
		Assert.Equal(0, Player.blood);
		Assert.Equal(GameState.QGAMEOVER, GameR.gameState);
		Assert.False(GameR.gameManager.bWin);
		Assert.Contains("OverUI/panel/result = 你失败了", Show());
		Assert.False(Shown("PlayUI/panel"));
	}

	[Fact]
	public void HostageTerroristsSeekAHostageGuardItAndFight()
	{
		Menu(5, "03RescueHostageBtn");
		Run("PlayBtn", "LevelInfoFps1/PlayBtn");
		TerroristForResuedHostage t = Enemies<TerroristForResuedHostage>().Single();
		Assert.Equal(RoleState.SeekHostage, t.roleState);
		// Within 8 seconds the single terrorist reaches a hostage, stands within one unit of it
		// and guards it while the player stays untouched.
		Run("wait 8");
		Assert.Equal(RoleState.NurseHostage, t.roleState);
		Assert.Contains(GameObject.FindGameObjectsWithTag("Hostage"), h => ToolsR.Distance2Pos(h.transform.position, t.transform.position) <= 1);
		Assert.Equal(100, Player.blood);
		Run("touch 100 100 began", "touch 100 200 moved", "wait 7", "touch 100 200 ended");
		// Each short wait's output, expected empty, is joined with the role state, so "Fighting"
		// matches only on a wait that printed nothing.
		Assert.Contains(Enumerable.Range(0, 10).Select(i => Run("wait 0.03") + t.roleState), s => s == "Fighting");
	}

	[Fact]
	public void BombAndHostageLevelsAreLostWhenTheTimeRunsOut()
	{
		foreach (string mode in new[] { "02BreakBombBtn", "03RescueHostageBtn" })
		{
			Menu(6, mode);
			Run("PlayBtn");
			// Only hostage rescue stops at the info panel, so the extra play step runs only there.
			if (GameR.gameState == GameState.LEVELINFO)
			{
				Run("LevelInfoFps1/PlayBtn");
			}
			int limit = mode == "02BreakBombBtn" ? NumericalBreakBombModeManager.getTimeLimit(1) : NumericalHostageRescueModeManager.getTimeLimit(1);
			// One second short of the limit the round still runs; 1.2 seconds more ends it as out
			// of time.
			Run("wait " + (limit - 1));
			Assert.Equal(GameState.FightState, GameR.gameState);
			Run("wait 1.2");
			Assert.Equal(GameState.QGAMEOVER, GameR.gameState);
			Assert.Contains("OverUI/panel/result = 时间到", Show());
			// The rank button submits the mode's own level on the map.
			GameR.modeManager.setHostageRescueModeLevel(0, 2);
			// Only the hostage level is raised to 2 here, so the bomb round still submits level 1.
			Assert.Contains(mode == "02BreakBombBtn" ? "submitScore:1" : "submitScore:2", Submitted("RankBtn"));
		}
	}

	[Fact]
	public void AWonLevelPaysSavesBetterStarsUnlocksTheNextAndWearsProps()
	{
		Menu(7, "02BreakBombBtn");
		PropR armor = GameR.propManager.getArmor(0);
		PropR gloves = GameR.propManager.getGlove(0);
		armor.setCount(1, false);
		gloves.setCount(1, false);
		GameR.propManager.EquipProp(armor);
		GameR.propManager.EquipProp(gloves);
		// Wear is read before the round; a won round lowers each equipped prop's damage value by
		// one.
		int armorWear = armor.getDamage();
		int glovesWear = gloves.getDamage();
		// An opening turn and burst come before FightOn.
		Run("PlayBtn", "drag CameraSlider 120 0", "press FireBtn", "wait 0.3", "release FireBtn");
		FightOn(false);
		Assert.True(GameR.gameManager.bWin);
		// The reward is added to the 1000 starting coins and shown on the over panel.
		int reward = NumericalBreakBombModeManager.rewardCoins(2, 0, BreakBombModeManager.ai);
		Assert.Equal(1000 + reward, Player.coins);
		string[] shown = Show();
		Assert.Contains("OverUI/panel/reward = " + reward, shown);
		Assert.Contains("OverUI/panel/kills = 2", shown);
		Assert.Contains("OverUI/panel/headShots = 0", shown);
		// The shown time is the whole seconds since playTime, give or take one.
		int played = (int)(Time.time - BreakBombModeManager.playTime);
		Assert.InRange(Number(shown.First(l => l.StartsWith("OverUI/panel/time")), "= "), played - 1, played);
		float score = (float)Player.shoothited / Player.shootCount;
		// A hit ratio over 0.7 gives 3 stars, over 0.5 gives 2, otherwise 1. For example, 8 hits
		// in 10 shots gives 3.
		int stars = score > 0.7f ? 3 : score > 0.5f ? 2 : 1;
		Assert.Equal(stars, GameR.modeManager.getStars(GameMode.BreakBomb, 0, 1));
		Run("wait 4");
		Assert.Equal(stars == 3, Shown("stars/star3"));
		Assert.Equal(2, GameR.modeManager.getBombBreakModeLevel(0));
		Assert.Equal(armorWear - 1, armor.getDamage());
		Assert.Equal(glovesWear - 1, gloves.getDamage());

		// The first finished round goes on at once; the next level is the one just unlocked.
		Run("NextLevelBtn");
		Assert.Equal(GameState.FightState, GameR.gameState);
		Assert.Equal(2, BreakBombModeManager.curSelectLevel);
		// Level 2 is given 3 stars first. The two-second burst keeps the hit ratio at or under
		// 0.5, yet the saved stars stay 3, so a worse round does not lower them.
		GameR.modeManager.setStars(GameMode.BreakBomb, 0, 2, 3);
		Run("drag CameraSlider 120 0", "press FireBtn", "wait 2", "release FireBtn");
		FightOn(false);
		Assert.True(GameR.gameManager.bWin);
		Assert.True(Player.shoothited <= 0.5f * Player.shootCount);
		Assert.Equal(3, GameR.modeManager.getStars(GameMode.BreakBomb, 0, 2));
		Assert.Equal(3, GameR.modeManager.getBombBreakModeLevel(0));
	}

	[Fact]
	public void EverySecondRoundOffersATryGunAndTheMenuButtonGoesBack()
	{
		Menu(8, "01CompetitiveBtn");
		Run("PlayBtn", "wait 1");
		FightOn(true);
		// The first restart goes straight back to a fight. The second offers the try gun named by
		// PlayUI's recoGun, and Cancel resumes the fight in scene 1.
		Run("RestartBtn");
		Assert.Equal(GameState.FightState, GameR.gameState);
		FightOn(true);
		Assert.Equal(GameState.QGAMEOVER, GameR.gameState);
		Run("RestartBtn");
		Assert.Equal(GameState.TRYGUN, GameR.gameState);
		Assert.Contains("TryGun/panel/name = " + GameR.weaponManager.GetWeapon((int)PlayUI.playUIScript.recoGun).name, Show());
		Run("Cancel");
		Assert.Equal(GameState.FightState, GameR.gameState);
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);

		FightOn(true);
		int rounds = GameR.gameManager.ydcount;
		// Outside test mode MenuBtn stays in scene 1 but still counts the round.
		Run("MenuBtn");
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
		Assert.Equal(rounds + 1, GameR.gameManager.ydcount);
		// BackMenu hands its callback over only where the platform answers: in test mode here.
		GameManager.SetTestMode(true);
		Run("MenuBtn");
		Assert.Equal(GameState.PROGRESS, GameR.gameState);
		Assert.True(Shown("OverUI/panel/progress"));
		Run("wait 1");
		GameManager.SetTestMode(false);
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
	}

	[Fact]
	public void PauseFreezesThenResumeCommitsAndExitGoesToTheMenu()
	{
		Menu(9, "01CompetitiveBtn");
		Run("PlayBtn", "PauseBtn");
		Assert.Equal(GameState.PAUSE, GameR.gameState);
		// Right after pausing, timeScale is still 1; after 1.2 seconds it is 0, and enemies hold
		// still.
		Assert.Equal(1, Time.timeScale);
		Run("wait 1.2");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("PauseUI/panel/pauseObj/Resume"));
		Vector3 at = Enemies<Terrorist>()[0].transform.position;
		Run("wait 1", "slide sensitivity 0.9", "slide smoothSpeed 0.65");
		Assert.Equal(at, Enemies<Terrorist>()[0].transform.position);
		// The sliders change the live sensitivity to 2.0 while the saved value stays 1 until
		// Resume. Reload then rereads the saves and finds 2.0 and 1.5.
		Assert.Equal(2f, GameR.sensitivityValue, 3);
		Assert.Equal(1f, PreviewLabs.PlayerPrefs.GetFloat(GameR.GameRSensitivityValue, 1f));
		Run("Resume");
		Assert.Equal(GameState.FightState, GameR.gameState);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("PauseUI/panel"));
		PreviewLabs.PlayerPrefs.Reload();
		Assert.Equal(2f, PreviewLabs.PlayerPrefs.GetFloat(GameR.GameRSensitivityValue, 1f), 3);
		Assert.Equal(1.5f, PreviewLabs.PlayerPrefs.GetFloat(GameR.GameRSmoothSpeed, 1f), 3);

		int rounds = GameR.gameManager.ydcount;
		// Exit from pause moves to PROGRESS and counts the round.
		Run("PauseBtn", "wait 1.2", "Exit");
		Assert.Equal(GameState.PROGRESS, GameR.gameState);
		Assert.True(Shown("PauseUI/panel/progress"));
		// A click while the menu loads is ignored.
		UICamera.Click(Commands.Pick("Resume", null, "button"));
		Assert.Equal(GameState.PROGRESS, GameR.gameState);
		Assert.True(Shown("PauseUI/panel/pauseObj"));
		// ProgressUI follows the same load to its end.
		Run("send ProgressUI ShowProgressUI");
		Assert.True(Shown("ProgressUI/panel"));
		Assert.Equal(1f, ProgressUI.progressUIScript.slider.value);
		Run("wait 1");
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
		Assert.Equal(rounds + 1, GameR.gameManager.ydcount);
	}

	[Fact]
	public void ZombieAndEliteRoundsStartAndEndThroughTheModeManager()
	{
		Menu(10, "01CompetitiveBtn");
		// The mode is switched to zombies after the menu picked competitive. One zombie starts
		// with level 1's normal hp and reaches the player within 11 seconds.
		GameR.modeManager.setCurMode(GameMode.ZombieMode);
		Run("PlayBtn");
		Zombie zombie = Enemies<Zombie>().Single();
		Assert.Equal(NumericalZombieModeManager.getHp(1, ZMB.Normal), zombie.blood);
		Run("wait 11");
		Assert.True(Player.blood < 100);
		FightOn(true);
		Assert.True(GameR.gameManager.bWin);
		// Three zombies are killed in all, the reward comes from the hits, level 2 opens and is
		// selected, and RestartBtn replays level 1.
		Assert.Equal(3, ZombieQModeManager.killedCount);
		Assert.Equal(NumericalZombieModeManager.rewardCoins(Player.shoothited), GameManagerR.rewardCoins);
		Assert.Equal(2, GameR.modeManager.zombieModeLevel);
		Assert.Equal(2, ZombieQModeManager.curSelectLevel);
		Run("RestartBtn");
		Assert.Equal(GameState.FightState, GameR.gameState);
		Assert.Equal(1, ZombieQModeManager.curSelectLevel);

		Menu(12, "01CompetitiveBtn");
		GameR.modeManager.setCurMode(GameMode.EliteMode);
		int coins = Player.coins;
		Run("PlayBtn");
		Assert.InRange(Enemies<RoleI>().Length, 2, 3);
		FightOn(true);
		Assert.True(GameR.gameManager.bWin);
		Assert.Contains("OverUI/panel/result = 你赢了!", Show());
		// Three waves of two or more; each kill pays by its wave, from 7 in the first to 25 for a
		// headshot in the third.
		int kills = EliteQModeManager.killedCount;
		Assert.True(kills >= 6);
		// With 6 kills, for example, the reward lies between 6 × 7 = 42 and 6 × 25 = 150.
		Assert.InRange(GameManagerR.rewardCoins, kills * NumericalEliteModeManager.rewardCoins(1), kills * NumericalEliteModeManager.rewardCoinsHeadShot(3));
		Assert.Equal(coins + GameManagerR.rewardCoins, Player.coins);
	}

	[Fact]
	public void PainFadeFireButtonAndGunSounds()
	{
		Menu(11, "01CompetitiveBtn");
		Run("PlayBtn");
		// The fade runs on an object of its own, apart from the one it fades.
		GameObject pain = new GameObject("pain");
		PainFade fade = new GameObject("fader").AddComponent<PainFade>();
		fade.painFadeObj = pain;
		// Fading over one second leaves the overlay's alpha between 0.3 and 0.7 halfway, and the
		// pain object is destroyed after 1.1 seconds.
		fade.FadeIn(Color.red, 1f);
		GUITexture overlay = pain.GetComponent<GUITexture>();
		Run("wait 0.5");
		Assert.InRange(overlay.color.a, 0.3f, 0.7f);
		Run("wait 0.6");
		Assert.False(pain);

		// Pressing sets the flag and releasing clears it. An OnClick sent while the button is held
		// clears it too.
		Run("press FireBtn");
		Assert.True(FireBtnClick.bPressedFireBtn);
		Run("release FireBtn");
		Assert.False(FireBtnClick.bPressedFireBtn);
		Run("press FireBtn", "send FireBtn OnClick");
		Assert.False(FireBtnClick.bPressedFireBtn);

		WeaponR gun = GameR.weaponManager.GetCurSelectWeapon();
		AudioSource[] audio = gun.pref.GetComponents<AudioSource>();
		// 4.2 seconds of fire empty one clip: one shoot sound per bullet on the second source,
		// clips down to 9, and clipout played without clipin yet.
		Run("drag CameraSlider 180 0", "press FireBtn", "wait 4.2", "release FireBtn");
		Assert.Equal(gun.bulletsPerClip, audio[1].played.Count(c => c.name == "shoot"));
		Assert.Equal(9, gun.clips);
		Assert.Contains(audio[0].played, c => c.name == "clipout");
		Assert.DoesNotContain(audio[0].played, c => c.name == "clipin");
		Run("wait 2.5");
		// Takes the sounds from the first clipout onward; after 2.5 more seconds the reload ends
		// with clipin and boltpull.
		string[] reload = audio[0].played.Select(c => c.name).SkipWhile(n => n != "clipout").ToArray();
		Assert.Equal(new[] { "clipin", "boltpull" }, reload.Skip(reload.Length - 2));

		// With sound off, firing still adds shots but plays nothing on either source.
		GameR.bSound = false;
		int plays = audio[0].played.Count + audio[1].played.Count;
		int shots = Player.shootCount;
		Run("press FireBtn", "wait 1", "release FireBtn", "wait 1");
		GameR.bSound = true;
		Assert.Equal(plays, audio[0].played.Count + audio[1].played.Count);
		Assert.True(Player.shootCount > shots);
	}
}
