/// <summary>
/// Holds the one player, created by GameR at the first start.
/// </summary>
public class PlayerRManager
{
	public static PlayerR player;

	public static PlayerR GetPlayer()
	{
		return player;
	}
}
