using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

using UnityEngine;

using static SceneKit;

/// <summary>
/// Scene 6, "samples": one object for each plug-in sample and component script of the first
/// commit, set up as its plug-in's sample scene sets it up. Clickable objects carry a UIButton,
/// which stands for the collider NGUI clicks. The buttons under "Controls" do what the game or
/// a sample's other scripts would do: Freeze toggles Time.timeScale between 1 and 0, FanSwitch
/// turns Fan1 off and on, HideMesh hides the decal's hit mesh. Square and Dot render those
/// templates on the gesture renderer and log what Render returned.
/// </summary>
public static class SamplesScene
{
	static Transform panned;
	static Transform[] fans;
	static GameObject tweens;
	static LineRenderer[] lines;
	static Animation blink;
	static Renderer decal;
	static MeshRenderer hitMesh;

	public static void Build()
	{
		Commands.extraShow = Show;
		panned = Root("Panned").AddComponent<PanWithMouse>().transform;

		// NGUI's link label: the text laid out from the label's position, one unit a glyph.
		GameObject links = Root("OpenURL");
		GameObject link = Button(links, "Link", null);
		link.AddComponent<UILabel>().text = "Read [url=https://example.com/docs]the docs[/url] here.";
		link.AddComponent<OpenURLOnClick>();
		Button(links, "NoLabel", null).AddComponent<OpenURLOnClick>();

		GameObject tutorial = Root("Tutorial5");
		tweens = Child(tutorial, "Tweens");
		Tutorial5 t5 = tweens.AddComponent<Tutorial5>();
		Child(tweens, "Grow").AddComponent<TweenScale>().to = new Vector3(1.5f, 1.5f, 1f);
		Child(tweens, "Shrink").AddComponent<TweenScale>().to = new Vector3(0.5f, 0.5f, 1f);
		Slider(tutorial, "Progress", t5.SetDurationToCurrentProgress).value = 0.5f;

		PointCloudGestureRenderer gesture = Gesture("GestureRenderer", Template("triangle", 0, 0, 1, 0, 0.5f, 1));
		gesture.transform.localPosition = new Vector3(2, 1, 0);
		gesture.transform.localScale = new Vector3(2, 2, 2);
		blink = gesture.gameObject.AddComponent<Animation>();
		PointCloudGestureRenderer dot = Gesture("DotRenderer", Template("dot", 0.5f, 0.5f));
		lines = new[] { gesture.GetComponent<LineRenderer>(), dot.GetComponent<LineRenderer>() };
		GameObject templates = Root("Gestures");
		RenderButton(templates, gesture, Template("square", 0, 0, 1, 0, 1, 1, 0, 1, 0, 0));
		RenderButton(templates, gesture, Template("dot", 0.5f, 0.5f));

		Root("OneFingerSample").AddComponent<ToolboxOneFingerGestureSample>();
		Root("DragSample").AddComponent<ToolboxDragSample>();

		// Each fan is mounted turned, so that its own axis is not the world's.
		GameObject fanRoot = Root("Fans");
		fans = new[] { Child(fanRoot, "Fan1").transform, Child(fanRoot, "Fan2").transform, Child(fanRoot, "Fan3").transform };
		fans[0].localRotation = Quaternion.Euler(0, 90, 0);
		fans[0].gameObject.AddComponent<FanRotate1>();
		fans[1].localRotation = Quaternion.Euler(0, 45, 0);
		fans[1].gameObject.AddComponent<FanRotate2>();
		fans[2].localRotation = Quaternion.Euler(20, 0, 0);
		fans[2].gameObject.AddComponent<FanRotate3>();

		// A bullet mark on a target: the mark's parent goes once the target's mesh is hidden.
		hitMesh = Root("Target").AddComponent<MeshRenderer>();
		GameObject mark = Child(Root("Decals"), "decal");
		decal = mark.AddComponent<MeshRenderer>();
		mark.AddComponent<FadeOutDecals>().hitMesh = hitMesh;

		GameObject controls = Root("Controls");
		Button(controls, "Freeze", () => Time.timeScale = Time.timeScale > 0 ? 0 : 1);
		Button(controls, "FanSwitch", () => fans[0].gameObject.SetActive(!fans[0].gameObject.activeSelf));
		Button(controls, "HideMesh", () => hitMesh.enabled = false);
	}

	/// <summary>
	/// A template of the given x, y pairs.
	/// </summary>
	static PointCloudGestureTemplate Template(string name, params float[] xy)
	{
		PointCloudGestureTemplate t = ScriptableObject.CreateInstance<PointCloudGestureTemplate>();
		t.name = name;
		for (int i = 0; i + 1 < xy.Length; i += 2)
		{
			t.AddPoint(new Vector2(xy[i], xy[i + 1]));
		}
		return t;
	}

	static PointCloudGestureRenderer Gesture(string name, PointCloudGestureTemplate template)
	{
		PointCloudGestureRenderer r = Root(name).AddComponent<PointCloudGestureRenderer>();
		r.GestureTemplate = template;
		return r;
	}

	static void RenderButton(GameObject parent, PointCloudGestureRenderer r, PointCloudGestureTemplate t)
	{
		Button(parent, char.ToUpper(t.name[0]) + t.name.Substring(1), () => Debug.Log("Render(" + t.name + ") = " + r.Render(t)));
	}

	static void Show(StringBuilder o)
	{
		o.AppendLine("pan: " + panned.name + " " + Angles(panned));
		foreach (Transform fan in fans)
		{
			o.AppendLine("fan: " + fan.name + " " + Angles(fan) + (fan.gameObject.activeSelf ? "" : " off"));
		}
		foreach (UITweener t in tweens.GetComponentsInChildren<UITweener>())
		{
			o.AppendLine("tween: " + t.name + " duration " + F(t.duration));
		}
		foreach (LineRenderer line in lines)
		{
			List<string> points = line.positions.ConvertAll(p => "(" + F(p.x) + ", " + F(p.y) + ", " + F(p.z) + ")");
			o.AppendLine("line: " + line.name + (line.useWorldSpace ? " world " : " local ") + (points.Count == 0 ? "none" : string.Join(" ", points)));
		}
		o.AppendLine("animation: " + blink.name + (blink.isPlaying ? " playing" : " stopped") + ", started " + blink.playCount + " times");
		o.AppendLine("decal: " + (decal ? "alpha " + F(decal.material.color.a) : "removed") + ", hit mesh " + (hitMesh.enabled ? "shown" : "hidden"));
		foreach (var (rect, text) in GUI.labels)
		{
			o.AppendLine("help: \"" + text + "\"");
		}
		o.AppendLine("url: " + (Application.lastOpenedURL ?? "-"));
		o.AppendLine("time scale: " + F(Time.timeScale));
	}

	/// <summary>
	/// Local Euler angles, each between -180 and 180.
	/// </summary>
	static string Angles(Transform t)
	{
		Vector3 e = t.localEulerAngles;
		return "(" + F(Mathf.DeltaAngle(0, e.x)) + ", " + F(Mathf.DeltaAngle(0, e.y)) + ", " + F(Mathf.DeltaAngle(0, e.z)) + ")";
	}

	static string F(float f)
	{
		// Rounded first, and + 0 turns a -0 into 0.
		return ((float)Math.Round(f, 3) + 0f).ToString("0.###", CultureInfo.InvariantCulture);
	}
}
