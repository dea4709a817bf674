using UnityEngine;

/// <summary>
/// The customer service panel of the menu, opened from its "KeFu" button.
/// </summary>
public class KeFu : MonoBehaviour
{
	public static KeFu keFuScript;
	public GameObject keFuObj;

	void Awake()
	{
		keFuScript = this;
		keFuObj.SetActive(false);
	}

	public void ShowKeFu()
	{
		keFuObj.SetActive(true);
	}
}
