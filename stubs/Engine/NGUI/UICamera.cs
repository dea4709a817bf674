// Stand-in for NGUI's UICamera: where the last pointer event was, and the delivery of NGUI's
// events to an object (its scripts' OnClick, OnPress, OnDrag, then a button's wired handlers).
using System;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public static Vector3 lastWorldPosition;
	public static Vector2 lastEventPosition;

	/// <summary>A click on the object: OnClick reaches its scripts, then its button's handlers run with UIButton.current set.</summary>
	public static void Click(GameObject go)
	{
		UIButton button = go.GetComponent<UIButton>();
		UIButton before = UIButton.current;
		UIButton.current = button;
		try
		{
			go.SendMessage("OnClick");
			if (button != null)
			{
				foreach (Action a in button.onClick.ToArray())
				{
					a();
				}
			}
		}
		finally
		{
			UIButton.current = before;
		}
	}

	public static void Press(GameObject go, bool pressed)
	{
		go.SendMessage("OnPress", pressed);
	}

	public static void Drag(GameObject go, Vector2 delta)
	{
		go.SendMessage("OnDrag", delta);
	}
}
