/*
 * Drives the host's scene 0 with the fixture's text commands. Run clicks named buttons or runs
 * commands such as send, slide, type, key, wait and show. Shown tells whether a path is active,
 * and Show lists label texts as "path = text" lines. Each test walks a path through the menu,
 * store, level, settings, rank, exit, try-gun, map or gift screens and checks GameR.gameState,
 * coins, weapons, props and saved progress after each step. The last test starts the host a second
 * time to check what the saves give back.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static GameFixture;

/// <summary>
/// The menu scene's jobs, through scene 0 as the example host builds it and the commands a
/// person types to it.
/// </summary>
[Collection("Game")]
public class HostTests
{
	/// <summary>
	/// Hides GameFixture.FirstStart inside this class, so every test here begins from new saves
	/// with the host's scene 0.
	/// </summary>
	private static void FirstStart()
	{
		GameFixture.NewSaves();
		GameFixture.HostStart();
	}

	private static WeaponR Weapon(int i)
	{
		return GameR.weaponManager.GetWeapon(i);
	}

	[Fact]
	public void MainMenuOpensTheStoreAndLeaves()
	{
		FirstStart();
		Assert.Equal(GameState.MENU, GameR.gameState);
		Assert.True(Shown("MenuFps1/panel/PlayBtn"));
		Run("PlayBtn");
		Assert.Equal(GameState.LEVEL, GameR.gameState);
		Assert.False(Shown("MenuFps1/panel"));
		// LevelBtn on the level page prints nothing and leaves the state at LEVEL.
		Assert.Equal("", Run("LevelBtn"));
		Assert.Equal(GameState.LEVEL, GameR.gameState);
		// Each ExitBtn returns to the menu before the next page's button is pressed.
		Run("ExitBtn", "ShopBtn");
		Assert.Equal(GameState.SHOP2, GameR.gameState);
		Run("ExitBtn", "SettingBtn");
		Assert.Equal(GameState.SETTING, GameR.gameState);
		Run("ExitBtn");
		Assert.Equal(GameState.MENU, GameR.gameState);
		Assert.False(Application.quitRequested);
		// Both Escape on the menu and ExitBtn there request a quit. The flag is cleared in between
		// so the second request can be told apart from the first.
		Run("key Escape");
		Assert.True(Application.quitRequested);
		Application.quitRequested = false;
		Run("ExitBtn");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void WeaponTabBuysGunsOnlyWhenPaidAndClipsWithCoins()
	{
		FirstStart();
		// The W2 row shows the MP5 stats and a paid price. The W1 row's label reads 3000 coins.
		string[] shown = Run("PlayBtn", "weaponBtn", "WeaponW2", "show").Split('\n');
		Assert.Contains("StoreFps1/panel/weapon/name = MP5", shown);
		Assert.Contains("StoreFps1/panel/weapon/power = 22", shown);
		Assert.Contains("StoreFps1/panel/weapon/rate = 0.08", shown);
		Assert.Contains("StoreFps1/panel/weapon/clips = 5", shown);
		Assert.Contains("StoreFps1/panel/weapon/BuyBtn/Price = Now $0.99", shown);
		Assert.Contains("StoreFps1/panel/weapon/WeaponW1/Price/Price = 3000", shown);
		// Buying W1 goes only through payment: sending Pay directly errors, and weapon 0 stays
		// locked with its price still shown.
		Run("WeaponW1", "BuyBtn");
		Assert.Contains("error", Run("send StoreFps1 Pay"));
		Assert.False(Weapon(0).active);
		Assert.Contains("StoreFps1/panel/weapon/WeaponW1/Price/Price = 3000", Show());
		Assert.True(Shown("BuyBtn"));
		// The payment opens weapon 0, makes it the selected main gun and hides BuyBtn.
		GameInterface.gameInterface.Payed("ak47");
		Assert.True(Weapon(0).active);
		Assert.Equal(0, GameR.weaponManager.getCurSelectedMainGun());
		Assert.False(Shown("BuyBtn"));

		// Five clips at 20 each, then as many as 50 coins pay for, then none.
		Run("BuyClipBtn");
		Assert.Equal(10, Weapon(0).clips);
		Assert.Equal(900, Player.coins);
		// With 50 coins, two clips at 20 are bought and 10 coins remain. That is below one clip's
		// price, so the third click buys nothing.
		Player.setCoins(50);
		Run("BuyClipBtn");
		Assert.Equal(12, Weapon(0).clips);
		Assert.Equal(10, Player.coins);
		Run("BuyClipBtn");
		Assert.Equal(12, Weapon(0).clips);
		Assert.Contains("ShowMessage/msg = " + GameStringR.notEnoughCoins, Show());

		// A gun not owned hides the clip button; its own check answers a click all the same.
		Run("WeaponW2");
		Assert.False(Shown("BuyClipBtn"));
		// UICamera.Click reaches the hidden button directly.
		UICamera.Click(StoreFps1.storeScript.buyClipBtn);
		Assert.Contains("ShowMessage/msg = " + GameStringR.cantBuyBullet, Show());
		Assert.Equal(5, Weapon(1).clips);

		// Paying for the MP5 switches the main gun to 1. EquipBtn on W1 switches it back and shows
		// the equipped mark.
		Run("BuyBtn");
		GameInterface.gameInterface.Payed("mp5");
		Assert.Equal(1, GameR.weaponManager.getCurSelectedMainGun());
		Run("WeaponW1", "EquipBtn");
		Assert.Equal(0, GameR.weaponManager.getCurSelectedMainGun());
		Assert.True(Shown("weapon/equiped"));
	}

	[Fact]
	public void LevelPageBuysMapsTurnsPagesPicksLevelsAndPlays()
	{
		FirstStart();
		// mission03 does nothing with 1000 coins. With 12000 coins the same click takes 10000,
		// opens map 2 and sets curMapIndex to 3, while the next mission's lock shows 15000.
		Run("PlayBtn", "02BreakBombBtn", "mission03");
		Assert.False(GameR.mapManager.GetMapByIndex(2).active);
		Assert.Equal(1000, Player.coins);
		Player.setCoins(12000);
		string[] shown = Run("mission03", "show").Split('\n');
		Assert.True(GameR.mapManager.GetMapByIndex(2).active);
		Assert.Equal(3, GameR.mapManager.curMapIndex);
		Assert.Equal(2000, Player.coins);
		Assert.DoesNotContain(shown, l => l.Contains("mission03/lock COIN"));
		Assert.Contains("StoreFps1/panel/level/mission04/lock COIN/Result = 15000", shown);

		// NextBtn renumbers the list so Level1 shows 10, and two PreBtn presses bring it back to
		// 1.
		Assert.Contains("StoreFps1/panel/level/levels/Level1/Num1 = 10", Run("NextBtn", "show").Split('\n'));
		Assert.Contains("StoreFps1/panel/level/levels/Level1/Num1 = 1", Run("PreBtn", "PreBtn", "show").Split('\n'));

		// With map 2 at bomb level 2, clicking Level3 leaves the selection at 1 and Level2 selects
		// 2. Two stars on level 1 show Stars2 but not Stars3.
		GameR.modeManager.setBombBreakModeLevel(2, 2);
		GameR.modeManager.setStars(GameMode.BreakBomb, 2, 1, 2);
		Run("Level3");
		Assert.Equal(1, BreakBombModeManager.curSelectLevel);
		Run("Level2");
		Assert.Equal(2, BreakBombModeManager.curSelectLevel);
		Assert.True(Shown("Level1/Stars2"));
		Assert.False(Shown("Level1/Stars3"));

		// Twelve Reduce presses stop at an enemy count of 2, and one Add raises it to 3. The ai
		// slider at 0.5 sets ai to 50.
		Run("01CompetitiveBtn");
		for (int i = 0; i < 12; i++)
		{
			Run("Reduce");
		}
		Assert.Contains("StoreFps1/panel/level/gangsterAndAi/eCount = 2", Show());
		Assert.Contains("StoreFps1/panel/level/gangsterAndAi/eCount = 3", Run("Add", "show").Split('\n'));
		Run("slide ai 0.5");
		Assert.Equal(50, GangsterQModeManager.ai);

		// Play from the level page loads the scene at build index 3.
		Run("PlayBtn");
		Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
	}

	[Fact]
	public void HostageRescueOpensLevelInfoBeforeTheMap()
	{
		FirstStart();
		// Hostage rescue stops at LEVELINFO before any map loads. Its task lines are matched by
		// prefix only, since they end in counts.
		Run("PlayBtn", "03RescueHostageBtn", "PlayBtn");
		Assert.Equal(GameState.LEVELINFO, GameR.gameState);
		string[] shown = Show();
		Assert.Contains(shown, l => l.StartsWith("LevelInfoFps1/panel/task = 营救人质:"));
		Assert.Contains(shown, l => l.StartsWith("LevelInfoFps1/panel/task2 = 杀死歹徒:"));
		Run("LevelInfoFps1/CloseBtn");
		Assert.Equal(GameState.LEVEL, GameR.gameState);
		// Close returned to LEVEL; this time play from the info panel loads scene 1.
		Run("PlayBtn", "LevelInfoFps1/PlayBtn");
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
	}

	[Fact]
	public void SettingsSlidersDefenseAndRankPage()
	{
		FirstStart();
		// Slider 0.5 shows sensitivity 1.20, and 0.25 shows smooth speed 0.70.
		string[] shown = Run("SettingBtn", "slide sensitivity 0.5", "slide smoothSpeed 0.25", "show").Split('\n');
		Assert.Contains("StoreFps1/panel/setting/sensitivityValue = 调整灵敏度:1.20", shown);
		Assert.Contains("StoreFps1/panel/setting/smoothSpeedValue = 平稳速度:0.70", shown);
		// Non-numeric and empty input upgrade nothing. 150 costs 150 coins (1000 → 850). A request
		// of 5000 buys only what 850 coins pay for, so defense reaches 150 + 850 = 1000 and the
		// coins reach 0.
		Run("type input abc", "Upgrade", "type input", "Upgrade");
		Assert.Equal(1000, Player.coins);
		Assert.Equal(0, Player.defense);
		Assert.Contains("StoreFps1/panel/setting/defense = 防御:150", Run("type input 150", "Upgrade", "show").Split('\n'));
		Assert.Equal(850, Player.coins);
		Run("type input 5000", "Upgrade");
		Assert.Equal(1000, Player.defense);
		Assert.Equal(0, Player.coins);

		Assert.Contains("StoreFps1/panel/rank/Map4/hostage = 1", Run("rankBtn", "show").Split('\n'));
		// The competitive button submits its map's wins, the others the selected map's bomb level.
		GameR.modeManager.setBombBreakModeLevel(0, 3);
		PreviewLabs.PlayerPrefs.SetInt(PlayerR.PlayerRTJ + "CWin2", 5);
		// Submitted clicks the given buttons and returns what they send. Five saved wins under
		// CWin2 send 5 from Map2's mode-2 button, and bomb level 3 on map 0 sends 3 from Map4's
		// mode-3 button.
		Assert.Equal(new[] { "submitScore:5", "submitScore:3" }, Submitted("Map2/Map1Mode2", "Map4/Map1Mode3"));
	}

	[Fact]
	public void ExitTryGunAndMaps()
	{
		FirstStart();
		// ShowExit true followed by false still leaves the state at EXIT with the panel shown.
		Run("PlayBtn", "send ExitFps1 ShowExit true", "send ExitFps1 ShowExit false");
		Assert.Equal(GameState.EXIT, GameR.gameState);
		Assert.True(Shown("ExitFps1/panel/Exit"));
		Run("Close");
		Assert.Equal(GameState.LEVEL, GameR.gameState);

		Run("TryGun");
		Assert.Equal(GameState.TRYGUN, GameR.gameState);
		// Strips the 20-character "TryGun/panel/name = " prefix and matches the rest to one of
		// weapons 0–7.
		string name = Show().First(l => l.StartsWith("TryGun/panel/name = ")).Substring(20);
		int gun = Enumerable.Range(0, 8).First(i => Weapon(i).name == name);
		Assert.False(Weapon(gun).active);
		// A Reward sent directly errors; the gun stays locked and unequipped, and the state stays
		// TRYGUN.
		Assert.Contains("error", Run("send TryGun Reward"));
		Assert.Equal(GameState.TRYGUN, GameR.gameState);
		Assert.False(GameR.weaponManager.CheckCurGunEquiped(gun));
		Run("Cancel");
		Assert.Equal(GameState.LEVEL, GameR.gameState);
		Assert.False(Shown("TryGun/panel"));

		Run("send MapFps1 ShowMap");
		Assert.Equal(GameState.MAP, GameR.gameState);
		// Map2 sets curMapIndex to 2 and closes the map panel.
		Run("Map2");
		Assert.Equal(2, GameR.mapManager.curMapIndex);
		Assert.False(Shown("MapFps1/panel"));

		Run("send GCountAndAiUI ShowQAiCountSetting false");
		Assert.False(Shown("GCountAndAiUI/panel"));

		// A second host start opens the exit panel again, and its Exit requests a quit.
		GameFixture.HostStart();
		Run("send ExitFps1 ShowExit true", "Exit");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void AeswTabsAndEquipRows()
	{
		FirstStart();
		Assert.True(Shown("AESWComm/panel/0Weapon"));
		Run("1Equip");
		Assert.Equal(GameState.EQUIP, GameR.gameState);
		// Each equip row has its own ButtonBuy, so a bare name is ambiguous and the row path picks
		// one.
		Assert.Contains("ambiguous", Run("ButtonBuy"));
		// The Frame0 glove costs 500 of the 1000 coins and is equipped at once. Frame1 with the
		// 500 left stays at count 0, and the decoy from 4Item3 takes 300, leaving 200.
		Run("Frame0/ButtonBuy");
		PropR glove = GameR.propManager.getGlove(0);
		Assert.Equal(1, glove.count);
		Assert.Equal(500, Player.coins);
		Assert.True(GameR.propManager.IfEquipThisProp(glove));
		Assert.Contains("EquipUI/panel/list/Frame0/equip = Equiped", Show());
		Assert.False(Shown("EquipUI/panel/gloves/Label"));
		Run("Frame1/ButtonBuy");
		Assert.Equal(0, GameR.propManager.getGlove(1).count);
		Run("4Item3", "ButtonBuy");
		Assert.Equal(1, GameR.propManager.getDecoy().count);
		Assert.Equal(200, Player.coins);

		Run("5MainWeapon");
		Assert.Equal(GameState.WEAPON, GameR.gameState);
		Assert.True(Shown("WeaponUI/panel"));
		Run("1Equip", "6SubWeapon");
		Assert.Equal(QWPType.SUBGUN, WeaponUI.weaponUIScript.qType);
		Run("2Shop");
		Assert.Equal(GameState.SHOP2, GameR.gameState);
		Assert.True(Shown("ShopUI/panel"));
		Run("3Nature");
		Assert.Equal(GameState.Attribute, GameR.gameState);
		// Set, KeFu and Exchange open panels that stay shown together while the state is SETTING.
		Run("Set", "KeFu", "Exchange");
		Assert.Equal(GameState.SETTING, GameR.gameState);
		Assert.True(Shown("KeFu/panel") && Shown("Exchange/panel") && Shown("SettingUI/panel"));
		// BackButton leaves for MODE and hides the tab panel.
		Run("BackButton");
		Assert.Equal(GameState.MODE, GameR.gameState);
		Assert.True(Shown("ModeUI/panel"));
		Assert.False(Shown("AESWComm/panel"));
	}

	[Fact]
	public void MapScreenUnlocksAMapAndMovesOn()
	{
		FirstStart();
		// The map screen is shown and given two seconds before 2Map is clicked.
		Run("send MapUI ShowMap true", "wait 2", "2Map");
		Assert.Equal(GameState.MAP, GameR.gameState);
		Assert.True(Shown("MapUI/panel/UnlockMapOne"));
		// With 1000 coins the unlock fails. With 6000 coins it opens map 1 and takes 5000.
		Run("UnlockMapOne");
		Assert.False(GameR.mapManager.GetMapByIndex(1).active);
		Player.setCoins(6000);
		Run("UnlockMapOne");
		Assert.True(GameR.mapManager.GetMapByIndex(1).active);
		Assert.Equal(1000, Player.coins);
		// StartGame shows UpgradeTjUI. BackBtn then shows RecommandEquiped and hides the map
		// panel.
		Run("StartGame");
		Assert.True(Shown("UpgradeTjUI/panel"));
		Run("BackBtn");
		Assert.True(Shown("RecommandEquiped/panel"));
		Assert.False(Shown("MapUI/panel"));
	}

	[Fact]
	public void NewPlayerGiftIsGivenOnce()
	{
		FirstStart();
		Run("send NewPGiftUI ShowNewPGiftUI true");
		Assert.Equal(GameState.NEWPGIFT, GameR.gameState);
		// Closing the gift panel returns to MENU without giving anything.
		Run("Close");
		Assert.Equal(GameState.MENU, GameR.gameState);
		Assert.False(Shown("NewPGiftUI/panel"));
		// Taking the gift adds 5000 coins to the starting 1000, opens weapon 7 as the sub gun and
		// fills the grenade, glove, medical and decoy counts.
		Run("send NewPGiftUI ShowNewPGiftUI true", "send NewPGiftUI getNewPGiftRet");
		Assert.Equal(GameState.MENU, GameR.gameState);
		Assert.Equal(6000, Player.coins);
		Assert.True(Weapon(7).active);
		Assert.Equal(7, GameR.weaponManager.getCurSelectedSubGun());
		Assert.Equal(10, GameR.propManager.getGrenade(0).count);
		Assert.Equal(5, GameR.propManager.getGlove(0).count);
		Assert.Equal(10, GameR.propManager.getMedical().count);
		Assert.Equal(10, GameR.propManager.getDecoy().count);
		Assert.False(Shown("NewPGiftUI/libao"));
		// Once the gift is taken, asking for the panel again keeps the MENU state, and after a
		// fresh host start neither the panel nor libao shows, so the taken gift is kept in the
		// saves.
		Run("send NewPGiftUI ShowNewPGiftUI true");
		Assert.Equal(GameState.MENU, GameR.gameState);
		GameFixture.HostStart();
		Run("send NewPGiftUI ShowNewPGiftUI true");
		Assert.False(Shown("NewPGiftUI/panel"));
		Assert.False(Shown("NewPGiftUI/libao"));
	}

	[Fact]
	public void SecondStartKeepsCoinsWeaponsPropsMapsAndLevels()
	{
		FirstStart();
		Player.setCoins(20000);
		// Buys map 2, the AK47, one clip purchase that raises it to 10 clips, and glove 0 before a
		// second start.
		Run("PlayBtn", "mission03", "weaponBtn", "BuyBtn");
		GameInterface.gameInterface.Payed("ak47");
		Run("BuyClipBtn", "1Equip", "Frame0/ButtonBuy");
		GameR.modeManager.setBombBreakModeLevel(2, 4);
		GameR.modeManager.setStars(GameMode.BreakBomb, 2, 1, 3);
		int coins = Player.coins;

		GameFixture.HostStart();
		Assert.Equal(GameState.MENU, GameR.gameState);
		Assert.Equal(coins, Player.coins);
		Assert.True(Weapon(0).active);
		Assert.Equal(10, Weapon(0).clips);
		Assert.Equal(0, GameR.weaponManager.getCurSelectedMainGun());
		Assert.Equal(1, GameR.propManager.getGlove(0).count);
		Assert.True(GameR.mapManager.GetMapByIndex(2).active);
		// Reopening mission03 charges nothing. Bomb level 4 on map 2 preselects level 4, and the
		// three stars on level 1 show Stars3 while level 2 shows none.
		Run("PlayBtn", "02BreakBombBtn", "mission03");
		Assert.Equal(coins, Player.coins);
		Assert.Equal(4, BreakBombModeManager.curSelectLevel);
		Assert.True(Shown("Level1/Stars3"));
		Assert.False(Shown("Level2/Stars1"));
	}
}
