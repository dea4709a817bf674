using UnityEngine;

/// <summary>
/// Mirrors a fire button's state in a static flag that is true while pressed and false after
/// release or click.
/// </summary>
public class FireBtnClick : MonoBehaviour {

	public static bool bPressedFireBtn = false;

	public void OnPress( bool isPressed)
	{
		if(isPressed)
		{
			bPressedFireBtn = true;
		}
		else
		{
			bPressedFireBtn = false;
		}
	}

	public void OnClick()
	{
		bPressedFireBtn = false;
	}

	public void OnRelease()
	{
		bPressedFireBtn = false;
	}
}
