/*
 * Drives a store screen built from NGUI widgets: one set of panels (weapons, shop, settings, map
 * and level select, rank) is switched on at a time by the Show methods, and each also sets
 * GameR.gameState and refreshes its labels from the GameR managers and PlayerRManager.player.
 * OnClick handles every button by the clicked object's name, changes shared state such as curWp,
 * curPage, the current map and the mode, then redraws the matching panel. Level selection is split
 * between this class and static curSelectLevel fields on the mode managers, so ShowLevel(false)
 * resets the choice and ShowLevel(true) reads it back. Starting a game either opens level info or
 * loads the map scene and enters the PROGRESS state, in which OnClick ignores every click.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

/// <summary>
/// Awake stores the instance in storeScript, which other scripts and the PlayBtn case use to reach
/// this store.
/// </summary>
public class StoreFps1 : MonoBehaviour {
    public static StoreFps1 storeScript;

    /// <summary>
    /// storeFps1 is the store root; the other five are panels that the Show methods turn on or off
    /// so that only the one for the chosen tab stays active.
    /// </summary>
    public GameObject storeFps1;
    public GameObject wpFps1;
    public GameObject shopFps1;
    public GameObject setFps1;
    public GameObject mapFps1;
    public GameObject rankFps1;

    public Transform wpBtn;
    public Transform shopBtn;
    public Transform setBtn;
    public Transform mapBtn;
    public Transform rankBtn;
    /// <summary>
    /// Highlight markers by tab index, as the Show methods pass them: 0 level select, 1 weapons, 2
    /// shop, 3 rank, 4 settings.
    /// </summary>
    public Transform[] selectedTab;

    public UILabel coins;

    /// <summary>
    /// maps[i] is the selection marker for map number i + 1; its parent also holds the "lock COIN"
    /// price tag that ShowLevel fills.
    /// </summary>
    public Transform[] maps;
    public Transform[] selectModes;
    public Transform[] modes;

    public UISprite mapSprite;

    public UILabel wpName;
    public UISprite weapon;
    public UILabel power;
    public UILabel frate;
    public UILabel price;
    public GameObject buyBtn;
    public GameObject watchBtn;
    public GameObject buyClipBtn;
    public UILabel clipPrice;
    public GameObject equipBtn;
    public GameObject equip;
    public UILabel clips;
    /// <summary>
    /// One entry per weapon index; ShowWp looks up the Name, Price/Price, Sprite and lock children
    /// by name, so each entry needs all of them.
    /// </summary>
    public Transform[] wpList;
    /// <summary>
    /// Ratio of the weapon widget's size to the size of the 1AK47 atlas sprite, set in Awake.
    /// </summary>
    float wpScaleX;
    float wpScaleY;
    public UISlider smoothSpeedSlider;
    public UILabel smoothSpeedLabel;
    public UISlider sensitivity;
    public UILabel sensitivityValue;
    public UILabel defense;
    public UILabel input;

    public UILabel[] levelModes;
    public UILabel[] customModes;
    public UILabel[] hostageModes;

    public GameObject wVFreeCoinsBtn;

    public GameObject m4a1Obj;
    public GameObject m249Obj;
    public GameObject allGunsObj;
    public GameObject giftObj;
    /// <summary>
    /// Index of a randomly chosen unowned gun from ShowRandowGun, or -1 when every gun is owned;
    /// the TryGun case casts it to GUNS.
    /// </summary>
    int tryGun = 0;

    //武器
    int curWp = 0;
    public Transform level;
    public Transform lr;
    public Transform gangsterAndAiSet;
    public UILabel modeDesc;
    /// <summary>
    /// Zero-based page of the level grid; each page holds levelCount levels, so page 1 starts at
    /// level 10.
    /// </summary>
    int curPage = 0;
    public UILabel eCount;
    int levelCount = 9;
    /// <summary>
    /// Local copy of the level picked in the current mode; ShowMapsInfo either pushes it to the
    /// mode manager's static field or pulls it back from there.
    /// </summary>
    int curSelectLevel = 1;
    /// <summary>
    /// loadScene rebuilds it as "map" followed by the current map index, for example "map3".
    /// </summary>
    public static string LScene = "map";
    /// <summary>
    /// Needs weapon and its atlas assigned and a sprite named 1AK47 in that atlas. Example: a
    /// widget 240 wide over a sprite 120 wide gives wpScaleX = 2.
    /// </summary>
    private void Awake()
    {

        wpScaleX = weapon.localSize.x / weapon.atlas.GetSprite("1AK47").width;
        wpScaleY = weapon.localSize.y / weapon.atlas.GetSprite("1AK47").height;
        storeScript = this;
    }
    /// <summary>
    /// Picks the try-gun offer once; when every weapon is owned there is nothing to offer, so the
    /// gift object is hidden.
    /// </summary>
    void Start()
    {
        tryGun = ShowRandowGun();

        if (tryGun == -1)
        {
            giftObj.SetActive(false);
        }
    }

    void Update()
    {
    }

    /// <summary>
    /// Refreshes only the coin label; Reward calls it after a coin reward.
    /// </summary>
    public void updateStoreFps1()
    {
        coins.text = "" + PlayerRManager.player.coins;
    }

    /// <summary>
    /// Called from PlayBtn once the level page is showing. Hostage rescue opens the level info view
    /// instead of loading; every other mode loads the scene whose build index equals curMapIndex
    /// and then enters PROGRESS through ShowProgressUI.
    /// </summary>
    void StartGameDeleay()
    {
        GameMode gm = GameR.modeManager.curMode;
        if (gm == GameMode.HostageRescue)
        {
            LevelInfoFps1.levelInfoFps1.ShowLevelInfo(true);

        }
        else
        {
            SceneManager.LoadScene(GameR.mapManager.curMapIndex);
            ShowProgressUI();
        }
    }
    /// <summary>
    /// The action is chosen by the clicked object's name; after the switch, prefix checks handle
    /// the Level and WeaponW buttons, and the click sound plays unless a case cleared playSound or
    /// returned early.
    /// </summary>
    public void OnClick()
    {
        // While a scene is loading, clicks are ignored entirely and no sound plays.
        if (GameR.gameState == GameState.PROGRESS)
        {
            return;
        }
        bool playSound = true;
        String name = UIButton.current.gameObject.name;

        switch (name)
        {
            case "TryGun":
                TryGun.tryGunScript.Show(true, (GUNS)tryGun);
                break;
            case "GetFreeCoin":
                break;
            case "Task":
                break;
            case "Game1":
                // Opens a download page through GameManager for a fixed package id.
                GameManager.OpenDownload("com.ixdanex.shootsniper");

                break;
            case "ACBtn":
                int max = 0;
                for (int i = 0; i < 5; i++)
                {
                    PlayerRManager.player.getCTJ(i + 1);
                    if (max < (int)(PlayerRManager.player.CWin * 0.3f))
                    {
                        max = (int)(PlayerRManager.player.CWin * 0.3f);
                    }

                    int bombLevel = GameR.modeManager.getBombBreakModeLevel(i);
                    if (max < bombLevel)
                    {
                        max = bombLevel;
                    }
                    int hostageLevel = GameR.modeManager.getHostageRescueModeLevel(i);
                    if (max < hostageLevel)
                    {
                        max = hostageLevel;
                    }
                }
                GameManager.ShowAchievementsRequested();
                break;
            case "DHModeBtn":
                break;
            // Hides every panel and the map before handing control back to the main menu.
            case "ExitBtn":
                HideAll();
                MenuFps1.menuScript.ShowMenu();

                break;
            case "weaponBtn":
                ShowWp();
                break;
            case "ShopBtn":
                ShowShop();
                break;
            case "LevelBtn":
                ShowLevel(false);
                break;
            case "SettingBtn":
                ShowSetting();
                break;
            case "rankBtn":
                ShowRank();
                break;
            case "CoinsBtn":
                ShowShop();
                break;
            case "FreeCoinsBtn":
                break;
            case "WVFreeCoinsBtn":
                break;
            // A press from any other page only opens level select; the game starts on a press made
            // while the level page is showing (state LEVEL).
            case "PlayBtn":
                if (GameR.gameState != GameState.LEVEL)
                {
                    storeScript.ShowLevel(false);
                    return;
                }
                else
                {
                    StartGameDeleay();
                }
                break;
            // Map cases use 1-based numbers for SetCurMapIndex and 0-based ones for GetMapByIndex,
            // so mission03 checks map 2 and selects map 3. Missions 01 and 02 are selected without
            // an ownership check.
            case "mission01":
                GameR.mapManager.SetCurMapIndex(1);
                ShowLevel(false);
                break;
            case "mission02":
                GameR.mapManager.SetCurMapIndex(2);
                ShowLevel(false);
                break;
            case "mission03":
                MapR mission03 = GameR.mapManager.GetMapByIndex(2);
                if (mission03.active)
                {
                    GameR.mapManager.SetCurMapIndex(3);
                    ShowLevel(false);
                }
                else
                {
                    // A locked map is bought as one unit at its price. A positive return from
                    // Shop.Buy counts as success, and only then is the map selected, unlocked and
                    // redrawn; otherwise nothing changes here.
                    if (Shop.Buy(1, mission03.price) > 0)
                    {
                        GameR.mapManager.SetCurMapIndex(3);
                        mission03.setActive(true);
                        ShowLevel(false);
                    }
                }
                break;
            case "mission04":
                MapR mission04 = GameR.mapManager.GetMapByIndex(3);
                if (mission04.active)
                {
                    GameR.mapManager.SetCurMapIndex(4);
                    ShowLevel(false);
                }
                else
                {
                    if (Shop.Buy(1, mission04.price) > 0)
                    {
                        GameR.mapManager.SetCurMapIndex(4);
                        mission04.setActive(true);
                        ShowLevel(false);
                    }
                }
                break;
            case "mission05":
                MapR mission05 = GameR.mapManager.GetMapByIndex(4);
                if (mission05.active)
                {
                    GameR.mapManager.SetCurMapIndex(5);
                    ShowLevel(false);
                }
                else
                {
                    if (Shop.Buy(1, mission05.price) > 0)
                    {
                        GameR.mapManager.SetCurMapIndex(5);
                        mission05.setActive(true);
                        ShowLevel(false);
                    }
                }
                break;
            // Paging back stops at page 0; NextBtn has no upper limit in this class.
            case "PreBtn":
                if (curPage <= 0)
                {
                    return;
                }
                curPage--;
                ShowLevel(false);
                break;
            case "NextBtn":
                curPage++;
                ShowLevel(false);
                break;
            // The product id passed to OpenPay is the lowercase text of the GUNS value for curWp,
            // and Pay runs as its callback. playSound is cleared because the buy sound plays
            // instead of the click.
            case "BuyBtn":
                playSound = false;
                GameSoundResR.gameSoundRes.PlayBuyBullet();
                GameManager.OpenPay(("" + (GUNS)curWp).ToLower(), Pay, true);
                break;
            case "Watch":
                break;
            case "BuyClipBtn":
                // Clips can only be bought for an owned gun. Shop.Buy(5, cp) returns how many were
                // bought, and that count is added to the clip total before ShowWp redraws it.
                WeaponR wr = GameR.weaponManager.GetWeapon(curWp);
                if (!wr.active)
                {
                    ShowMessage.msg.showMsg(GameStringR.cantBuyBullet);
                    return;
                }
                int cp = wr.getClipPrice();

                int count = Shop.Buy(5, cp);
                if (count >0)
                {
                    wr.setClips(wr.clips + count, false);
                    ShowWp();
                    GameR.gameSoundRes.PlayBuyBullet();
                }
                break;
            // Equips curWp and redraws, so the equipped marker replaces the equip button.
            case "EquipBtn":
                playSound = false;
                GameSoundResR.gameSoundRes.PlayEquip();
                GameR.weaponManager.EquipeGun(curWp);
                ShowWp();
                break;
            case "Upgrade":
                int amount;
                // If the text does not parse, TryParse leaves amount at 0, and nothing is bought.
                int.TryParse(input.text, out amount);
                if (amount > 0)
                {
                    // Each defense point costs one unit; whatever count Shop.Buy returns is added
                    // to defense, and the settings page is redrawn to show it.
                    int bought = Shop.Buy(amount, 1);
                    if (bought > 0)
                    {
                        PlayerRManager.player.setDefense(PlayerRManager.player.defense + bought);
                        ShowSetting();
                    }
                }
                break;
            // Each mode button sets the mode and redraws level select with ShowLevel(false), which
            // resets the selected level to the highest unlocked one.
            case "02BreakBombBtn":
                GameR.modeManager.setCurMode(GameMode.BreakBomb);
                ShowLevel(false);
                break;
            case "03RescueHostageBtn":
                GameR.modeManager.setCurMode(GameMode.HostageRescue);
                ShowLevel(false);
                break;
            case "01CompetitiveBtn":
                GameR.modeManager.setCurMode(GameMode.CompetitiveMode);
                ShowLevel(false);
                break;
            // eCount is held statically on GangsterQModeManager. Add has no cap here, while Reduce
            // refuses at 2 or less, so these buttons never take it below 2.
            case "Add":
                GangsterQModeManager.eCount++;
                eCount.text = "" + GangsterQModeManager.eCount;
                break;
            case "Reduce":
                if (GangsterQModeManager.eCount <= 2)
                {
                    return;
                }
                GangsterQModeManager.eCount--;
                eCount.text = "" + GangsterQModeManager.eCount;
                break;
            // The map number is parsed from the parent's name with "Map" removed, so a parent
            // named Map3 gives 3 and picks the MAP3 leaderboard id. A number outside 1 to 4
            // submits nothing but still opens the leaderboards, and a remainder that isn't a
            // number makes int.Parse throw.
            case "Map1Mode1":
                switch (int.Parse(UIButton.current.transform.parent.name.Replace("Map", "")))
                {
                    case 1:
                        GameManager.submitScore("LEADERBOARD_ID_MODE1_MAP1", GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1));
                        break;
                    case 2:
                        GameManager.submitScore("LEADERBOARD_ID_MODE1_MAP2", GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1));
                        break;
                    case 3:
                        GameManager.submitScore("LEADERBOARD_ID_MODE1_MAP3", GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1));
                        break;
                    case 4:
                        GameManager.submitScore("LEADERBOARD_ID_MODE1_MAP4", GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1));
                        break;
                }
                GameManager.ShowLeaderboardsRequested();
                break;
            // Parses the map number the same way as Map1Mode1, and here the number also selects
            // which map's wins are loaded.
            case "Map1Mode2":
                int mapNumber = int.Parse(UIButton.current.transform.parent.name.Replace("Map", ""));
                // getCTJ loads the map's competitive wins into CWin, which is submitted, as the rank
                // page shows it.
                PlayerRManager.player.getCTJ(mapNumber);
                switch (mapNumber)
                {
                    case 1:
                        GameManager.submitScore("LEADERBOARD_ID_MODE2_MAP1", PlayerRManager.player.CWin);
                        break;
                    case 2:
                        GameManager.submitScore("LEADERBOARD_ID_MODE2_MAP2", PlayerRManager.player.CWin);
                        break;
                    case 3:
                        GameManager.submitScore("LEADERBOARD_ID_MODE2_MAP3", PlayerRManager.player.CWin);
                        break;
                    case 4:
                        GameManager.submitScore("LEADERBOARD_ID_MODE2_MAP4", PlayerRManager.player.CWin);
                        break;
                }
                GameManager.ShowLeaderboardsRequested();
                break;
            case "Map1Mode3":
                switch (int.Parse(UIButton.current.transform.parent.name.Replace("Map", "")))
                {
                    case 1:
                        GameManager.submitScore("LEADERBOARD_ID_MODE3_MAP1", GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1));
                        break;
                    case 2:
                        GameManager.submitScore("LEADERBOARD_ID_MODE3_MAP2", GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1));
                        break;
                    case 3:
                        GameManager.submitScore("LEADERBOARD_ID_MODE3_MAP3", GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1));
                        break;
                    case 4:
                        GameManager.submitScore("LEADERBOARD_ID_MODE3_MAP4", GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1));
                        break;
                }
                GameManager.ShowLeaderboardsRequested();
                break;
        }

        // Level buttons are named Level1 to Level9 within a page; LevelBtn also starts with
        // "Level" and is excluded. The page offset makes the number absolute: Level4 on page 1
        // gives 4 + 9 × 1 = 13.
        if (name.StartsWith("Level") && name != "LevelBtn")
        {
            int curlevel = int.Parse(name.Replace("Level", "")) + levelCount * curPage;
            Debug.Log("level:" + curlevel);
            int unlockLevel = 1;
            switch (GameR.modeManager.curMode)
            {
                case GameMode.BreakBomb:
                    unlockLevel = GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1);
                    break;
                case GameMode.HostageRescue:
                    unlockLevel = GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex - 1);
                    break;
                case GameMode.CompetitiveMode:
                    break;

            }

            // Only unlocked levels can be picked, and in CompetitiveMode unlockLevel stays 1. The
            // pick is stored on the mode manager before ShowLevel(true), which reads it back and
            // highlights it.
            if (curlevel <= unlockLevel)
            {
                switch (GameR.modeManager.curMode)
                {
                    case GameMode.BreakBomb:
                        BreakBombModeManager.curSelectLevel = curlevel;
                        break;
                    case GameMode.HostageRescue:
                        HostageRescueModeManager.curSelectLevel = curlevel;
                        break;
                    case GameMode.CompetitiveMode:
                        break;

                }
                ShowLevel(true);
            }
        }
        else if (name.StartsWith("WeaponW"))
        {
            curWp = int.Parse(name.Replace("WeaponW", "")) - 1;
            ShowWp();
        }
        if (playSound)
            GameSoundResR.gameSoundRes.ButtonClick();
    }

    /// <summary>
    /// Turns on only the marker at tabIndex; an index outside the array turns all of them off.
    /// </summary>
    public void ShowSelectedTab(int tabIndex)
    {
        for (int i = 0; i < selectedTab.Length; i++)
        {
            if (i == tabIndex)
            {
                selectedTab[i].gameObject.SetActive(true);
            }
            else
            {
                selectedTab[i].gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Opens the weapons tab and fills it for curWp: the preview model, the stats, the buy and
    /// equip buttons, then the side list for every entry in wpList.
    /// </summary>
    public void ShowWp()
    {
        GameR.gameState = GameState.WEAPON;
        storeFps1.SetActive(true);
        wpFps1.SetActive(true);
        shopFps1.SetActive(false);
        setFps1.SetActive(false);
        mapFps1.SetActive(false);
        rankFps1.SetActive(false);
        MapFps1.mapScript.HideMap();
        ShowSelectedTab(1);
        WeaponR wr = GameR.weaponManager.GetWeapon(curWp);
        wpName.text = "" + wr.name;
        weapon.spriteName = wr.spriteName;
        power.text = "" + wr.attackPower;
        frate.text = "" + wr.FRATES;
        clips.text = "" + wr.clips;

        // All eight named models are hidden first and then the one for curWp is shown, so an index
        // above 7 leaves none visible. Find searches only the direct children of the weapon
        // sprite's parent.
        weapon.transform.parent.Find("ak47").gameObject.SetActive(false);
        weapon.transform.parent.Find("mp5").gameObject.SetActive(false);
        weapon.transform.parent.Find("groza").gameObject.SetActive(false);
        weapon.transform.parent.Find("m16").gameObject.SetActive(false);
        weapon.transform.parent.Find("awp").gameObject.SetActive(false);
        weapon.transform.parent.Find("m249").gameObject.SetActive(false);
        weapon.transform.parent.Find("blt").gameObject.SetActive(false);
        weapon.transform.parent.Find("deagle").gameObject.SetActive(false);
        switch (curWp)
        {
            case 0:
                weapon.transform.parent.Find("ak47").gameObject.SetActive(true);
                break;
            case 1:
                weapon.transform.parent.Find("mp5").gameObject.SetActive(true);
                break;
            case 2:
                weapon.transform.parent.Find("groza").gameObject.SetActive(true);
                break;
            case 3:
                weapon.transform.parent.Find("m16").gameObject.SetActive(true);
                break;
            case 4:
                weapon.transform.parent.Find("awp").gameObject.SetActive(true);
                break;
            case 5:
                weapon.transform.parent.Find("m249").gameObject.SetActive(true);
                break;
            case 6:
                weapon.transform.parent.Find("blt").gameObject.SetActive(true);
                break;
            case 7:
                weapon.transform.parent.Find("deagle").gameObject.SetActive(true);
                break;
        }



        // Owned guns offer clip buying and either the equip button or the equipped marker. Unowned
        // guns show the buy button with its price, and the watch label counts the ads still
        // needed: watchAds 3 with 1 watched shows 2.
        if (wr.active)
        {
            buyBtn.gameObject.SetActive(false);
            price.gameObject.SetActive(false);
            buyClipBtn.SetActive(true);
            // Shows the cost of five clips, the batch size that BuyClipBtn asks Shop.Buy for.
            clipPrice.text = "" + wr.clipPrice*5 + "";
            if (GameR.weaponManager.CheckCurGunEquiped(curWp))
            {
                equip.SetActive(true);
                equipBtn.SetActive(false);
            }
            else
            {
                equip.SetActive(false);
                equipBtn.SetActive(true);
            }
            watchBtn.SetActive(false);
        }
        else
        {
            buyClipBtn.SetActive(false);
            
            buyBtn.SetActive(true);
            watchBtn.SetActive(false);
            watchBtn.transform.Find("Label").GetComponent<UILabel>().text = string.Format(StringLc.WatchVideo, wr.watchAds - wr.WatchedAds);
            buyBtn.transform.Find("Price").GetComponent<UILabel>().text = string.Format(StringLc.NowPrice, wr.payPrice);
            equip.SetActive(false);
            equipBtn.SetActive(false);
        }
        // wr is reused for each list entry, so after this loop it no longer refers to curWp. A
        // price shows only for guns not yet owned, and the lock child is on only for the entry
        // equal to curWp.
        for (int i = 0; i < wpList.Length; i++)
        {
            wr = GameR.weaponManager.GetWeapon(i);
            UILabel wName = wpList[i].Find("Name").GetComponent<UILabel>();
            wName.text = wr.name;
            Transform wPriceT = wpList[i].Find("Price");
            UILabel wPrice = wPriceT.Find("Price").GetComponent<UILabel>();
            if (wr.active)
            {
                wPriceT.gameObject.SetActive(false);
            }
            else
            {
                wPrice.text = "" + wr.price;
                wPriceT.gameObject.SetActive(true);
            }

            UISprite wSprite = wpList[i].Find("Sprite").GetComponent<UISprite>();
            Transform lockObj = wpList[i].Find("lock");
            if (curWp == i)
            {
                lockObj.gameObject.SetActive(true);
            }
            else
            {
                lockObj.gameObject.SetActive(false);
            }
        }
        coins.text = "" + PlayerRManager.player.coins;

    }

    /// <summary>
    /// Fills four rows, one per map. The mode managers take 0-based indices and getCTJ a 1-based
    /// one, and getCTJ must run before CWin is read because it loads that map's wins into it.
    /// </summary>
    public void ShowRank()
    {
        GameR.gameState = GameState.WEAPON;
        storeFps1.SetActive(true);
        wpFps1.SetActive(false);
        shopFps1.SetActive(false);
        setFps1.SetActive(false);
        mapFps1.SetActive(false);
        rankFps1.SetActive(true);
        MapFps1.mapScript.HideMap();
        ShowSelectedTab(3);

        for (int i = 0; i < 4; i++)
        {
            levelModes[i].text = "" + GameR.modeManager.getBombBreakModeLevel(i);
            hostageModes[i].text ="" + GameR.modeManager.getHostageRescueModeLevel(i);
            PlayerRManager.player.getCTJ(i + 1);
            customModes[i].text ="" + PlayerRManager.player.CWin;
        }
    }

    /// <summary>
    /// Sets the SHOP2 state and shows the shop panel with the current coin total.
    /// </summary>
    public void ShowShop()
    {
        GameR.gameState = GameState.SHOP2;
        storeFps1.SetActive(true);
        wpFps1.SetActive(false);
        shopFps1.SetActive(true);
        setFps1.SetActive(false);
        mapFps1.SetActive(false);
        rankFps1.SetActive(false);
        MapFps1.mapScript.HideMap();
        ShowSelectedTab(2);
        coins.text = "" + PlayerRManager.player.coins;
    }

    /// <summary>
    /// Works like ShowSelectedTab, for the mode markers: 0 competitive, 1 bomb, 2 hostage.
    /// </summary>
    void ShowSelectedMode(int modeIndex)
    {
        for (int i = 0; i < selectModes.Length; i++)
        {
            if (i == modeIndex)
            {
                selectModes[i].gameObject.SetActive(true);
            }
            else
            {
                selectModes[i].gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Marks the current mode and sets its fixed description text; a mode other than these three
    /// leaves both unchanged.
    /// </summary>
    public void ShowMode()
    {
        GameMode gm = GameR.modeManager.curMode;
        switch (gm)
        {
            case GameMode.CompetitiveMode:
                modeDesc.text = "设置数量和AI";
                ShowSelectedMode(0);
                break;
            case GameMode.BreakBomb:
                ShowSelectedMode(1);
                modeDesc.text = "选择等级";
                break;
            case GameMode.HostageRescue:
                modeDesc.text = "选择等级";
                ShowSelectedMode(2);
                break;
        }
    }

    /// <summary>
    /// Shows the store root with every panel off, without changing the game state or hiding the
    /// map.
    /// </summary>
    public void ShowStoreOnly()
    {
        storeFps1.SetActive(true);
        wpFps1.SetActive(false);
        shopFps1.SetActive(false);
        setFps1.SetActive(false);
        mapFps1.SetActive(false);
        rankFps1.SetActive(false);
    }

    /// <summary>
    /// Redraws map and level select. With bSelectedLevel false the selected level resets to the
    /// highest unlocked one; with true it keeps the level already stored on the mode manager, as
    /// after a level click.
    /// </summary>
    public void ShowLevel(bool bSelectedLevel)
    {
        if (GameR.modeManager.curMode == GameMode.BreakBomb)
        {
            int level = GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1);
        }
        else
        {
            // Outside BreakBomb the three gun objects are hidden; in BreakBomb they are left as
            // they are.
            m4a1Obj.SetActive(false);
            m249Obj.SetActive(false);
            allGunsObj.SetActive(false);
        }
        ShowMode();
        GameR.gameState = GameState.LEVEL;
        storeFps1.SetActive(true);
        wpFps1.SetActive(false);
        shopFps1.SetActive(false);
        setFps1.SetActive(false);
        mapFps1.SetActive(true);
        rankFps1.SetActive(false);
        MapFps1.mapScript.HideMap();
        ShowSelectedTab(0);
        // Marks the selected map (curMapIndex is 1-based, maps is 0-based) and shows the "lock
        // COIN" tag with its price only for maps not yet owned.
        for (int i = 0; i < maps.Length; i++)
        {
            if (GameR.mapManager.curMapIndex == i + 1)
            {
                maps[i].gameObject.SetActive(true);
            }
            else
            {
                maps[i].gameObject.SetActive(false);
            }
            MapR map = GameR.mapManager.GetMapByIndex(i);
            Transform nameObj = maps[i].parent.Find("lock COIN");
            if (map.active)
            {
                nameObj.gameObject.SetActive(false);
            }
            else
            {
                nameObj.gameObject.SetActive(true);
                nameObj.Find("Result").GetComponent<UILabel>().text = ""+map.price;
            }

        }

        // Competitive mode shows the enemy count and AI panel instead of the level grid; the other
        // two modes show the grid and the page arrows.
        switch (GameR.modeManager.curMode)
        {
            case GameMode.CompetitiveMode:
                gangsterAndAiSet.gameObject.SetActive(true);
                level.gameObject.SetActive(false);
                lr.gameObject.SetActive(false);
                ShowAiAndECount();
                break;
            case GameMode.BreakBomb:
            case GameMode.HostageRescue:
                gangsterAndAiSet.gameObject.SetActive(false);
                lr.gameObject.SetActive(true);
                level.gameObject.SetActive(true);
                ShowMapsInfo(bSelectedLevel);
                break;
        }

        coins.text = "" + PlayerRManager.player.coins;
    }

    /// <summary>
    /// Fills the nine level slots of the current page. Each slot gets its absolute number (page 2,
    /// slot 3 gives 2 × 9 + 3 = 21), then a colour and stars by unlock state, and last a highlight
    /// if it is the selected level.
    /// </summary>
    void ShowMapsInfo(bool bSelectedLevel)
    {
        for (int i = 0; i < levelCount; i++)
        {
            int curLevel = curPage * levelCount + (i + 1);
            UILabel label = level.Find("Level" + (i + 1)).Find("Num1").GetComponent<UILabel>();
            UISprite ui = level.Find("Level" + (i + 1)).Find("Background").GetComponent<UISprite>();
            Transform star1 = level.Find("Level" + (i + 1)).Find("Stars1");
            Transform star2 = level.Find("Level" + (i + 1)).Find("Stars2");
            Transform star3 = level.Find("Level" + (i + 1)).Find("Stars3");
            label.text = "" + curLevel;
            // unlockLevel is the highest level reached in this mode on the current map; it comes
            // out the same for every slot.
            int unlockLevel = 1;
            switch (GameR.modeManager.curMode)
            {
                case GameMode.BreakBomb:
                    unlockLevel = GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1);
                    break;
                case GameMode.HostageRescue:
                    unlockLevel = GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex - 1);
                    break;
                case GameMode.CompetitiveMode:
                    break;

            }

            Debug.Log("modelevelmodelevelmodelevelmodelevelmodelevel:"+unlockLevel);

            // Unlocked slots get a green background and 0 to 3 stars from getStars; a star count
            // outside 0 to 3 leaves the stars as they were.
            if (unlockLevel >= curLevel)
            {
                Color c = new Color();
                c.a = 0.8588235f;

                c.r = 0.2196078f;
                c.g = 1;
                c.b = 0.2196078f;
                ui.color = c;
                switch (GameR.modeManager.getStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex - 1, curLevel))
                {
                    case 0:
                        star1.gameObject.SetActive(false);
                        star2.gameObject.SetActive(false);
                        star3.gameObject.SetActive(false);
                        break;
                    case 1:
                        star1.gameObject.SetActive(true);
                        star2.gameObject.SetActive(false);
                        star3.gameObject.SetActive(false); ;
                        break;
                    case 2:
                        star1.gameObject.SetActive(true);
                        star2.gameObject.SetActive(true);
                        star3.gameObject.SetActive(false); ;
                        break;
                    case 3:
                        star1.gameObject.SetActive(true);
                        star2.gameObject.SetActive(true);
                        star3.gameObject.SetActive(true);
                        break;
                }
            }
            else
            {
                // Locked slots turn grey and show no stars.
                Color c = new Color();
                c.a = 0.8588235f;

                c.r = 0.2196078f;
                c.g = 0.2196078f;
                c.b = 0.2196078f;
                ui.color = c;
                star1.gameObject.SetActive(false);
                star2.gameObject.SetActive(false);
                star3.gameObject.SetActive(false);
                Debug.Log("LevelLock");
            }
            // Without a prior pick, the selection becomes the highest unlocked level and is
            // written to the mode manager; with one, the stored pick is read back. This runs for
            // every slot and gives the same result each time.
            if (!bSelectedLevel)
            {
                curSelectLevel=unlockLevel;
                switch (GameR.modeManager.curMode)
                {
                    case GameMode.BreakBomb:
                        BreakBombModeManager.curSelectLevel = curSelectLevel;
                        break;
                    case GameMode.HostageRescue:
                        HostageRescueModeManager.curSelectLevel = curSelectLevel;
                        break;
                    case GameMode.CompetitiveMode:
                        break;

                }
                
            }
            else
            {
                switch (GameR.modeManager.curMode)
                {
                    case GameMode.BreakBomb:
                        curSelectLevel = BreakBombModeManager.curSelectLevel;
                        break;
                    case GameMode.HostageRescue:
                        curSelectLevel = HostageRescueModeManager.curSelectLevel;
                        break;
                    case GameMode.CompetitiveMode:
                        break;

                }
            }
            Debug.Log("curSelectLevelcurSelectLevelcurSelectLevelcurSelectLevel:"+curSelectLevel);
            // Set last, so the orange highlight overrides the green or grey colour on the selected
            // slot.
            if (curSelectLevel == curLevel)
            {
                Color c = new Color();
                c.a = 0.8588235f;

                c.r = 1;
                c.g = 0.7490196f;
                c.b = 0;
                ui.color = c;
            }
        }
    }

    /// <summary>
    /// Both sliders hold their values mapped as s × 0.5 − 0.1, which SensitivityChange and
    /// SmoothSpeedChange invert. setFps1 is turned on only after the values are set.
    /// </summary>
    public void ShowSetting()
    {
        GameR.gameState = GameState.SETTING;
        storeFps1.SetActive(true);
        wpFps1.SetActive(false);
        shopFps1.SetActive(false);
        mapFps1.SetActive(false);
        rankFps1.SetActive(false);
        MapFps1.mapScript.HideMap();

        // Sensitivity 1.0, for example, puts the slider at 0.4.
        sensitivity.value = GameR.sensitivityValue * 0.5f - 0.1f;
        sensitivityValue.text = "调整灵敏度:" + GameR.sensitivityValue;

        defense.text = "防御:" + PlayerRManager.player.defense;

        smoothSpeedSlider.value = GameR.smoothSpeed * 0.5f - 0.1f;
        smoothSpeedLabel.text = "平稳速度:" + GameR.smoothSpeed;
        setFps1.SetActive(true);
        ShowSelectedTab(4);
    }

    public void SensitivityChange()
    {
        // Inverts ShowSetting's mapping: a slider at 0.4 gives (0.4 + 0.1) × 2 = 1.0. Across the
        // slider's 0 to 1 range the value spans 0.2 to 2.2, and the label shows two decimals.
        GameR.sensitivityValue = (sensitivity.value + 0.1f) * 2;
        sensitivityValue.text = "调整灵敏度:" + GameR.sensitivityValue.ToString("0.00");
    }

    public void SmoothSpeedChange()
    {
        GameR.smoothSpeed = (smoothSpeedSlider.value + 0.1f) * 2;
        smoothSpeedLabel.text = "平稳速度:" + GameR.smoothSpeed.ToString("0.00");
    }
    /// <summary>
    /// Turns off the store root, every panel and the map; ExitBtn calls it before showing the menu.
    /// </summary>
    void HideAll()
    {
        storeFps1.SetActive(false);
        wpFps1.SetActive(false);
        shopFps1.SetActive(false);
        setFps1.SetActive(false);
        mapFps1.SetActive(false);
        rankFps1.SetActive(false);
        MapFps1.mapScript.HideMap();

    }
    /// <summary>
    /// Starts an async load of the scene named "map" plus curMapIndex and keeps the operation in
    /// GameR.async. With allowSceneActivation false, the loaded scene waits until CompleteSlider
    /// sets it to true.
    /// </summary>
    IEnumerator loadScene()
    {
        LScene = "map" + GameR.mapManager.curMapIndex;
        Debug.Log(LScene);
        GameR.async = Application.LoadLevelAsync(LScene);
        GameR.async.allowSceneActivation = false;
        yield return GameR.async;
    }

    /// <summary>
    /// ai is stored from 0 to 100 and the slider runs from 0 to 1, so ai 45 sets the slider to
    /// 0.45.
    /// </summary>
    public void ShowAiAndECount()
    {
        eCount.text = "" + GangsterQModeManager.eCount;
        eAiSlider.value = GangsterQModeManager.ai * 0.01f;
    }

    public void AiSliderChange()
    {
        // The cast drops the fraction: a slider at 0.457 stores 45.
        GangsterQModeManager.ai =(int) (eAiSlider.value * 100);
    }
    void OnGUI()
    {
    }

    public UISlider eAiSlider;
    public UISlider slider;

    /// <summary>
    /// Lets the pending load in GameR.async activate its scene, so GameR.async must already be set.
    /// </summary>
    public void CompleteSlider()
    {
        GameR.async.allowSceneActivation = true;
    }

    /// <summary>
    /// Passes the current sensitivity and smooth speed to GameR's setters, then enters PROGRESS,
    /// which blocks OnClick, and shows the loading slider.
    /// </summary>
    public void ShowProgressUI()
    {
        GameR.SetSensitivityValue(GameR.sensitivityValue);
        GameR.SetSmoothSpeed(GameR.smoothSpeed);
        GameR.SetGameState(GameState.PROGRESS);
        slider.gameObject.SetActive(true);
    }

    static Dictionary<string, int> eq;
    /// <summary>
    /// Refreshes the coin label after a reward.
    /// </summary>
    void Reward()
    {
        updateStoreFps1();
    }

    /// <summary>
    /// Counts one watched ad for curWp. When the count reaches watchAds the gun is unlocked, and it
    /// is also equipped when the active scene has build index 0; either way the weapon page is
    /// redrawn with the new count or ownership.
    /// </summary>
    public void Reward2()
    {
        WeaponR wr = GameR.weaponManager.GetWeapon(curWp);
        wr.WatchedAds++;
        if (wr.WatchedAds >= wr.watchAds)
        {
            wr.setActive(true, false);
            if (SceneManager.GetActiveScene().buildIndex == 0)
            {
                GameR.weaponManager.EquipeGun(curWp);
                PlayerRManager.player.setCurSelectedGun(curWp);
            }
            ShowWp();
            ShowMessage.msg.showMsg("解锁 " + (GUNS)curWp + " 成功.");
        }
        else
        {
            ShowWp();
        }
    }

    /// <summary>
    /// OpenPay's callback: unlocks curWp at once, equips it only when build index 0 is active, then
    /// redraws and shows a message naming the gun.
    /// </summary>
    public  void Pay()
    {
        WeaponR wr = GameR.weaponManager.GetWeapon(curWp);
        wr.setActive(true, false);
        if (SceneManager.GetActiveScene().buildIndex == 0)
        {
            GameR.weaponManager.EquipeGun(curWp);
            PlayerRManager.player.setCurSelectedGun(curWp);
        }
        ShowWp();
        ShowMessage.msg.showMsg("解锁 " + (GUNS)curWp + " 成功.");
    }

    ArrayList unownedGuns = new ArrayList();
    /// <summary>
    /// Returns a random unowned weapon index from 0 to 7, or -1 when every weapon is owned.
    /// unownedGuns is cleared each call, so results never carry over.
    /// </summary>
    public int ShowRandowGun()
    {
        unownedGuns.Clear();
        for (int i = 0; i < 8; i++)
        {
            if (!GameR.weaponManager.GetWeapon(i).active)
            {
                unownedGuns.Add(i);
            }
        }

        int gun = -1;
        if (unownedGuns.Count > 0)
        {
            // Random.Range with int arguments excludes the upper bound, so any list index can come
            // out: three unowned guns give 0 to 2.
            gun = (int)unownedGuns[UnityEngine.Random.Range(0, unownedGuns.Count)];
        }

        return gun;
    }
}
