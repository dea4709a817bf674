using System;

using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The start: registers the scenes, loads scene 0, then runs one command a line from standard
/// input until its end, "quit", or the game quits.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Start();
		string line;
		while (!Commands.quit && !Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			Debug.lines.Clear();
			string output = Commands.Run(line);
			if (output.Length > 0)
			{
				Console.WriteLine(output);
			}
		}
	}

	/// <summary>
	/// Registers every scene by build index and loads the menu, as the player does at launch.
	/// </summary>
	public static void Start()
	{
		// The ad list comes from the server that ADS_SERVER names; unset, the request goes to a
		// port of this machine that refuses it, and that is only logged.
		string ads = Environment.GetEnvironmentVariable("ADS_SERVER");
		AdsWL.Server = string.IsNullOrEmpty(ads) ? "http://127.0.0.1:9/wl/adswl" : ads;
		SceneManager.Register(0, "UI2", MenuScene.Build);
		for (int i = 1; i <= 5; i++)
		{
			SceneManager.Register(i, "map" + i, MapScene.Build);
		}
		SceneManager.Register(6, "samples", SamplesScene.Build);
		SceneManager.LoadScene(0);
		EngineLoop.Run(Commands.settle);
	}
}
