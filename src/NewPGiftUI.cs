/*
 * Shows a one-time new-player gift panel and grants its rewards. Start hides the panel and stores
 * the instance in a static field for other code to reach. ShowNewPGiftUI(true) saves the current
 * game state, switches to NEWPGIFT, and replays the opening scale tween; ShowNewPGiftUI(false)
 * restores the saved state. getNewPGiftRet grants the rewards, marks the gift as claimed, closes
 * the panel, and refreshes whichever UI belongs to the active scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NewPGiftUI : MonoBehaviour {

	public GameObject newpGiftUI;
	public TweenScale newpGiftScale;
	/// <summary>
	/// Set only when the panel is opened, and read back when it closes.
	/// </summary>
	private GameState preState;

	public static NewPGiftUI newpGiftUIScript;
	public GameObject libaoObj;

	private bool bShowLiBao= true;
	// Use this for initialization
	void Start () {
		newpGiftUI.SetActive (false);
		newpGiftUIScript=this;
	}
	
	// Update is called once per frame
	void Update () {
		// The flag makes this hide libaoObj once, on the first frame after the gift is marked
		// claimed.
		if (bShowLiBao && PlayerRManager.player.bGift1) {
			bShowLiBao=false;
			libaoObj.SetActive(false);
		}
	}
	
	public void ShowNewPGiftUI(bool bShow){
		if(bShow){
			// Once the gift is claimed the panel never opens, and the game state is left
			// unchanged.
			if(PlayerRManager.player.bGift1){
				return;
			}
			// The current state must be saved before SetGameState overwrites it.
			preState=GameR.gameState;
			GameR.SetGameState(GameState.NEWPGIFT);
			newpGiftUI.SetActive(true);
			newpGiftScale.ResetToBeginning();
			newpGiftScale.PlayForward();
		}
		else{
			GameR.SetGameState(preState);
			newpGiftUI.SetActive(false);
		}
	}
	
	public void NewPGiftBtnResponse(){
		string name=BtnClick.btnname;
		if ("Close".Equals(name)) {
			ShowNewPGiftUI (false);
		}else if("Get".Equals(name)){
		}
	}
	//领取后的操作
	public void getNewPGiftRet(){
		libaoObj.SetActive(false);
		PlayerRManager.player.setGift1(true);
		//武器
		GameR.weaponManager.GetWeapon(7).setActive(true,false);
		GameR.weaponManager.EquipeGun(7);
		PlayerRManager.player.setCurSelectedGun(7);
		//金币
		PlayerRManager.player.setCoins(PlayerRManager.player.coins+5000);
		//道具
		PropR prop1=GameR.propManager.getGrenade(0);
		// Each setCount adds to the existing count rather than replacing it.
		prop1.setCount(prop1.count+10,false);
		GameR.propManager.setCurSelectedGrenade(0);
		PropR prop2=GameR.propManager.getGlove(0);
		prop2.setCount(prop2.count+5,false);
		GameR.propManager.setCurSelectedGlove(0);
		PropR prop3=GameR.propManager.getMedical();
		prop3.setCount(prop3.count+10,false);
		PropR prop4=GameR.propManager.getDecoy();
		prop4.setCount(prop4.count+10,false);
		
		ShowMessage.msg.showMsg("getGift1Success");
		//隐藏界面
		ShowNewPGiftUI(false);
		//切换游戏状态
		GameR.SetGameState(preState);
		//若在demo场景，刷新界面已领取
		if(SceneManager.GetActiveScene ().buildIndex==0){
			CommonUI.commonUIScript.UpdateCommon();
		}
		else{//同时刷新场景的数据和武器的变化
			PlayUI.playUIScript.updatePlayData();
			GameR.weaponManager.SwitchWeapon(7);
		}
	}
}
