/*
 * Shows and hides a map-selection panel: ShowMap puts the store on tab 0, sets the game state to
 * MAP and shows the panel, and a click on a button named Map1 to Map4 sets that map index, calls
 * ShowLevel(false) and hides the panel.
 */
using UnityEngine;

public class MapFps1 : MonoBehaviour {
	/// <summary>
	/// Set in Awake, so callers reach it only after Awake has run.
	/// </summary>
	public static MapFps1 mapScript;
	public GameObject mapFps1;

	void Awake () {
		mapScript = this;
		mapFps1.SetActive (false);
	}

	public void OnClick () {
		// Any other button name changes nothing but still plays the click sound.
		string btnname = UIButton.current.gameObject.name;

		switch (btnname) {
		case "Map1": {
				GameR.mapManager.SetCurMapIndex (1);
				StoreFps1.storeScript.ShowLevel (false);
				mapFps1.SetActive (false);
				break;
			}

		case "Map2": {
				GameR.mapManager.SetCurMapIndex (2);
				StoreFps1.storeScript.ShowLevel (false);
				mapFps1.SetActive (false);
				break;
			}

		case "Map3": {
				GameR.mapManager.SetCurMapIndex (3);
				StoreFps1.storeScript.ShowLevel (false);
				mapFps1.SetActive (false);
				break;
			}

		case "Map4": {
				GameR.mapManager.SetCurMapIndex (4);
				StoreFps1.storeScript.ShowLevel (false);
				mapFps1.SetActive (false);
				break;
			}
		}
		GameSoundResR.gameSoundRes.ButtonClick ();
	}

	public void ShowMap () {
		StoreFps1.storeScript.ShowStoreOnly ();
		StoreFps1.storeScript.ShowSelectedTab (0);
		GameR.gameState = GameState.MAP;
		mapFps1.SetActive (true);
	}

	public void HideMap () {
		mapFps1.SetActive (false);
	}
}
