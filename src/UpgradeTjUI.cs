using UnityEngine;

/// <summary>
/// The upgrade suggestion panel, shown when a game is started from the map screen.
/// </summary>
public class UpgradeTjUI : MonoBehaviour
{
	public static UpgradeTjUI upgradeTjUIScript;
	public GameObject upgradeTjObj;

	void Awake()
	{
		upgradeTjUIScript = this;
		upgradeTjObj.SetActive(false);
	}

	public void ShowUpgradeTj(bool bShow)
	{
		upgradeTjObj.SetActive(bShow);
	}
}
