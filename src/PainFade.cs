/*
 * Flashes a full-screen colour and fades it out. FadeIn builds a 1x1 texture of the colour and
 * puts it on a GUITexture added to painFadeObj at the viewport centre. DoFade then lowers the
 * alpha each frame before destroying the object and its texture.
 */
using UnityEngine;
using System.Collections;

public class PainFade : MonoBehaviour
{
	[HideInInspector]
	public GameObject painFadeObj;
	public void FadeIn(Color color, float fadeLength)
	{
		Texture2D tempColourTex = new Texture2D(1, 1);
		tempColourTex.SetPixel(0, 0, color);
		tempColourTex.Apply();
		painFadeObj.layer = 14;
		painFadeObj.AddComponent<GUITexture>();
		painFadeObj.transform.position = new Vector3(0.5f, 0.5f, 1000);
		painFadeObj.GetComponent<GUITexture>().texture = tempColourTex;
		StartCoroutine(DoFade(fadeLength, true));
	}

	IEnumerator DoFade(float fadeLength, bool destroyTexture)
	{
		Vector4 tempColorVec = painFadeObj.GetComponent<GUITexture>().color;
		tempColorVec.w = 0;
		painFadeObj.GetComponent<GUITexture>().color = tempColorVec;
		float time = 0;

		while (time < fadeLength)
		{
			time += Time.deltaTime;
			// Alpha falls from 1 to 0 over fadeLength. For example, with a fadeLength of 2 seconds
			// the alpha is 0.75 at 0.5 seconds.
			tempColorVec.w = Mathf.InverseLerp(fadeLength, 0, time);
			painFadeObj.GetComponent<GUITexture>().color = tempColorVec;
			yield return 0;
		}
		Destroy(painFadeObj);
		if (destroyTexture)
		{
			Destroy(painFadeObj.GetComponent<GUITexture>().texture);
		}
	}

}
