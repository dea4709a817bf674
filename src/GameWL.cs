using UnityEngine;

/// <summary>
/// One entry of the cross-promotion ad list. adtype 0 is an icon shown on the screens whose flag
/// is set; adtype 1 a full-screen ad shown at most showcount times, showinterval seconds apart.
/// </summary>
public class GameWL
{
	public int adtype = 0;
	public string name = string.Empty;
	public string package = string.Empty;
	/// <summary>
	/// The image's URL, downloaded to filename.
	/// </summary>
	public string img = string.Empty;
	public string filename = string.Empty;
	public bool bMenuShow = false;
	public bool bStoreShow = false;
	public bool bPlayShow = false;
	public bool bExitShow = false;
	public int showinterval = 0;
	public int showcount = 0;
	/// <summary>
	/// How many times this run has shown the ad.
	/// </summary>
	public int hasShowCount = 0;
	/// <summary>
	/// The downloaded image once loaded; null until then.
	/// </summary>
	public Texture2D texture = null;
}
