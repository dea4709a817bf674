using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The plug-in samples and component scripts, through the host's "samples" scene and the
/// commands a person types to it.
/// </summary>
[Collection("Game")]
public class SamplesTests
{
	/// <summary>
	/// A new run of the host that goes to the samples scene, the pointer at the screen's middle.
	/// </summary>
	private static void Samples()
	{
		Application.lastOpenedURL = null;
		GameFixture.NewSaves();
		GameFixture.HostStart();
		Run("point 400 240", "scene samples");
	}

	private static void Run(params string[] lines)
	{
		Assert.DoesNotContain("error", GameFixture.Run(lines));
	}

	private static T Get<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	private static void Same(Quaternion want, Quaternion got)
	{
		Assert.Equal(want.x, got.x, 1e-4);
		Assert.Equal(want.y, got.y, 1e-4);
		Assert.Equal(want.z, got.z, 1e-4);
		Assert.Equal(want.w, got.w, 1e-4);
	}

	[Fact]
	public void PanWithMouseEasesTowardThePointersTiltWhileTimeIsFrozen()
	{
		Samples();
		Transform pan = GameObject.Find("Panned").transform;
		Run("Freeze");
		Assert.Equal(0f, Time.timeScale);
		Same(Quaternion.identity, pan.localRotation);

		// The top right corner is full tilt, (-3, 5) degrees; each frame goes a sixth of the way.
		Run("point 800 480");
		float m = 1f - (float)Math.Pow(5.0 / 6.0, 3);
		Same(Quaternion.Euler(-3 * m, 5 * m, 0), pan.localRotation);
		Run("wait 2");
		Same(Quaternion.Euler(-3, 5, 0), pan.localRotation);
	}

	[Fact]
	public void OpenURLOnClickOpensOnlyTheLinkUnderTheClick()
	{
		// "Read the docs here.": glyphs 5 to 12 are the link.
		Samples();
		Run("point 1.5 0", "Link", "point 15.5 0", "Link", "point 7.5 0", "NoLabel");
		Assert.Null(Application.lastOpenedURL);
		Run("Link");
		Assert.Equal("https://example.com/docs", Application.lastOpenedURL);
	}

	[Fact]
	public void Tutorial5SetsEveryChildTweensDurationFromTheBar()
	{
		Samples();
		UITweener[] tweens = GameObject.Find("Tweens").GetComponentsInChildren<UITweener>();
		Assert.Equal(2, tweens.Length);
		Run("slide Progress 0");
		Assert.All(tweens, t => Assert.Equal(2f, t.duration));
		Run("slide Progress 1");
		Assert.All(tweens, t => Assert.Equal(0.5f, t.duration));
	}

	[Fact]
	public void PointCloudGestureRendererDrawsTemplatesAsLocalLinesAndBlinks()
	{
		Samples();
		LineRenderer line = Get<LineRenderer>("GestureRenderer");
		Assert.False(line.useWorldSpace);
		Assert.Equal(new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0.5f, 1, 0) }, line.positions);
		Assert.Empty(Get<LineRenderer>("DotRenderer").positions);

		Debug.lines.Clear();
		Run("Square", "Dot");
		Assert.Equal(new[] { "Render(square) = True", "Render(dot) = False" }, Debug.lines);
		Assert.Equal(new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(1, 1, 0), new Vector3(0, 1, 0), new Vector3(0, 0, 0) }, line.positions);

		Animation blink = Get<Animation>("GestureRenderer");
		Run("send GestureRenderer Blink", "send GestureRenderer Blink");
		Assert.True(blink.isPlaying);
		Assert.Equal(2, blink.playCount);
	}

	[Fact]
	public void ToolboxSamplesShowTheirHelpTextThroughSampleBase()
	{
		Samples();
		string help = "This sample demonstrates the use of various toolbox scripts to replicate the functionalities of the original sample, with almost no coding required this time around!";
		Assert.Equal(new[] { help, "" }, GUI.labels.Select(l => l.text));
	}

	/// <summary>
	/// The radians a second the fan turns over the next tenth of a second, checked to be about its
	/// own axis.
	/// </summary>
	private static float Turned(string name, Func<Transform, Vector3> ownAxis)
	{
		Transform fan = GameObject.Find(name).transform;
		Quaternion before = fan.rotation;
		Vector3 axis = ownAxis(fan);
		EngineLoop.Run(0.1f);
		Quaternion turn = fan.rotation * Quaternion.Inverse(before);
		Vector3 v = new Vector3(turn.x, turn.y, turn.z);
		Assert.Equal(0, Vector3.Distance(axis, v.normalized), 1e-3);
		return 2 * Mathf.Atan2(v.magnitude, turn.w) / 0.1f;
	}

	[Fact]
	public void FansTurnAboutTheirOwnAxesEachFixedFrame()
	{
		Samples();
		// Speed 10 is 10 radians a second, as Unity's two-argument RotateAround takes radians.
		Assert.Equal(10, Turned("Fan2", f => f.right), 1e-2);
		Assert.Equal(10, Turned("Fan3", f => f.up), 1e-2);

		// FanRotate1 draws 2 to 4 radians a second each time the fan is switched on.
		UnityEngine.Random.InitState(6);
		Run("FanSwitch", "FanSwitch");
		float first = Turned("Fan1", f => f.forward);
		Run("FanSwitch", "FanSwitch");
		float second = Turned("Fan1", f => f.forward);
		Assert.InRange(first, 2f, 4f);
		Assert.InRange(second, 2f, 4f);
		Assert.NotEqual(first, second, 1);
	}

	[Fact]
	public void FadeOutDecalsFadesAfterItsDurationAndGoesWithItsParent()
	{
		Samples();
		Renderer decal = Get<Renderer>("Decals/decal");
		Run("wait 9");
		Assert.Equal(1f, decal.material.color.a);
		Run("wait 1");
		Assert.InRange(decal.material.color.a, 0.6f, 0.8f);

		Run("HideMesh");
		Assert.False(decal);
		Assert.Null(GameObject.Find("Decals"));
		Assert.NotNull(GameObject.Find("Target"));
	}
}
