/*
 * Runs the main menu. On the first scene start it shows the menu; on later starts it skips
 * straight to a randomly chosen store panel, because bStarted is static and stays true. Button
 * clicks are routed by the clicked object's name to store panels, sharing, rating, links or exit,
 * and a click sound follows every case.
 */
using Cloud;
using UnityEngine;

public class MenuFps1 : MonoBehaviour
{
    public static MenuFps1 menuScript;

    public GameObject menuFps1;
    public GameObject exit;
    /// <summary>
    /// Static, so it survives scene reloads and tells a first start from a return to this scene.
    /// </summary>
    public static bool bStarted = false;

    // Use this for initialization
    void Start()
    {
        // Keeps the screen awake while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        PlayerRManager.player.blood = 100f;
        menuScript = this;
        if (!bStarted)
        {
            ShowMenu();
        }
        else
        {
            // The integer Range excludes its upper bound, so it returns 0 or 1 and each panel
            // opens half the time.
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                StoreFps1.storeScript.ShowWp();
                menuFps1.SetActive(false);
            }
            else
            {
                StoreFps1.storeScript.ShowLevel(false);
                menuFps1.SetActive(false);
            }
        }
        bStarted = true;
    }

    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // Escape exits by the same path as the exit button.
            ShowExitDeleay();
        }
    }

    private void ShowStore()
    {
        StoreFps1.storeScript.ShowLevel(false);
        menuFps1.SetActive(false);
    }

    public void OnClick()
    {
        string name = UIButton.current.gameObject.name;
        Debug.Log(name);
        switch (name)
        {
            case "GetFreeCoin":
                break;
            case "PlayBtn":
                {
                    // The first press after a game has started only sets the flag and stays on the
                    // menu; every other press opens the level store.
                    if (!GameR.bShowedFirstAd && GameR.gameManager.bStartedGame)
                    {
                        GameR.bShowedFirstAd = true;
                    }
                    else
                    {
                        ShowStore();
                    }
                }
                break;
            case "ShopBtn":
                StoreFps1.storeScript.ShowShop();
                menuFps1.SetActive(false);
                break;
            case "SettingBtn":
                StoreFps1.storeScript.ShowSetting();
                menuFps1.SetActive(false);
                break;
            case "MoreBtn":
                break;
            case "ExitBtn":
                {
                    ShowExitDeleay();
                }
                break;
            case "ShareBtn":
                GameManager.ShareOther();
                break;
            case "RateBtn":
                GameManager.RateGame();
                break;
            case "Game1":
                GameManager.OpenDownload("com.ixdanex.shootsniper");
                break;
            case "PrivateBtn":
                GameManager.OpenPrivateURL();
                break;
        }
        // Plays for every click, including names that match no case.
        GameSoundResR.gameSoundRes.ButtonClick();
    }

    private void ShowExitDeleay()
    {
        // Hides the exit object before the exit call is made.
        exit.SetActive(false);
        ShowExitDeleayAd();
    }

    private void ShowExitDeleayAd()
    {
        CaldalinSDK.Instance.UnityExit();
    }

    private void ShowMore()
    {
    }

    public void ShowMenu()
    {
        GameR.gameState = GameState.MENU;
        menuFps1.SetActive(true);
    }
}
