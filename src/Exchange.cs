using UnityEngine;

/// <summary>
/// The gift code panel of the menu, opened from its "Exchange" button.
/// </summary>
public class Exchange : MonoBehaviour
{
	public static Exchange exchangeScript;
	public GameObject exchangeObj;

	void Awake()
	{
		exchangeScript = this;
		exchangeObj.SetActive(false);
	}

	public void ShowExchange()
	{
		exchangeObj.SetActive(true);
	}
}
