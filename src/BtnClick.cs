using System;

using UnityEngine;

/// <summary>
/// On each button: NGUI's OnClick records the button's name, which the screens' handlers read.
/// </summary>
public class BtnClick : MonoBehaviour
{
	public static String btnname;

	void OnClick()
	{
		btnname = gameObject.name;
	}
}
