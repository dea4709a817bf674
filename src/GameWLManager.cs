using UnityEngine;
using System.Collections;
using System.IO;

/// <summary>
/// The ad list read from the server's reply (or its saved copy): its id, where each screen
/// places its icons, and the entries.
/// </summary>
public class GameWLManager
{
	public int id = 0;
	public Vector2 menuShowPos = new Vector2(0, 0);
	public Vector2 storeShowPos = new Vector2(0, 0);
	public Vector2 playShowPos = new Vector2(0, 0);
	public Vector2 exitShowPos = new Vector2(0, 0);
	/// <summary>
	/// GameWL entries, at most one for each package.
	/// </summary>
	public ArrayList gameWLS = new ArrayList();

	/// <summary>
	/// An entry with the same package replaces the old one in its place. The old entry's show count
	/// is kept, and so is its texture when the image file is the same, as both belong to this run.
	/// </summary>
	public void addGameWL(GameWL gameWL)
	{
		for (int i = 0; i < gameWLS.Count; i++)
		{
			GameWL old = (GameWL)gameWLS[i];
			if (old.package == gameWL.package)
			{
				gameWL.hasShowCount = old.hasShowCount;
				if (old.filename == gameWL.filename)
				{
					gameWL.texture = old.texture;
				}
				gameWLS[i] = gameWL;
				return;
			}
		}
		gameWLS.Add(gameWL);
	}

	/// <summary>
	/// Loads each entry's downloaded image into its texture. An entry whose file is missing or is
	/// not an image keeps the texture it had.
	/// </summary>
	public void loadTextures()
	{
		FileManager fileManager = new FileManager();
		for (int i = 0; i < gameWLS.Count; i++)
		{
			GameWL gameWL = (GameWL)gameWLS[i];
			if (string.IsNullOrEmpty(gameWL.filename))
			{
				continue;
			}
			string path = fileManager.PathForFile(gameWL.filename);
			if (!File.Exists(path))
			{
				continue;
			}
			Texture2D texture = new Texture2D(2, 2);
			if (texture.LoadImage(File.ReadAllBytes(path)))
			{
				gameWL.texture = texture;
			}
		}
	}
}
