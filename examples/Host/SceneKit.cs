using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using UnityEngine;

/// <summary>
/// Small helpers for the scene builders: objects under a parent, NGUI buttons, labels, sliders
/// and sprites, and blank placeholder art.
/// </summary>
public static class SceneKit
{
	/// <summary>
	/// The root objects the builders made; Commands looks under them.
	/// </summary>
	public static readonly List<GameObject> roots = new List<GameObject>();
	/// <summary>
	/// The atlas that new sprites take.
	/// </summary>
	private static UIAtlas atlas;

	public static GameObject Root(string name)
	{
		roots.RemoveAll(r => !r);
		GameObject go = new GameObject(name);
		roots.Add(go);
		return go;
	}

	public static GameObject Child(GameObject parent, string name, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent.transform, false);
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// A root object holding the script T, and the script's panel as its child "panel".
	/// </summary>
	public static T Panel<T>(string name, out GameObject panel, bool shown = true) where T : Component
	{
		GameObject root = Root(name);
		panel = Child(root, "panel", shown);
		return root.AddComponent<T>();
	}

	public static UILabel Label(GameObject parent, string name, string text = "")
	{
		UILabel label = Child(parent, name).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	/// <summary>
	/// An NGUI button: BtnClick records its name on click, then the handler wired to it runs.
	/// </summary>
	public static GameObject Button(GameObject parent, string name, Action handler)
	{
		GameObject go = Child(parent, name);
		go.AddComponent<BtnClick>();
		UIButton button = go.AddComponent<UIButton>();
		if (handler != null)
		{
			button.onClick.Add(handler);
		}
		return go;
	}

	public static void Buttons(GameObject parent, Action handler, params string[] names)
	{
		foreach (string name in names)
		{
			Button(parent, name, handler);
		}
	}

	public static UISlider Slider(GameObject parent, string name, Action onChange)
	{
		UISlider slider = Child(parent, name).AddComponent<UISlider>();
		if (onChange != null)
		{
			slider.onChange.Add(onChange);
		}
		return slider;
	}

	public static UISprite Sprite(GameObject parent, string name, string spriteName = "")
	{
		UISprite sprite = Child(parent, name).AddComponent<UISprite>();
		sprite.atlas = atlas;
		sprite.spriteName = spriteName;
		return sprite;
	}

	public static Texture2D Texture(string name, int width, int height)
	{
		return new Texture2D(width, height) { name = name };
	}

	public static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}

	/// <summary>
	/// An atlas with a blank sprite for every sprite name in the game's data files, and the extra
	/// names given.
	/// </summary>
	public static void Atlas(params string[] extra)
	{
		atlas = Root("Atlas").AddComponent<UIAtlas>();
		List<string> names = new List<string>(extra);
		foreach (string file in new[] { "weapons", "props" })
		{
			TextAsset data = (TextAsset)Resources.Load(file, typeof(TextAsset));
			foreach (Match m in Regex.Matches(data.text, "<spriteName>(.*?)</spriteName>"))
			{
				names.Add(m.Groups[1].Value);
			}
		}
		foreach (string name in names)
		{
			atlas.spriteList.Add(new UISpriteData { name = name, width = 200, height = 100 });
		}
	}

	/// <summary>
	/// The try-gun offer, in the menu and in every map.
	/// </summary>
	public static void TryGunPanel()
	{
		TryGun tryGun = Panel<TryGun>("TryGun", out GameObject p);
		tryGun.tryGunObj = p;
		GameObject guns = Child(p, "gunS");
		for (int i = 1; i <= 8; i++)
		{
			Child(guns, "Gun" + i);
		}
		Label(p, "name");
		Label(p, "desc");
		Buttons(p, () => tryGun.TryGunBtnResponse(BtnClick.btnname), "WatchTry", "Cancel");
	}
}
