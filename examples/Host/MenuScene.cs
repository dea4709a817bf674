/*
 * Builds the menu scene's object tree with SceneKit's helpers, so every menu script gets the
 * objects, labels, sliders and sprites it uses, and each button calls its handler. Build first
 * clears the match readout hook and makes GameR with its sounds. It then makes the shared message
 * and coin overlays, the single-object panels, and the AESW, equip, map, gift, exit, main menu,
 * store, level info and count panels. Each helper builds one panel and fills its script's fields.
 * Exit returns its script because the main menu needs the exit panel's object.
 */
using System;

using UnityEngine;

using static SceneKit;

/// <summary>
/// Scene 0, "UI2": the menu, the store and the menu's screens, with every object their scripts
/// look up and every button wired as the scene wires it. Objects wake in the order made, GameR
/// first; the AESW menu starts before MenuFps1, whose Start then puts the game in MENU.
/// </summary>
public static class MenuScene
{
	public static void Build()
	{
		// No match runs in this scene, so the readout hook that MapScene set is cleared.
		Commands.extraShow = null;
		GameObject game = Root("GameR");
		game.AddComponent<GameR>();
		GameSoundResR sound = game.AddComponent<GameSoundResR>();
		// The AudioSource is assigned here because GameSoundResR plays nothing while its
		// audioSource is null.
		sound.audioSource = game.AddComponent<AudioSource>();
		sound.buttonClick = Clip("buttonClick");
		sound.buyBullet = Clip("buyBullet");
		sound.equip = Clip("equip");
		// Atlas is given the five map names here, while MapScene calls it with none.
		Atlas("map1", "map2", "map3", "map4", "map5");
		GameObject msg = Root("ShowMessage");
		msg.AddComponent<ShowMessage>().label = Label(msg, "msg");
		GameObject common = Root("CommonUI");
		common.AddComponent<CommonUI>().coins = Label(common, "coins");
		GameObject p;
		// Each of these panels needs only its own root object back in its script.
		Panel<SettingUI>("SettingUI", out p).settingObj = p;
		Panel<KeFu>("KeFu", out p).keFuObj = p;
		Panel<Exchange>("Exchange", out p).exchangeObj = p;
		Panel<ModeUI>("ModeUI", out p).modeObj = p;
		Panel<AttributeUI>("AttributeUI", out p).attributeObj = p;
		Panel<ShopUI>("ShopUI", out p).shopObj = p;
		Panel<WeaponUI>("WeaponUI", out p).weaponObj = p;
		Panel<RecommandEquiped>("RecommandEquiped", out p).recommandEquipedObj = p;
		Panel<UpgradeTjUI>("UpgradeTjUI", out p).upgradeTjObj = p;
		Panel<WpRecommend>("WpRecommend", out p).wpRecommendObj = p;
		Aesw();
		Equip();
		MapChoice();
		Gift();
		LcAds ads = Root("LcAds").AddComponent<LcAds>();
		ads.gameImg = Texture("gameImg", 60, 60);
		ads.gameClose = Texture("gameClose", 45, 46);
		// Exit is built before MenuFps1 because menu.exit takes the exit panel's object.
		ExitFps1 exit = Exit();
		MenuFps1 menu = Panel<MenuFps1>("MenuFps1", out p);
		menu.menuFps1 = p;
		menu.exit = exit.exitFps1;
		// All seven main menu buttons share menu.OnClick.
		Buttons(p, menu.OnClick, "PlayBtn", "ShopBtn", "SettingBtn", "ExitBtn", "MoreBtn", "ShareBtn", "RateBtn");
		Store();
		MapFps1 maps = Panel<MapFps1>("MapFps1", out p);
		maps.mapFps1 = p;
		Buttons(p, maps.OnClick, "Map1", "Map2", "Map3", "Map4");
		LevelInfoFps1 info = Panel<LevelInfoFps1>("LevelInfoFps1", out p);
		info.levelInfo = p;
		info.task = Label(p, "task");
		info.task2 = Label(p, "task2");
		info.slider = Slider(p, "progress", null);
		Buttons(p, info.OnClick, "PlayBtn", "CloseBtn");
		TryGunPanel();
		GCountAndAiUI count = Panel<GCountAndAiUI>("GCountAndAiUI", out p);
		count.settingGCAIUI = p;
		count.eCount = Label(p, "eCount");
		count.eAiSlider = Slider(p, "ai", null);
		// The TweenScale sits on the panel root itself.
		count.ts = p.AddComponent<TweenScale>();
	}

	private static void Aesw()
	{
		AESWComm aesw = Panel<AESWComm>("AESWComm", out GameObject p);
		aesw.aeswObj = p;
		// Every AESW button shares this one handler. tabs and pitchSprites use the same indexes,
		// so index 2 is 2Shop in both.
		Action click = aesw.AESWCommBtnResponse;
		string[] tabs = { "0Weapon", "1Equip", "2Shop", "3Nature" };
		aesw.tabs = new Transform[tabs.Length];
		aesw.pitchSprites = new UISprite[tabs.Length];
		for (int i = 0; i < tabs.Length; i++)
		{
			// Button returns the tab's object, and the tab's pitch sprite is made under it.
			GameObject tab = Button(p, tabs[i], click);
			aesw.tabs[i] = tab.transform;
			aesw.pitchSprites[i] = Sprite(tab, "pitch");
		}
		Buttons(p, click, "Set", "KeFu", "Exchange", "BackButton");
		aesw.tabEf = Child(p, "tabEf").transform;
	}

	private static void Equip()
	{
		EquipUI equip = Panel<EquipUI>("EquipUI", out GameObject p, false);
		equip.equipObj = p;
		Action click = equip.EuipeBtnResponse;
		// The first five buttons follow PropsClassify's order, Gloves to Decoy, as do the first
		// five entries of slots below.
		Buttons(p, click, "0Glove", "1Bulletproof", "2Item1", "3Item2", "4Item3", "5MainWeapon", "6SubWeapon");
		// The row template, cloned as Frame0, Frame1... under "list".
		GameObject row = Child(Child(p, "list"), "Frame", false);
		Sprite(row, "Mine");
		foreach (string name in new[] { "Num", "Title", "desc", "price", "buycount", "equip" })
		{
			// The row gets one Mine sprite and six labels, none of them kept in fields; only the
			// row transform is kept.
			Label(row, name);
		}
		Buttons(row, click, "ButtonBuy", "ButtonEquip");
		equip.propItemTran = row.transform;
		string[] slots = { "gloves", "armor", "medical", "grenade", "decoy", "mainGun", "subGun" };
		equip.equipProps = new Transform[slots.Length];
		for (int i = 0; i < slots.Length; i++)
		{
			GameObject slot = Child(p, slots[i]);
			Sprite(slot, "prop");
			// Indexes 0 to 4 are gloves through decoy; 5 and 6 are mainGun and subGun.
			if (i < 5)
			{
				// The gun slots have no empty label: they always show the gun.
				Label(slot, "Label", "none");
			}
			equip.equipProps[i] = slot.transform;
		}
	}

	private static void MapChoice()
	{
		MapUI map = Panel<MapUI>("MapUI", out GameObject p);
		map.mapUI = p;
		Action click = map.MapBtnResponse;
		// The map preview starts on the map1 sprite.
		map.map = Sprite(p, "map", "map1");
		// The five map buttons and BackBtn go to MapBtnResponse; StartGame below has its own
		// handler.
		Buttons(p, click, "1Map", "2Map", "3Map", "4Map", "5Map", "BackBtn");
		map.unlockOneMap = Button(p, "UnlockMapOne", click);
		map.unlockAllMap = Child(p, "unlockAll");
		// The lock description starts as "Locked map".
		map.unLockDesc = Label(Child(p, "lock"), "desc", "Locked map");
		Button(p, "StartGame", map.StartGame);
	}

	private static void Gift()
	{
		NewPGiftUI gift = Panel<NewPGiftUI>("NewPGiftUI", out GameObject p);
		gift.newpGiftUI = p;
		gift.newpGiftScale = p.AddComponent<TweenScale>();
		Buttons(p, gift.NewPGiftBtnResponse, "Close", "Get");
		// libao is made beside the gift panel, under the panel's parent, so the panel must have a
		// parent.
		gift.libaoObj = Child(p.transform.parent.gameObject, "libao");
	}

	private static ExitFps1 Exit()
	{
		ExitFps1 exit = Panel<ExitFps1>("ExitFps1", out GameObject p);
		exit.exitFps1 = p;
		exit.ts = p.AddComponent<TweenScale>();
		// All three buttons share OnClick; only Exit and Rate are kept in fields.
		exit.exit = Button(p, "Exit", exit.OnClick);
		exit.rate = Button(p, "Rate", exit.OnClick);
		Button(p, "Close", exit.OnClick);
		return exit;
	}

	private static void Store()
	{
		StoreFps1 s = Panel<StoreFps1>("StoreFps1", out GameObject p, false);
		s.storeFps1 = p;
		Action click = s.OnClick;
		s.coins = Label(p, "coins");
		// Tab buttons in the order of ShowSelectedTab: level, weapon, shop, rank, setting.
		string[] tabs = { "LevelBtn", "weaponBtn", "ShopBtn", "rankBtn", "SettingBtn" };
		// Each entry is the tab's "selected" child, not the button itself.
		s.selectedTab = new Transform[tabs.Length];
		for (int i = 0; i < tabs.Length; i++)
		{
			s.selectedTab[i] = Child(Button(p, tabs[i], click), "selected").transform;
		}
		Buttons(p, click, "PlayBtn", "ExitBtn", "CoinsBtn", "ACBtn");
		s.giftObj = Button(p, "TryGun", click);
		Button(p, "WVFreeCoinsBtn", click);
		s.slider = Slider(p, "progress", null);
		// The store's progress slider starts hidden.
		s.slider.gameObject.SetActive(false);
		s.shopFps1 = Child(p, "shop");
		// The weapon and level pages are filled by their own helpers but use the same click
		// handler.
		StoreWeapons(s, Child(p, "weapon"), click);
		StoreLevels(s, Child(p, "level"), click);
		GameObject set = s.setFps1 = Child(p, "setting");
		s.sensitivity = Slider(set, "sensitivity", s.SensitivityChange);
		s.sensitivityValue = Label(set, "sensitivityValue");
		s.smoothSpeedSlider = Slider(set, "smoothSpeed", s.SmoothSpeedChange);
		s.smoothSpeedLabel = Label(set, "smoothSpeedValue");
		s.defense = Label(set, "defense");
		s.input = Label(set, "input");
		Button(set, "Upgrade", click);
		GameObject rank = s.rankFps1 = Child(p, "rank");
		// Four maps, each with three mode labels and three buttons.
		s.levelModes = new UILabel[4];
		s.customModes = new UILabel[4];
		s.hostageModes = new UILabel[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject map = Child(rank, "Map" + (i + 1));
			s.levelModes[i] = Label(map, "bomb");
			s.customModes[i] = Label(map, "competitive");
			s.hostageModes[i] = Label(map, "hostage");
			// The three button names are the same under every map; only their parent, Map1 to
			// Map4, differs.
			Buttons(map, click, "Map1Mode1", "Map1Mode2", "Map1Mode3");
		}
	}

	private static void StoreWeapons(StoreFps1 s, GameObject w, Action click)
	{
		s.wpFps1 = w;
		s.wpName = Label(w, "name");
		s.power = Label(w, "power");
		s.frate = Label(w, "rate");
		s.clips = Label(w, "clips");
		s.price = Label(w, "price");
		// The weapon sprite with the eight models beside it.
		GameObject show = Child(w, "show");
		// The weapon sprite starts as 1AK47.
		s.weapon = Sprite(show, "weapon", "1AK47");
		// Eight model children are made under "show" but not kept in fields.
		foreach (string model in new[] { "ak47", "mp5", "groza", "m16", "awp", "m249", "blt", "deagle" })
		{
			Child(show, model);
		}
		s.buyBtn = Button(w, "BuyBtn", click);
		Label(s.buyBtn, "Price");
		s.watchBtn = Button(w, "Watch", click);
		Label(s.watchBtn, "Label");
		s.buyClipBtn = Button(w, "BuyClipBtn", click);
		s.clipPrice = Label(s.buyClipBtn, "clipPrice");
		s.equipBtn = Button(w, "EquipBtn", click);
		s.equip = Child(w, "equiped");
		// Eight rows, WeaponW1 to WeaponW8, each with a name, price, sprite and lock. wpList keeps
		// the row transforms in order.
		s.wpList = new Transform[8];
		for (int i = 0; i < 8; i++)
		{
			GameObject row = Button(w, "WeaponW" + (i + 1), click);
			Label(row, "Name");
			Label(Child(row, "Price"), "Price");
			Sprite(row, "Sprite");
			Child(row, "lock");
			s.wpList[i] = row.transform;
		}
	}

	private static void StoreLevels(StoreFps1 s, GameObject page, Action click)
	{
		s.mapFps1 = page;
		s.modeDesc = Label(page, "modeDesc");
		// Three mode buttons; selectModes keeps each one's "selected" child, in this order.
		string[] modes = { "01CompetitiveBtn", "02BreakBombBtn", "03RescueHostageBtn" };
		s.selectModes = new Transform[modes.Length];
		for (int i = 0; i < modes.Length; i++)
		{
			s.selectModes[i] = Child(Button(page, modes[i], click), "selected").transform;
		}
		// Each map's highlight, with its "lock COIN" price beside it.
		s.maps = new Transform[5];
		for (int i = 0; i < 5; i++)
		{
			// Buttons mission01 to mission05; each keeps its "map" highlight in maps and gets a
			// Result label under "lock COIN".
			GameObject mission = Button(page, "mission0" + (i + 1), click);
			s.maps[i] = Child(mission, "map").transform;
			Label(Child(mission, "lock COIN"), "Result");
		}
		GameObject levels = Child(page, "levels");
		s.level = levels.transform;
		// Nine buttons, Level1 to Level9, are not kept in fields; only their parent is kept, in
		// s.level.
		for (int i = 1; i <= 9; i++)
		{
			GameObject level = Button(levels, "Level" + i, click);
			Label(level, "Num1");
			Sprite(level, "Background");
			Child(level, "Stars1");
			Child(level, "Stars2");
			Child(level, "Stars3");
		}
		GameObject lr = Child(page, "lr");
		s.lr = lr.transform;
		Buttons(lr, click, "PreBtn", "NextBtn");
		GameObject set = Child(page, "gangsterAndAi");
		s.gangsterAndAiSet = set.transform;
		Buttons(set, click, "Add", "Reduce");
		s.eCount = Label(set, "eCount");
		// This ai slider calls AiSliderChange, while the GCountAndAiUI ai slider was given no
		// callback.
		s.eAiSlider = Slider(set, "ai", s.AiSliderChange);
		s.m4a1Obj = Child(page, "m4a1");
		s.m249Obj = Child(page, "m249");
		s.allGunsObj = Child(page, "allGuns");
	}
}
