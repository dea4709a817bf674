using System;

using UnityEngine;

/// <summary>
/// One map of Resources/maps; its index is 0-based, one less than its build index.
/// </summary>
public class MapR
{
	public const String MapRActive = "M.active";

	public int index;
	public String name;
	public int price;
	public bool active;
	public GameObject pref;

	/// <summary>
	/// bInit is true while the data file is read: a saved value then wins over the file's. Otherwise
	/// the change is saved at once.
	/// </summary>
	public void setActive(bool b, bool bInit = false)
	{
		if (bInit)
		{
			active = PreviewLabs.PlayerPrefs.GetBool(MapRActive + index, b);
			return;
		}
		active = b;
		PreviewLabs.PlayerPrefs.SetBool(MapRActive + index, b);
		PreviewLabs.PlayerPrefs.Flush();
	}
}
