using UnityEngine;

public class OpenURLOnClick : MonoBehaviour
{
	/// <summary>
	/// NGUI calls this on click; nothing happens when the object has no UILabel.
	/// </summary>
	void OnClick ()
	{
		UILabel lbl = GetComponent<UILabel>();
		if (lbl != null)
		{
			// Get the URL that was clicked on
			string url = lbl.GetUrlAtPosition(UICamera.lastWorldPosition);
			// Only opens when the click landed on a link in the label.
			if (!string.IsNullOrEmpty(url)) Application.OpenURL(url);
		}
	}
}
