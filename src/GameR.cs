using System;

using UnityEngine;

/// <summary>
/// The start, in scene 0. Its first Awake builds the managers from the data files and the saved
/// state; they live on across scene loads in the statics below.
/// </summary>
public class GameR : MonoBehaviour
{
	public const String GameRSensitivityValue = "G.sensitivityValue";
	public const String GameRSmoothSpeed = "G.smoothSpeed";
	public const String GameRBSound = "G.bSound";

	public static WeaponManagerR weaponManager;
	public static MapManagerR mapManager;
	public static PropManagerR propManager;
	public static ModeManagerR modeManager;
	public static GameManagerR gameManager;
	public static GameSoundResR gameSoundRes;
	public static GameState gameState = GameState.MENU;
	public static AsyncOperation async;
	public static bool bShowedFirstAd;
	public static float sensitivityValue = 1.0f;
	public static float smoothSpeed = 1.0f;
	public static bool bSound = true;

	void Awake()
	{
		// Scene 0 loads again on every return to the menu; the managers are built only once.
		if (weaponManager == null)
		{
			PlayerRManager.player = new PlayerR();
			weaponManager = new WeaponManagerR();
			mapManager = new MapManagerR();
			propManager = new PropManagerR();
			modeManager = new ModeManagerR();
			gameManager = new GameManagerR();
			GameImp gameImp = new GameImp();
			gameImp.SetInterface(gameImp);
			sensitivityValue = PreviewLabs.PlayerPrefs.GetFloat(GameRSensitivityValue, 1.0f);
			smoothSpeed = PreviewLabs.PlayerPrefs.GetFloat(GameRSmoothSpeed, 1.0f);
			bSound = PreviewLabs.PlayerPrefs.GetBool(GameRBSound, true);
			GameManager.GameStart();
		}
	}

	public static void SetGameState(GameState gs)
	{
		gameState = gs;
	}

	public static void SetSensitivityValue(float sv)
	{
		sensitivityValue = sv;
		PreviewLabs.PlayerPrefs.SetFloat(GameRSensitivityValue, sv);
		PreviewLabs.PlayerPrefs.Flush();
	}

	public static void SetSmoothSpeed(float ss)
	{
		smoothSpeed = ss;
		PreviewLabs.PlayerPrefs.SetFloat(GameRSmoothSpeed, ss);
		PreviewLabs.PlayerPrefs.Flush();
	}
}
