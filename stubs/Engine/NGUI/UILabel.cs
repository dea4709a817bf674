// Stand-in for NGUI's UILabel: text, with [url=...] links found under a position.
using System.Text.RegularExpressions;
using UnityEngine;

public class UILabel : UIWidget
{
	public string text = "";
	private static readonly Regex tag = new Regex(@"\[(url=([^\]]*)|/url|/?[bius]|/?su[bp]|-|[0-9a-fA-F]{6}|[0-9a-fA-F]{8})\]");

	/// <summary>
	/// The link whose text lies under the world position, with the text laid out as one line of
	/// one-unit glyphs starting at the label's position; null when there is none.
	/// </summary>
	public string GetUrlAtPosition(Vector3 worldPos)
	{
		int glyph = Mathf.FloorToInt(worldPos.x - transform.position.x);
		if (glyph < 0 || Mathf.Abs(worldPos.y - transform.position.y) > 0.5f)
		{
			return null;
		}
		string url = null;
		int visible = 0;
		int i = 0;
		while (i < text.Length)
		{
			Match m = tag.Match(text, i);
			if (m.Success && m.Index == i)
			{
				url = m.Groups[2].Success ? m.Groups[2].Value : (m.Value == "[/url]" ? null : url);
				i += m.Length;
				continue;
			}
			if (visible == glyph)
			{
				return url;
			}
			visible++;
			i++;
		}
		return null;
	}
}
