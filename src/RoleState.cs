/// <summary>
/// Role stages: finding the player, fighting, the hostage tasks, death.
/// </summary>
public enum RoleState
{
	FindingPlayer,
	Fighting,
	SeekHostage,
	NurseHostage,
	Die
}
