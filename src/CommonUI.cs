using UnityEngine;

/// <summary>
/// The menu's common bar: the player's coins.
/// </summary>
public class CommonUI : MonoBehaviour
{
	public static CommonUI commonUIScript;
	public UILabel coins;

	void Awake()
	{
		commonUIScript = this;
	}

	public void UpdateCommon()
	{
		coins.text = "" + PlayerRManager.player.coins;
	}
}
