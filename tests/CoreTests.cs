using System;
using UnityEngine;
using Xunit;

[Collection("Game")]
public class CoreTests
{
	[Fact]
	public void ModesLevelsAndStarsAreKept()
	{
		GameFixture.FirstStart();
		ModeManagerR mm = GameR.modeManager;
		Assert.Equal(18000, mm.getModePrice(GameMode.SniperMode));
		Assert.Equal(20000, mm.getModePrice(GameMode.KnifeMode));
		Assert.Equal(0, mm.getModePrice(GameMode.ZombieMode));
		mm.setModeActive(GameMode.KnifeMode);
		mm.SetZombieModeLevel(10);
		Assert.True(GameR.mapManager.GetMapByIndex(1).active);
		Assert.False(GameR.mapManager.GetMapByIndex(2).active);
		mm.setHostageRescueModeLevel(1, 4);
		mm.setStars(GameMode.BreakBomb, 1, 3, 2);
		Assert.Equal(2, PreviewLabs.PlayerPrefs.GetInt("BombBreakModeStarsmap23", 0));

		GameFixture.NewStart();
		mm = GameR.modeManager;
		Assert.True(mm.getModeActive(GameMode.KnifeMode));
		Assert.False(mm.getModeActive(GameMode.SniperMode));
		Assert.Equal(10, mm.zombieModeLevel);
		Assert.True(GameR.mapManager.GetMapByIndex(1).active);
		Assert.Equal(2, mm.getStars(GameMode.BreakBomb, 1, 3));
		Assert.Equal(0, mm.getStars(GameMode.HostageRescue, 1, 3));
		Assert.Equal(4, mm.getHostageRescueModeLevel(1));
		Assert.Equal(1, mm.getBombBreakModeLevel(1));
		mm.SetZombieModeLevel(40);
		for (int i = 0; i < 5; i++)
			Assert.True(GameR.mapManager.GetMapByIndex(i).active);
	}

	[Fact]
	public void PropCatalogueAndSelection()
	{
		GameFixture.FirstStart();
		PropManagerR pm = GameR.propManager;
		Assert.Equal(9, pm.getAllProps().Count);
		Assert.Equal(2, pm.getGloves().Count);
		Assert.Equal(2, pm.getArmors().Count);
		Assert.Equal(2, pm.getGrenades().Count);
		Assert.Equal(1, pm.getGrenade(1).index);
		Assert.Equal(PropsClassify.Medical, pm.getMedical().pc);
		Assert.Equal(PropsClassify.Decoy, pm.getDecoy().pc);
		Assert.Equal(PropsClassify.Radar, pm.getRadar().pc);
		PropR armor = pm.getArmor(1);
		Assert.Equal(PropsClassify.Armor, armor.pc);
		Assert.Equal(1, armor.index);
		Assert.False(pm.IfEquipThisProp(armor));
		armor.setCount(1, false);
		pm.EquipProp(armor);
		Assert.True(pm.IfEquipThisProp(armor));
		Assert.False(pm.IfEquipThisProp(pm.getArmor(0)));
		Assert.False(pm.IfEquipThisProp(pm.getMedical()));

		GameFixture.NewStart();
		Assert.Equal(1, GameR.propManager.curSelectedArmor);
		Assert.Same(GameR.propManager.getArmor(1), GameR.propManager.getCurSelectedArmor());
		Assert.True(GameR.propManager.IfEquipThisProp(GameR.propManager.getArmor(1)));
	}

	[Fact]
	public void ShopBuysWhatTheCoinsPay()
	{
		GameFixture.FirstStart();
		UILabel label = GameFixture.MessageLabel();
		PlayerR player = PlayerRManager.player;
		player.setCoins(1000);
		Assert.Equal(5, Shop.Buy(5, 100));
		Assert.Equal(500, player.coins);
		Assert.Equal(2, Shop.Buy(5, 200));
		Assert.Equal(100, player.coins);
		Assert.False(label.gameObject.activeSelf);
		Assert.Equal(0, Shop.Buy(1, 200));
		Assert.Equal(100, player.coins);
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

		store.Owed(GameImp.M4A1);
		store.Owed(GameImp.AWP);
		Assert.True(GameR.weaponManager.GetWeapon(3).active);
		Assert.True(GameR.weaponManager.GetWeapon(4).active);
		Assert.False(GameR.weaponManager.GetWeapon(0).active);

		int calls = 0;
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

	[Fact]
	public void SavedDataIsReadBackByANewStart()
	{
		GameFixture.FirstStart();
		PlayerR p = PlayerRManager.player;
		Assert.Equal((int)GUNS.GUN0, p.curSelectedMainGun);
		Assert.Equal((int)GUNS.SHOTGUN, p.curSelectedSubGun);
		p.setCoins(777);
		p.setDefense(12);
		p.setGift1(true);
		p.AddRateCount();
		p.AddKillCount(3);
		GameR.mapManager.SetCurMapIndex(2);
		p.setCTJ(true, 5, 2);
		WeaponManagerR wm = GameR.weaponManager;
		wm.GetWeapon(1).setActive(true, false);
		wm.GetWeapon(1).setClips(9, false);
		wm.EquipeGun(1);
		wm.EquipeGun((int)GUNS.Deagle);
		GameR.mapManager.GetMapByIndex(4).setActive(true);
		PropR armor = GameR.propManager.getArmor(0);
		armor.setCount(2, false);
		armor.setDamage(3, false);
		GameR.SetSensitivityValue(1.5f);
		GameR.gameManager.AddYDCount();

		GameFixture.NewStart();
		p = PlayerRManager.player;
		Assert.Equal(777, p.coins);
		Assert.Equal(12, p.defense);
		Assert.True(p.bGift1);
		Assert.Equal(1, p.rateCount);
		Assert.Equal(3, p.killCount);
		p.getCTJ(2);
		Assert.Equal(1, p.CWin);
		p.getCTJ(1);
		Assert.Equal(0, p.CWin);
		wm = GameR.weaponManager;
		Assert.True(wm.GetWeapon(1).active);
		Assert.Equal(9, wm.GetWeapon(1).clips);
		Assert.False(wm.GetWeapon(2).active);
		Assert.Equal(1, wm.getCurSelectedMainGun());
		Assert.Equal((int)GUNS.Deagle, wm.getCurSelectedSubGun());
		Assert.True(wm.CheckCurGunEquiped(1));
		Assert.True(GameR.mapManager.GetMapByIndex(4).active);
		Assert.False(GameR.mapManager.GetMapByIndex(3).active);
		armor = GameR.propManager.getArmor(0);
		Assert.Equal(2, armor.getCount());
		Assert.Equal(3, armor.getDamage());
		Assert.Equal(1.5f, GameR.sensitivityValue);
		Assert.Equal(1.0f, GameR.smoothSpeed);
		Assert.Equal(1, GameR.gameManager.ydcount);
	}
}
