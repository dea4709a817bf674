using UnityEngine;

/// <summary>
/// The settings panel of the menu, opened from its "Set" button.
/// </summary>
public class SettingUI : MonoBehaviour
{
	public static SettingUI settingUIScript;
	public GameObject settingObj;

	void Awake()
	{
		settingUIScript = this;
		settingObj.SetActive(false);
	}

	public void ShowSetting()
	{
		GameR.SetGameState(GameState.SETTING);
		settingObj.SetActive(true);
	}
}
