using UnityEngine;

/// <summary>
/// The shop page of the menu (its "2Shop" tab).
/// </summary>
public class ShopUI : MonoBehaviour
{
	public static ShopUI shopUIScript;
	public GameObject shopObj;

	void Awake()
	{
		shopUIScript = this;
		shopObj.SetActive(false);
	}

	public void ShowShop(bool bShow)
	{
		shopObj.SetActive(bShow);
	}
}
