using System;

using UnityEngine;

/// <summary>
/// Shows a message on its label for two seconds, and logs it.
/// </summary>
public class ShowMessage : MonoBehaviour
{
	public static ShowMessage msg;

	public UILabel label;
	/// <summary>
	/// Messages still on time; the label hides when the last one is done.
	/// </summary>
	private int shown;

	void Awake()
	{
		msg = this;
	}

	void Start()
	{
		if (label != null && shown == 0)
			label.gameObject.SetActive(false);
	}

	public void showMsg(String text)
	{
		Debug.Log(text);
		if (label == null)
			return;
		label.text = text;
		label.gameObject.SetActive(true);
		shown++;
		Invoke("HideMsg", 2.0f);
	}

	void HideMsg()
	{
		shown--;
		if (shown == 0)
			label.gameObject.SetActive(false);
	}
}
