/*
 * Level briefing panel that fills two labels with the selected level's goals for the current mode
 * and handles its Play and Close buttons. Clicking Play loads the map scene by index and switches
 * to the PROGRESS state. From then on OnClick ignores every click.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class LevelInfoFps1 : MonoBehaviour {

	public static LevelInfoFps1 levelInfoFps1;
	public GameObject levelInfo;
	public static string LScene = "map";
	public UILabel task;
	public UILabel task2;
	public UISlider slider;

	// Use this for initialization
	void Start () {
		levelInfoFps1 = this;
		// The panel starts hidden until ShowLevelInfo(true) is called.
		levelInfo.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void ShowLevelInfo(bool bShow) {
		if (bShow) {
			slider.gameObject.SetActive(false);
			GameR.SetGameState(GameState.LEVELINFO);
			levelInfo.SetActive(true);
			GameMode gameMode = GameR.modeManager.curMode;
			// Only these two modes fill the labels; other modes keep whatever text was there
			// before.
			if (gameMode == GameMode.BreakBomb) {
				task.text = "拆除炸弹:" + NumericalBreakBombModeManager.getNeedBreakBombCount( BreakBombModeManager.curSelectLevel);
				task2.text = "杀死歹徒:" + NumericalBreakBombModeManager.getGangstersCount( BreakBombModeManager.curSelectLevel);
			} else if (gameMode == GameMode.HostageRescue) {
				task.text = "营救人质:" + NumericalHostageRescueModeManager.getNeedRescueHostageCount( HostageRescueModeManager.curSelectLevel);
				task2.text = "杀死歹徒:" + NumericalHostageRescueModeManager.getGangstersCount( HostageRescueModeManager.curSelectLevel);
			}
		} else {
			levelInfo.SetActive(false);
		}
	}

	IEnumerator loadScene () {
		// Index 3 gives "map3". Activation is held back until CompleteSlider sets
		// allowSceneActivation to true.
		LScene = "map" + GameR.mapManager.curMapIndex;
		Debug.Log (LScene);
		GameR.async = Application.LoadLevelAsync (LScene);
		GameR.async.allowSceneActivation = false;
		yield return GameR.async;
		
		yield break;
	}

	public void OnClick() {
		// Blocks button handling once loading has begun.
		if (GameR.gameState == GameState.PROGRESS) {
			return;
		}
		string btnname = UIButton.current.gameObject.name;
		Debug.Log(btnname);
		switch (btnname) {
		case"PlayBtn":
			GameR.SetSensitivityValue(GameR.sensitivityValue);
			GameR.SetSmoothSpeed(GameR.smoothSpeed);
			SceneManager.LoadScene(GameR.mapManager.curMapIndex);
			ShowProgressUI();
			break;
			
		case"CloseBtn":
			ShowLevelInfo(false);
			StoreFps1.storeScript.ShowLevel(true);
			break;
		}
		// The click sound plays for any button name, including names that match no case.
		GameSoundResR.gameSoundRes.ButtonClick();
	}

	void OnGUI () {
	}

	public void CompleteSlider () {
		GameR.async.allowSceneActivation = true;
	}
	// 加载进度条
	
	public void ShowProgressUI () {
		GameR.SetGameState(GameState.PROGRESS);
		slider.gameObject.SetActive(true);
	}
}
