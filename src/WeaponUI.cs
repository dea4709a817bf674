using UnityEngine;

/// <summary>
/// The weapon page of the menu (its "0Weapon" tab), listing main or sub guns.
/// </summary>
public class WeaponUI : MonoBehaviour
{
	public static WeaponUI weaponUIScript;
	public GameObject weaponObj;
	/// <summary>
	/// The kind of gun the page lists. ShowWeapon(true) opens it on the kind last shown.
	/// </summary>
	public QWPType qType = QWPType.MAINGUN;

	void Awake()
	{
		weaponUIScript = this;
		weaponObj.SetActive(false);
	}

	public void ShowWeapon(bool bShow)
	{
		weaponObj.SetActive(bShow);
	}

	public void ShowWeapon(QWPType qType)
	{
		this.qType = qType;
		weaponObj.SetActive(true);
	}
}
