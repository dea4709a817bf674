/// <summary>
/// Zombie ranks: normal, medium boss and boss.
/// </summary>
public enum ZMB
{
	Normal,
	MediumBoss,
	Boss
}
