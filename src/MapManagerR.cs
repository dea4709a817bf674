using System;
using System.Collections;
using System.Xml;

using UnityEngine;

public class MapManagerR
{
	//ArrayList<MapR>
	private ArrayList maps = new ArrayList();

	/// <summary>
	/// 1-based: it is the build index of the map's scene, while GetMapByIndex takes it minus 1.
	/// </summary>
	public int curMapIndex = 1;

	public MapManagerR()
	{
		ParseMapsXml();
		Debug.Log("maps count:" + maps.Count);
	}

	public void SetCurMapIndex(int index)
	{
		curMapIndex = index;
	}

	public MapR GetMapByIndex(int index)
	{
		return (MapR)maps[index];
	}

	public void setMapsRref(GameObject[] prefs)
	{
		for (int i = 0; i < prefs.Length && i < maps.Count; i++)
		{
			GetMapByIndex(i).pref = prefs[i];
		}
	}

	/// <summary>
	/// Buys a locked map with coins and unlocks it; nothing happens when the coins fall short.
	/// </summary>
	public void SetCurUnlockMap(MapR map)
	{
		if (!map.active && Shop.Buy(1, map.price) > 0)
		{
			map.setActive(true);
		}
	}

	private void ParseMapsXml()
	{
		TextAsset textAsset = (TextAsset)Resources.Load("maps", typeof(TextAsset));
		XmlDocument doc = new XmlDocument();
		doc.XmlResolver = null;
		doc.LoadXml(textAsset.text);
		// Root <maps>; each element child is one map, its index its place among them.
		XmlNode root = doc.SelectSingleNode("maps");
		foreach (XmlNode xn in root.ChildNodes)
		{
			if (!(xn is XmlElement))
				continue;
			MapR map = new MapR();
			map.index = maps.Count;
			maps.Add(map);
			foreach (XmlNode field in xn.ChildNodes)
			{
				if ("name".Equals(field.Name))
				{
					map.name = field.InnerText;
				}
				else if ("price".Equals(field.Name))
				{
					map.price = Convert.ToInt32(field.InnerText);
				}
				else if ("active".Equals(field.Name))
				{
					map.setActive("true".Equals(field.InnerText), true);
				}
			}
		}
	}
}
