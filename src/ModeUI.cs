using UnityEngine;

/// <summary>
/// The mode selection screen. It is the screen of the MODE state, in which AESWComm keeps its
/// menu closed.
/// </summary>
public class ModeUI : MonoBehaviour
{
	public static ModeUI modeUIScript;
	public GameObject modeObj;

	void Awake()
	{
		modeUIScript = this;
		modeObj.SetActive(GameR.gameState == GameState.MODE);
	}

	public void ShowMode(bool bShow)
	{
		if (bShow)
		{
			GameR.SetGameState(GameState.MODE);
		}
		modeObj.SetActive(bShow);
	}
}
