/// <summary>
/// Game states, from the menu through play, pause and game over.
/// </summary>
public enum GameStateLc
{
	MENU,
	GAMEPLAY,
	PAUSE,
	GAMEOVER,
	EXIT,
	MORE
}
