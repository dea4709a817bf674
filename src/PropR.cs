using System;

using UnityEngine;

/// <summary>
/// One item of Resources/props. Its count and the wear of the unit in use are saved under its
/// kind and its index in its own list, e.g. "P.countArmor1".
/// </summary>
public class PropR
{
	public const String PropRCount = "P.count";
	public const String PropRDamage = "P.damage";

	public String name;
	public PropsClassify pc;
	public int index;
	public String spriteName;
	public String desc;
	public int count;
	public int price;
	public int power;
	public int resistance;
	/// <summary>
	/// Wear points left on the unit in use; a new unit starts at resistance.
	/// </summary>
	public int damage;
	public GameObject pref;

	/// <summary>
	/// Called once the whole item is read: the saved count and wear win over the file's.
	/// </summary>
	public void initProp()
	{
		count = PreviewLabs.PlayerPrefs.GetInt(PropRCount + pc + index, count);
		setDamage(resistance, true);
	}

	public void setName(String n)
	{
		name = n;
	}

	public void setPc(PropsClassify p)
	{
		pc = p;
	}

	public void setIndex(int i)
	{
		index = i;
	}

	public void setSpriteName(String s)
	{
		spriteName = s;
	}

	public String getDesc()
	{
		return desc;
	}

	public void setDesc(String d)
	{
		desc = d;
	}

	public int getCount()
	{
		return count;
	}

	/// <summary>
	/// bInit is true while the data file is read; the saved count is applied by initProp, once the
	/// kind and index that key it are known. Otherwise the change is saved, and when the unit in use
	/// is worn out the next one starts fresh.
	/// </summary>
	public void setCount(int c, bool bInit)
	{
		count = c;
		if (bInit)
			return;
		PreviewLabs.PlayerPrefs.SetInt(PropRCount + pc + index, c);
		if (damage <= 0)
			setDamage(resistance, false);
		PreviewLabs.PlayerPrefs.Flush();
	}

	public void setPrice(int p)
	{
		price = p;
	}

	public void setPower(int p)
	{
		power = p;
	}

	public void setResistance(int r)
	{
		resistance = r;
	}

	public int getDamage()
	{
		return damage;
	}

	public void setDamage(int d, bool bInit)
	{
		if (bInit)
		{
			damage = PreviewLabs.PlayerPrefs.GetInt(PropRDamage + pc + index, d);
			return;
		}
		damage = d;
		PreviewLabs.PlayerPrefs.SetInt(PropRDamage + pc + index, d);
		PreviewLabs.PlayerPrefs.Flush();
	}

	public void setPref(GameObject go)
	{
		pref = go;
	}
}
