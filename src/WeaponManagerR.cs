using System;
using System.Collections;
using System.Globalization;
using System.Xml;

using UnityEngine;

public class WeaponManagerR
{
	//ArrayList<WeaponR>, in GUNS order
	private ArrayList weapons = new ArrayList();

	public WeaponManagerR()
	{
		ParseWeaponsXml();
		Debug.Log("weapons count:" + weapons.Count);
	}

	public WeaponR GetWeapon(int index)
	{
		return (WeaponR)weapons[index];
	}

	/// <summary>
	/// Gives each weapon its object in the match, in the same order.
	/// </summary>
	public void SetWeaponsPref(GameObject[] prefs)
	{
		for (int i = 0; i < prefs.Length && i < weapons.Count; i++)
		{
			GetWeapon(i).pref = prefs[i];
		}
	}

	public int getCurSelectedMainGun()
	{
		return PlayerRManager.player.curSelectedMainGun;
	}

	public int getCurSelectedSubGun()
	{
		return PlayerRManager.player.curSelectedSubGun;
	}

	/// <summary>
	/// The gun in hand.
	/// </summary>
	public int getCurSelectedGun()
	{
		return PlayerRManager.player.curSelectedGun;
	}

	public WeaponR GetCurSelectWeapon()
	{
		return GetWeapon(getCurSelectedGun());
	}

	/// <summary>
	/// Puts the weapon into the main or sub slot by its type. The gun in hand follows when it was
	/// the one the slot held.
	/// </summary>
	public void EquipeGun(int index)
	{
		PlayerR player = PlayerRManager.player;
		if (GetWeapon(index).type == QWPType.MAINGUN)
		{
			if (player.curSelectedGun == player.curSelectedMainGun)
				player.setCurSelectedGun(index);
			player.setCurSelectedMainGun(index);
		}
		else
		{
			if (player.curSelectedGun == player.curSelectedSubGun)
				player.setCurSelectedGun(index);
			player.setCurSelectedSubGun(index);
		}
	}

	public bool CheckCurGunEquiped(int index)
	{
		return index == getCurSelectedMainGun() || index == getCurSelectedSubGun();
	}

	/// <summary>
	/// Takes the weapon in hand and shows only its object.
	/// </summary>
	public void SwitchWeapon(int index)
	{
		PlayerRManager.player.setCurSelectedGun(index);
		for (int i = 0; i < weapons.Count; i++)
		{
			GameObject go = GetWeapon(i).pref;
			if (go != null)
				go.SetActive(i == index);
		}
	}

	private void ParseWeaponsXml()
	{
		TextAsset textAsset = (TextAsset)Resources.Load("weapons", typeof(TextAsset));
		XmlDocument doc = new XmlDocument();
		doc.XmlResolver = null;
		doc.LoadXml(textAsset.text);
		// Root <weapons>; each element child is one weapon, its index its place among them.
		XmlNode root = doc.SelectSingleNode("weapons");
		foreach (XmlNode xn in root.ChildNodes)
		{
			if (!(xn is XmlElement))
				continue;
			WeaponR w = new WeaponR();
			w.index = weapons.Count;
			weapons.Add(w);
			foreach (XmlNode field in xn.ChildNodes)
			{
				String text = field.InnerText;
				switch (field.Name)
				{
				case "name":
					w.name = text;
					break;
				case "spriteName":
					w.spriteName = text;
					break;
				case "type":
					w.type = "sub".Equals(text) ? QWPType.SUBGUN : QWPType.MAINGUN;
					break;
				case "attackPower":
					w.attackPower = Convert.ToInt32(text);
					break;
				case "FRATES":
					w.FRATES = Convert.ToSingle(text, CultureInfo.InvariantCulture);
					break;
				case "price":
					w.price = Convert.ToInt32(text);
					break;
				case "payPrice":
					w.payPrice = text;
					break;
				case "clipPrice":
					w.clipPrice = Convert.ToInt32(text);
					break;
				case "bulletsPerClip":
					w.bulletsPerClip = Convert.ToInt32(text);
					break;
				case "clips":
					w.setClips(Convert.ToInt32(text), true);
					break;
				case "active":
					w.setActive("true".Equals(text), true);
					break;
				case "watchAds":
					w.watchAds = Convert.ToInt32(text);
					break;
				}
			}
		}
	}
}
