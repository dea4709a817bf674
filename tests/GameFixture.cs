using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Starts the game the way scene 0 does: a GameR waking on an object. Each test gets its own save
/// folder; a new start forgets the managers and reads the saved data back.
/// </summary>
public static class GameFixture
{
	public static void FirstStart()
	{
		EngineLoop.Reset();
		GameManager.SetTestMode(false);
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		NewStart();
	}

	public static void NewStart()
	{
		GameR.weaponManager = null;
		PreviewLabs.PlayerPrefs.Reload();
		new GameObject("Game").AddComponent<GameR>();
	}

	/// <summary>
	/// The menu's message label, as the scene holds it.
	/// </summary>
	public static UILabel MessageLabel()
	{
		GameObject go = new GameObject("Message");
		UILabel label = new GameObject("Label").AddComponent<UILabel>();
		label.transform.parent = go.transform;
		go.AddComponent<ShowMessage>().label = label;
		EngineLoop.Frame();
		return label;
	}
}

[CollectionDefinition("Game", DisableParallelization = true)]
public class GameCollection
{
}
