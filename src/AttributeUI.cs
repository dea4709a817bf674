using UnityEngine;

/// <summary>
/// The attribute points page of the menu (its "3Nature" tab).
/// </summary>
public class AttributeUI : MonoBehaviour
{
	public static AttributeUI attributeUIScript;
	public GameObject attributeObj;

	void Awake()
	{
		attributeUIScript = this;
		attributeObj.SetActive(false);
	}

	public void ShowAttribute(bool bShow)
	{
		attributeObj.SetActive(bShow);
	}
}
