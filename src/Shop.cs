using System;

/// <summary>
/// Buys with the player's coins.
/// </summary>
public class Shop
{
	/// <summary>
	/// Grants as many units as the coins pay for, up to count, takes their cost and returns that
	/// number; 0 with a message when none.
	/// </summary>
	public static int Buy(int count, int price)
	{
		PlayerR player = PlayerRManager.player;
		int n = count;
		if (price > 0)
		{
			n = Math.Min(count, player.coins / price);
		}
		if (n <= 0)
		{
			ShowMessage.msg.showMsg(GameStringR.notEnoughCoins);
			return 0;
		}
		player.setCoins(player.coins - n * price);
		return n;
	}
}
