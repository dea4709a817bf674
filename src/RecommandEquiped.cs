using UnityEngine;

/// <summary>
/// The recommended equipment panel, shown on leaving the map screen.
/// </summary>
public class RecommandEquiped : MonoBehaviour
{
	public static RecommandEquiped recommandEquipedScript;
	public GameObject recommandEquipedObj;

	void Awake()
	{
		recommandEquipedScript = this;
		recommandEquipedObj.SetActive(false);
	}

	public void ShowRecommandEquiped(bool bShow)
	{
		recommandEquipedObj.SetActive(bShow);
	}
}
