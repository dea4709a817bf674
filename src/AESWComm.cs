/*
 * Runs a tabbed panel that switches among weapon, equipment, shop and attribute views, and sends
 * its other buttons to the settings, support, exchange and mode screens. Start registers it in the
 * static aeswComm field and OnDestroy clears that field, so other scripts can reach it only while
 * it exists. Each tab switch sets the game state, hides three sibling panels and shows one, then
 * stores the tab index in i and calls ShowTab to move the highlight and the effect to that tab.
 */
using UnityEngine;

public class AESWComm : MonoBehaviour {

	public static AESWComm aeswComm;
	public GameObject aeswObj;
	public UISprite[] pitchSprites;
	public Transform[] tabs;
	public Transform tabEf;
	/// <summary>
	/// Current tab index, 0 to 3; ShowTab uses it to index tabs, so tabs needs an entry for every
	/// index set here.
	/// </summary>
	private int i;

	void Start () {
		aeswComm = this;
		aeswObj.SetActive(false);
		// In MODE state the panel stays hidden until ShowAESWComm(true) is called.
		if(GameR.gameState != GameState.MODE){
			ShowAESWComm(true);
		}
	}

	void Update () {
	
	}

	public void ShowAESWComm(bool bShow){
		if(bShow){
			aeswObj.SetActive(true);
			// Every show resets the panel to the weapon tab.
			ShowCommBtn("0Weapon");
			CommonUI.commonUIScript.UpdateCommon();
		}else{
			aeswObj.SetActive(false);
		}
	}

	void OnDestroy(){
		aeswComm = null;
		print("AESWComm UI Destroy");
	}

	public void AESWCommBtnResponse () {
		string btnname = BtnClick.btnname;
		if(btnname.Equals("Set")){//设置
			SettingUI.settingUIScript.ShowSetting();
		}else if(btnname.Equals("Exit") || btnname.Equals("FeedBack")){
			
		}else if(btnname.Equals("KeFu")){
			KeFu.keFuScript.ShowKeFu();
		}else if(btnname.Equals("Exchange")){
			Exchange.exchangeScript.ShowExchange();
		}else if(btnname.Equals("BackButton")){
			aeswObj.SetActive(false);
			ModeUI.modeUIScript.ShowMode(true);
		}else{
			// Unmatched names fall through to ShowCommBtn; a name that none of its branches match
			// keeps i and just redraws the current tab.
			ShowCommBtn(btnname);
		}
	}
	
	//显示武器页面！
	public void ShowWeapon(QWPType qType){
		// Differs from the 0Weapon tab button by passing qType to WeaponUI instead of a plain show
		// flag.
		aeswObj.SetActive(true);
		GameR.SetGameState(GameState.WEAPON);
		AttributeUI.attributeUIScript.ShowAttribute(false);
		EquipUI.equipUIScript.ShowEquip(false);
		ShopUI.shopUIScript.ShowShop(false);
		WeaponUI.weaponUIScript.ShowWeapon(qType);
		i = 0;
		ShowTab(i);
	}
	
	//显示装备界面!
	public void ShowEquip(PropsClassify pc){
		aeswObj.SetActive(true);
		GameR.SetGameState(GameState.EQUIP);
		AttributeUI.attributeUIScript.ShowAttribute(false);
		WeaponUI.weaponUIScript.ShowWeapon(false);
		ShopUI.shopUIScript.ShowShop(false);
		EquipUI.equipUIScript.ShowEquip(pc);

		i = 1;
		ShowTab(i);
	}

	public bool ShowCommBtn(string btnname){
		if(btnname.Equals("0Weapon")){//武器
			GameR.SetGameState(GameState.WEAPON);
			AttributeUI.attributeUIScript.ShowAttribute(false);
			EquipUI.equipUIScript.ShowEquip(false);
			ShopUI.shopUIScript.ShowShop(false);
			WeaponUI.weaponUIScript.ShowWeapon(true);
			i = 0;
			Debug.Log("0Weapon");
		}else if(btnname.Equals("1Equip")){//装备
			GameR.SetGameState(GameState.EQUIP);
			AttributeUI.attributeUIScript.ShowAttribute(false);
			EquipUI.equipUIScript.ShowEquip(true);
			ShopUI.shopUIScript.ShowShop(false);
			WeaponUI.weaponUIScript.ShowWeapon(false);
			i = 1;
		}else if(btnname.Equals("2Shop")){//商店
			GameR.SetGameState(GameState.SHOP2);
			AttributeUI.attributeUIScript.ShowAttribute(false);
			EquipUI.equipUIScript.ShowEquip(false);
			ShopUI.shopUIScript.ShowShop(true);
			WeaponUI.weaponUIScript.ShowWeapon(false);
			i = 2;
		}else if(btnname.Equals("3Nature")){//属性加点
			GameR.SetGameState(GameState.Attribute);
			AttributeUI.attributeUIScript.ShowAttribute(true);
			EquipUI.equipUIScript.ShowEquip(false);
			ShopUI.shopUIScript.ShowShop(false);
			WeaponUI.weaponUIScript.ShowWeapon(false);
			i = 3;
		}
		ShowTab(i);
		// Always returns false, so callers get no signal of whether the name matched a tab.
		return false;
	}

	private void ShowTab(int i){
		for (int j = 0; j < pitchSprites.Length; j++) {
			if(j == i){
				pitchSprites[j].gameObject.SetActive(true);
			}else{
				pitchSprites[j].gameObject.SetActive(false);
			}
		}
		// Reparenting first and then zeroing localPosition places the effect at the selected tab's
		// origin.
		tabEf.parent = tabs[i];
		tabEf.localPosition = Vector3.zero;
		Vector3 v3 = new Vector3 ();
		v3.z = 1;
		// x and y copy z, so the local scale ends as (1,1,1); setting parent keeps the world
		// scale, and this resets it relative to the new tab.
		v3.x = v3.y = v3.z;
		tabEf.localScale = v3;
	}
}
