using System;
using System.IO;
using System.Linq;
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
		NewSaves();
		NewStart();
	}

	/// <summary>
	/// A new save folder, test mode off.
	/// </summary>
	public static void NewSaves()
	{
		GameManager.SetTestMode(false);
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
	}

	/// <summary>
	/// A run of the host as Program starts it, on the saves the last run left (NewSaves first for a
	/// first run).
	/// </summary>
	public static void HostStart()
	{
		EngineLoop.Reset();
		GameR.weaponManager = null;
		GameR.gameState = GameState.MENU;
		MenuFps1.bStarted = false;
		PreviewLabs.PlayerPrefs.Reload();
		Program.Start();
	}

	public static PlayerR Player
	{
		get { return PlayerRManager.player; }
	}

	public static string Run(params string[] lines)
	{
		return string.Join("\n", lines.Select(Commands.Run));
	}

	/// <summary>
	/// Clicks the buttons in test mode, where submitScore logs, and returns the scores they
	/// submitted.
	/// </summary>
	public static string[] Submitted(params string[] buttons)
	{
		GameManager.SetTestMode(true);
		Debug.lines.Clear();
		Run(buttons);
		GameManager.SetTestMode(false);
		return Debug.lines.Where(l => l.StartsWith("submitScore")).ToArray();
	}

	public static string[] Show()
	{
		return Commands.Run("show").Split('\n');
	}

	public static bool Shown(string name)
	{
		return Commands.Active().Any(a => a.path == name || a.path.EndsWith("/" + name));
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
