// Stand-in for NGUI's UISprite: a sprite from an atlas, possibly partly filled.
public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName;
	public float fillAmount = 1f;
}
