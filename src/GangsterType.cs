/// <summary>
/// The two weapon kinds a gangster can carry.
/// </summary>
public enum GangsterType
{
	AK47,
	M4
}
