using UnityEngine;

/// <summary>
/// Hides the settings panel at start and exposes itself through a static field; ShowQAiCountSetting
/// acts only on false, hiding the panel.
/// </summary>
public class GCountAndAiUI : MonoBehaviour {

	public static GCountAndAiUI gCountAndAiUI;

	public GameObject settingGCAIUI;

	public UILabel eCount;
	public UISlider eAiSlider;

	public TweenScale ts;

	GameState preState;

	private void Start()
	{
		settingGCAIUI.SetActive(false);
		gCountAndAiUI = this;
	}

	private void Update()
	{
	}

	public void ResponseShowQAiCountSettingBtn()
	{
	}

	public void ShowQAiCountSetting(bool bShow)
	{
		if(!bShow)
		{
			settingGCAIUI.SetActive(false);
		}
	}
}
