/*
 * Exercises the save-backed managers after a first start: mode activation, maps opened by zombie
 * level, stars kept per mode, map and level, single-armor equipping, coin-limited shop buys, and
 * the store interface's payment, reward and owed callbacks. Each test reads the results back
 * through the managers, the player and the saved prefs.
 */
using System;
using UnityEngine;
using Xunit;

[Collection("Game")]
public class CoreTests
{
	[Fact]
	public void ModeLevelsUnlockMapsAndStarsAreKeptPerMapAndLevel()
	{
		GameFixture.FirstStart();
		ModeManagerR mm = GameR.modeManager;
		mm.setModeActive(GameMode.KnifeMode);
		Assert.True(mm.getModeActive(GameMode.KnifeMode));
		Assert.False(mm.getModeActive(GameMode.SniperMode));
		// Zombie level 10 opens map 1 but not map 2. Level 40, set further down, opens the first
		// five maps.
		mm.SetZombieModeLevel(10);
		Assert.True(GameR.mapManager.GetMapByIndex(1).active);
		Assert.False(GameR.mapManager.GetMapByIndex(2).active);
		mm.setHostageRescueModeLevel(1, 4);
		mm.setStars(GameMode.BreakBomb, 1, 3, 2);
		// The same map and level read back 2 for BreakBomb but 0 for HostageRescue, so stars are
		// kept apart per mode.
		Assert.Equal(2, PreviewLabs.PlayerPrefs.GetInt("BombBreakModeStarsmap23", 0));
		Assert.Equal(2, mm.getStars(GameMode.BreakBomb, 1, 3));
		Assert.Equal(0, mm.getStars(GameMode.HostageRescue, 1, 3));
		Assert.Equal(4, mm.getHostageRescueModeLevel(1));
		Assert.Equal(1, mm.getBombBreakModeLevel(1));
		mm.SetZombieModeLevel(40);
		for (int i = 0; i < 5; i++)
			Assert.True(GameR.mapManager.GetMapByIndex(i).active);
		// NewStart reloads the game, and zombie level 40 is read back from the saves.
		GameFixture.NewStart();
		Assert.Equal(40, GameR.modeManager.zombieModeLevel);
	}

	[Fact]
	public void OneArmorIsEquippedAtATime()
	{
		GameFixture.FirstStart();
		PropManagerR pm = GameR.propManager;
		PropR armor = pm.getArmor(1);
		Assert.False(pm.IfEquipThisProp(armor));
		// The armor gets a count of one before it is equipped.
		armor.setCount(1, false);
		pm.EquipProp(armor);
		Assert.True(pm.IfEquipThisProp(armor));
		// Equipping armor 1 leaves armor 0 and the medical prop unequipped.
		Assert.False(pm.IfEquipThisProp(pm.getArmor(0)));
		Assert.False(pm.IfEquipThisProp(pm.getMedical()));
	}

	[Fact]
	public void ShopBuysWhatTheCoinsPay()
	{
		GameFixture.FirstStart();
		UILabel label = GameFixture.MessageLabel();
		PlayerR player = PlayerRManager.player;
		player.setCoins(1000);
		// Buy(5, 100) spends 500 of the 1000 coins and returns the 5 bought. Buy(1, 600) with 500
		// left returns 0, keeps the coins and shows the not-enough-coins message, which 2.5
		// seconds of the engine loop hide again.
		Assert.Equal(5, Shop.Buy(5, 100));
		Assert.Equal(500, player.coins);
		Assert.False(label.gameObject.activeSelf);
		Assert.Equal(0, Shop.Buy(1, 600));
		Assert.Equal(500, player.coins);
		Assert.True(label.gameObject.activeSelf);
		Assert.Equal(GameStringR.notEnoughCoins, label.text);
		EngineLoop.Run(2.5f);
		Assert.False(label.gameObject.activeSelf);
	}

	[Fact]
	public void StoreCallbacksAndWrappers()
	{
		GameFixture.FirstStart();
		UILabel label = GameFixture.MessageLabel();
		GameInterface store = GameInterface.gameInterface;
		Assert.IsType<GameImp>(store);
		int paid = 0;
		// The callback fires once, for its own item only: an unknown id does not call it, and
		// neither does a second payment of the same id.
		GameManager.OpenPay(GameImp.AK47, () => paid++);
		store.Payed("unknown");
		Assert.Equal(0, paid);
		store.Payed(GameImp.AK47);
		store.Payed(GameImp.AK47);
		Assert.Equal(1, paid);

		int coins = PlayerRManager.player.coins;
		store.Reward("coins");
		Assert.Equal(coins + 2000, PlayerRManager.player.coins);
		Assert.Equal("Got 2000 Coins.", label.text);

		// Owed items open weapons 3 and 4, while weapon 0 stays locked.
		store.Owed(GameImp.M4A1);
		store.Owed(GameImp.AWP);
		Assert.True(GameR.weaponManager.GetWeapon(3).active);
		Assert.True(GameR.weaponManager.GetWeapon(4).active);
		Assert.False(GameR.weaponManager.GetWeapon(0).active);

		int calls = 0;
		// GamePause moves the state to PAUSE without calling its callback. In test mode BackMenu
		// and OpenPay call theirs at once, and BackMenu leaves the state at MENU.
		GameManager.GamePause(() => calls++);
		Assert.Equal(GameStateLc.PAUSE, GameLc.gameState);
		Assert.Equal(0, calls);
		GameManager.SetTestMode(true);
		GameManager.BackMenu(() => calls++);
		GameManager.OpenPay(GameImp.MP5, () => paid++);
		GameManager.SetTestMode(false);
		Assert.Equal(GameStateLc.MENU, GameLc.gameState);
		Assert.Equal(1, calls);
		Assert.Equal(2, paid);
	}
}
