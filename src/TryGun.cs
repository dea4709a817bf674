/*
 * Shows a panel offering a one-time try of a weapon, chosen by the caller or at random by the
 * recommendation panel. Opening it records the current game state and switches to TRYGUN. Closing
 * it restores that state along with the radar or game-over screen that went with it. Reward stores
 * the player's currently selected guns whose entries are active in the static fields. It then
 * equips the tried gun in scene 0, or switches to it during play, and closes the panel.
 */
using UnityEngine;

public class TryGun : MonoBehaviour {
	public static TryGun tryGunScript;
	public static GUNS preMainGun = GUNS.NULL;
	public static GUNS preSubGun = GUNS.NULL;
	public GameObject tryGunObj;
	/// <summary>
	/// Show(true) must set this before Show(false) restores it.
	/// </summary>
	GameState preGameState;
	
	GUNS curGun;
	void Awake()
	{
		tryGunScript = this;
		tryGunObj.SetActive(false);
	}
	public void Show(bool bShow, GUNS gun = GUNS.NULL)
	{
		if(bShow)
		{
			if (gun == GUNS.NULL) {
				int randomGun = WpRecommend.wpRecommendScript.ShowRandowGun ();
				// A value of -1 means no random gun could be offered, so the panel stays closed
				// and the game state is unchanged.
				if(randomGun == -1)
					return;
				gun = (GUNS)randomGun;
			}
			WeaponR w = GameR.weaponManager.GetWeapon ((int)gun);
			preGameState = GameR.gameState;
			GameR.gameState = GameState.TRYGUN;
			curGun = gun;
			ShowWeapon(bShow);
			UpdateData();
			
		}
		else
		{
			
			if((preGameState == GameState.HOME) || (preGameState == GameState.WPRECOMMEND))
			{
				PlayUI.playUIScript.ShowRader(true);
			}
			if(preGameState == GameState.QGAMEOVER)
			{
				OverUI.overUIScript.action();
			}
			ShowWeapon(false);
			GameR.gameState = preGameState;
		}
		
		tryGunObj.SetActive(bShow);
		
	}
	public void TryGunBtnResponse(string btnname)
	{
        switch (btnname)
        {
            case "WatchTry":
                break;
            case "Cancel":
            Show (false);
            break;
        }
	}
	
	
	void ShowWeapon(bool bShow)
	{

		// All eight models are hidden first so that only the one mapped to curGun, from AK47 as
		// Gun1 through Deagle as Gun8, can end up visible.
		Transform trans = tryGunObj.transform.Find("gunS");
		trans.Find ("Gun1").gameObject.SetActive(false);
		trans.Find ("Gun2").gameObject.SetActive(false);
		trans.Find ("Gun3").gameObject.SetActive(false);
		trans.Find ("Gun4").gameObject.SetActive(false);
        trans.Find("Gun5").gameObject.SetActive(false);
        trans.Find("Gun6").gameObject.SetActive(false);
        trans.Find("Gun7").gameObject.SetActive(false);
        trans.Find("Gun8").gameObject.SetActive(false);
        switch(curGun)
		{
		case GUNS.NULL:
			break;
		case GUNS.AK47:
			trans.Find("Gun1").gameObject.SetActive(bShow);
			break;
		case GUNS.MP5:
			trans.Find("Gun2").gameObject.SetActive(bShow);
			break;
		case GUNS.Groza:
			trans.Find("Gun3").gameObject.SetActive(bShow);
			break;
		case GUNS.M4A1:
			trans.Find("Gun4").gameObject.SetActive(bShow);
			break;
		case GUNS.AWP:
            trans.Find("Gun5").gameObject.SetActive(bShow);
			break;
		case GUNS.M249:
            trans.Find("Gun6").gameObject.SetActive(bShow);
			break;
		case GUNS.BLT:
            trans.Find("Gun7").gameObject.SetActive(bShow);
			break;
		case GUNS.Deagle:
            trans.Find("Gun8").gameObject.SetActive(bShow);
			break;
			
		}
		
	}
	
	void UpdateData()
	{
		WeaponR w = GameR.weaponManager.GetWeapon ((int)curGun);
		tryGunObj.transform.Find("name").GetComponent<UILabel>().text = w.name;
		tryGunObj.transform.Find("desc").GetComponent<UILabel>().text = string.Format("Watch 1 Video Ad Play {0} Once", w.name); 
	}


    void Reward()
    {
        // Only guns whose weapon entry is active are recorded; otherwise the static fields keep
        // their previous value, which starts as NULL.
        if (GameR.weaponManager.GetWeapon(PlayerRManager.player.curSelectedMainGun).active)
        {
            preMainGun = (GUNS)PlayerRManager.player.curSelectedMainGun;
        }

        if (GameR.weaponManager.GetWeapon(PlayerRManager.player.curSelectedSubGun).active)
        {
            preSubGun = (GUNS)PlayerRManager.player.curSelectedSubGun;
        }
        WeaponR w = GameR.weaponManager.GetWeapon((int)curGun);
        // In build index 0 the gun is equipped and selected, while in other scenes it is swapped
        // in during play.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex == 0)
        {
			GameR.weaponManager.EquipeGun((int)curGun);
			PlayerRManager.player.setCurSelectedGun((int)curGun);
        }
        else
        {
            PlayUI.playUIScript.SwitchWp(curGun);
			PlayUI.playUIScript.SetRecoWp();
        }
        Show(false);
		
		// preGameState is left unchanged by Show(false), so this still sees which screen opened
		// the panel.
		if(preGameState == GameState.WPRECOMMEND)
		{
			WpRecommend.wpRecommendScript.Show (false);
		}
		ShowMessage.msg.showMsg ("Try " + curGun + " Once Success.");
	}

}
