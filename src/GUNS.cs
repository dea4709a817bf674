/// <summary>
/// Weapon kinds; NULL at -1 means none, and BOMB is last.
/// </summary>
public enum GUNS
{
	NULL = -1,
	AK47,
	MP5,
	Groza,
	M4A1,
	AWP,
	M249,
	BLT,
	Deagle,
	GUN0,
	SHOTGUN,
	BOMB
}
