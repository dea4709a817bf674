// Stand-in for NGUI's UISprite: a sprite from an atlas, possibly partly filled.
public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName;
	private float mFillAmount = 1f;

	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = UnityEngine.Mathf.Clamp01(value); }
	}
}
