using System;

using UnityEngine;

/// <summary>
/// One weapon of Resources/weapons; its index is its place in that file and follows GUNS.
/// </summary>
public class WeaponR
{
	public const String WeaponRActive = "W.active";
	public const String WeaponRClips = "W.clips";

	public int index;
	public String name;
	public String spriteName;
	/// <summary>
	/// EquipeGun puts the weapon into this slot of the player.
	/// </summary>
	public QWPType type = QWPType.MAINGUN;
	public int attackPower;
	/// <summary>
	/// Seconds between two shots.
	/// </summary>
	public float FRATES;
	/// <summary>
	/// Coins, shown in the store's list; the weapon itself is bought through OpenPay.
	/// </summary>
	public int price;
	public String payPrice;
	public int clipPrice;
	public int bulletsPerClip;
	public int clips;
	public bool active;
	/// <summary>
	/// Ads to watch to unlock the weapon, and those watched so far.
	/// </summary>
	public int watchAds;
	public int WatchedAds;
	/// <summary>
	/// The weapon's object in the match, handed over by SetWeaponsPref.
	/// </summary>
	public GameObject pref;

	public int getClipPrice()
	{
		return clipPrice;
	}

	/// <summary>
	/// bInit is true while the data file is read: a saved value then wins over the file's. Otherwise
	/// the change is saved at once.
	/// </summary>
	public void setClips(int c, bool bInit)
	{
		if (bInit)
		{
			clips = PreviewLabs.PlayerPrefs.GetInt(WeaponRClips + index, c);
			return;
		}
		clips = c;
		PreviewLabs.PlayerPrefs.SetInt(WeaponRClips + index, c);
		PreviewLabs.PlayerPrefs.Flush();
	}

	public void setActive(bool b, bool bInit)
	{
		if (bInit)
		{
			active = PreviewLabs.PlayerPrefs.GetBool(WeaponRActive + index, b);
			return;
		}
		active = b;
		PreviewLabs.PlayerPrefs.SetBool(WeaponRActive + index, b);
		PreviewLabs.PlayerPrefs.Flush();
	}
}
