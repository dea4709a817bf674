/// <summary>
/// The seven kinds of match, numbered 0 to 6 in this order.
/// </summary>
public enum GameMode
{
	CompetitiveMode,
	SniperMode,
	KnifeMode,
	ZombieMode,
	EliteMode,
	HostageRescue,
	BreakBomb
}
