using UnityEngine;

/// <summary>
/// Global package name and current game state, which starts at MENU.
/// </summary>
public class GameLc
{
	public static string packageName = "test";
	public static GameStateLc gameState = GameStateLc.MENU;
}
