/*
 * Finds the components on the object tagged "Games" in Awake and exposes them as static fields,
 * then in Start passes the resource prefabs to the GameR managers and starts the game. Start
 * depends on Awake having set gameRes.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlayR : MonoBehaviour {

	//  ----------  游戏控制脚本  ------------
	public static GameSoundResPlayR gameSoundResPlay;
	public static GameResR gameRes;
	public static MoveR move;
	public static EffectsManagerR effectsManager;
	public static ArmR arm;

	public bool bStartGame;
	public bool bGame = false;

	void Awake(){

		// All five components must sit on the one object tagged "Games".
		gameSoundResPlay = GameObject.FindGameObjectWithTag("Games").GetComponent<GameSoundResPlayR> ();
		gameRes = GameObject.FindGameObjectWithTag("Games").GetComponent<GameResR> ();
		move = GameObject.FindGameObjectWithTag("Games").GetComponent<MoveR> ();
		effectsManager = GameObject.FindGameObjectWithTag("Games").GetComponent<EffectsManagerR> ();
		arm = GameObject.FindGameObjectWithTag("Games").GetComponent<ArmR> ();

	}

	void Start () {
		
		// bGame stops this prefab setup from running a second time.
		if (GameR.weaponManager != null && !bGame) {
			
			GameR.weaponManager.SetWeaponsPref (gameRes.weapons);
			GameR.mapManager.setMapsRref (gameRes.maps);
			GameR.propManager.SetDecoyPref (gameRes.decoy);

			bGame = true;
			bStartGame = true;
		}

		// If bStartGame is ticked in the Inspector, the game starts even when the setup above was
		// skipped.
		if (bStartGame) {
			
			bStartGame = false;
			GameR.gameManager.StartGame ();
		}
	}

	void Update () {
		
	}
}
