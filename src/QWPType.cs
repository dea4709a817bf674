/// <summary>
/// Which weapon slot is meant: main gun or side gun.
/// </summary>
public enum QWPType
{
	MAINGUN,
	SUBGUN
}
