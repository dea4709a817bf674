/*
 * Drives the map-selection panel: a clicked button picks a map by number, ShowMapSelf updates the
 * unlock widgets and the current map, and the ShowSelectedMap coroutine wipes the map sprite
 * closed, swaps it, then wipes it open again. The static mapIndex outlives the panel, so reopening
 * it starts from the last chosen map. bPress blocks new picks until the wipe finishes.
 */
using UnityEngine;

public class MapUI : MonoBehaviour
{
    public static MapUI mapScript;
    /// <summary>
    /// Map number taken from the button name, counted from 1; maps are looked up at mapIndex - 1.
    /// </summary>
    private static int mapIndex = 1;
    private static int activeMapIndex = 1;
    public GameObject mapUI;

    public UISprite map;
    public UILabel unLockDesc;
    public GameObject unlockAllMap;
    public GameObject unlockOneMap;

    /// <summary>
    /// bChange marks the closing half of the wipe and bOpen the opening half; the coroutine keeps
    /// running while either is set.
    /// </summary>
    private bool bChange = false;
    private bool bOpen = false;
    private string mapName;
    private bool bPress = false;
    private float fillStep = 0.01f;
	// Use this for initialization
	void Start ()
	{
	    mapScript = this;
        mapUI.SetActive(false);
	}

    void Update()
    {
        
    }

    public void MapBtnResponse()
    {
        string name = BtnClick.btnname;
        if (name.EndsWith("Map"))
        {
            if (!bPress)
            {
                // "Map3" becomes 3; int.Parse throws if what is left after removing "Map" is not a
                // number.
                mapIndex = int.Parse(name.Replace("Map", string.Empty));
                bChange = true;
                bPress = true;
                ShowMapSelf();
            }
        }
        else if(name.Equals(("UnlockMapOne")))
        {
            GameR.mapManager.SetCurUnlockMap(GameR.mapManager.GetMapByIndex(mapIndex - 1));
        }
        else if(name.Equals("BackBtn"))
        {
            mapUI.SetActive(false);
            RecommandEquiped.recommandEquipedScript.ShowRecommandEquiped(true);
        }
    }

    public void StartGame()
    {
        UpgradeTjUI.upgradeTjUIScript.ShowUpgradeTj(true);
    }

    private System.Collections.IEnumerator ShowSelectedMap()
    {
        if (bChange)
        {
            // The step grows each tick, so the wipe speeds up as it closes: starting at fill 1 and
            // step 0.01, the fill goes 0.99, 0.97, 0.94.
            map.fillAmount -= fillStep;
            fillStep += 0.01f;
            if (map.fillAmount < 0.02f)
            {
                map.spriteName = mapName;
                bChange = false;
                bOpen = true;
            }
        }
        if (bOpen)
        {
            map.fillAmount += fillStep;
            fillStep -= 0.01f;
            // Only an exact fill of 1 ends the opening and clears bPress, which lets the next map
            // pick through.
            if (map.fillAmount == 1)
            {
                bOpen = false;
                bPress = false;
            }
        }
        yield return new WaitForSeconds(0.05f);
        // The coroutine starts a new copy of itself every 0.05 seconds instead of looping.
        if(bChange || bOpen)
            StartCoroutine(ShowSelectedMap());
    }

    public void ShowMap(bool bShow)
    {
        if (bShow)
        {
            // The current map is set to 1, but the map shown is whatever the static mapIndex still
            // holds.
            GameR.mapManager.curMapIndex = 1;
            mapUI.SetActive(true);
            GameR.SetGameState(GameState.MAP);
            bChange = true;
            bPress = true;
            ShowMapSelf();
        }
        else
        {
            mapUI.SetActive(false);
        }
  
    }

    public void ShowMapSelf()
    {
        int index = 0;
        mapName = "map" + mapIndex;
        // Counts the active maps among the first five; with two or more, the unlock-all button is
        // hidden.
        for (int i = 0; i < 5; i++)
        {
            MapR map = GameR.mapManager.GetMapByIndex(i);
            if (map.active)
            {
                index++;
            }
        }

        if (index >= 2)
        {
            unlockAllMap.SetActive(false);
        }
        else
        {
            unlockAllMap.SetActive(true);
        }
        MapR mapSelected = GameR.mapManager.GetMapByIndex(mapIndex - 1);
        if (!mapSelected.active)
        {
            unLockDesc.transform.parent.gameObject.SetActive(true);
            unlockOneMap.SetActive(true);
        }
        else
        {
            unLockDesc.transform.parent.gameObject.SetActive(false);
            // The current map changes only when the selected map is active; a locked map shows the
            // unlock widgets instead.
            GameR.mapManager.SetCurMapIndex(mapIndex);
            unlockOneMap.SetActive(false);
        }
        Debug.Log("GameR.mapManager.SetCurMapIndex:" + GameR.mapManager.curMapIndex);
        StartCoroutine(ShowSelectedMap());
    }

    void OnDestroy()
    {
        mapScript = null;
        MonoBehaviour.print("Map UI Destroy");
    }
}
