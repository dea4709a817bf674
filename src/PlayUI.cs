using UnityEngine;

/// <summary>
/// The match's HUD: the player's blood, the gun in hand, the props' counts and the radar. It also
/// holds the gun recommended for a trial after a round.
/// </summary>
public class PlayUI : MonoBehaviour
{
	public static PlayUI playUIScript;
	public GameObject playObj;
	public GameObject raderObj;
	public UILabel blood;
	public UISprite gun;
	public UILabel grenades;
	public UILabel medicals;
	public UILabel decoys;
	/// <summary>
	/// A gun the player does not own, offered for a trial after a round; NULL when there is none.
	/// </summary>
	public GUNS recoGun = GUNS.NULL;

	void Awake()
	{
		playUIScript = this;
	}

	void Start()
	{
		SetRecoWp();
	}

	/// <summary>
	/// Back to the fight, as from the pause screen: FightState and the HUD shown.
	/// </summary>
	public void ShowPlay()
	{
		GameR.SetGameState(GameState.FightState);
		ShowPlay(true);
	}

	public void ShowPlay(bool bShow)
	{
		playObj.SetActive(bShow);
		if (bShow)
		{
			updatePlayData();
		}
	}

	/// <summary>
	/// The radar shows only while the player has one.
	/// </summary>
	public void ShowRader(bool bShow)
	{
		raderObj.SetActive(bShow && GameR.propManager.getRadar().getCount() > 0);
	}

	/// <summary>
	/// Puts the gun in the player's hand and shows it.
	/// </summary>
	public void SwitchWp(GUNS wp)
	{
		GameR.weaponManager.SwitchWeapon((int)wp);
		updatePlayData();
	}

	/// <summary>
	/// Recommends a random shop gun that the player does not own, or NULL when there is none.
	/// </summary>
	public void SetRecoWp()
	{
		recoGun = (GUNS)WpRecommend.wpRecommendScript.ShowRandowGun();
	}

	/// <summary>
	/// Shows the player's blood, the gun in hand and how many grenades, medical kits and decoys
	/// are left.
	/// </summary>
	public void updatePlayData()
	{
		blood.text = "" + PlayerRManager.player.blood;
		gun.spriteName = GameR.weaponManager.GetCurSelectWeapon().spriteName;
		grenades.text = "" + GameR.propManager.getCurSelectedGrenadesCount();
		medicals.text = "" + GameR.propManager.getMedical().getCount();
		decoys.text = "" + GameR.propManager.getDecoy().getCount();
	}
}
