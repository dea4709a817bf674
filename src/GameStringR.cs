/*
 * Fixed player-facing texts: two shop refusals and a quantity prefix.
 */
using System;

public class GameStringR
{
	public const String cantBuyBullet = "Unlock the weapon before buying clips.";
	public const String notEnoughCoins = "Not enough coins.";
	public const String QTY = "QTY:";
}
