using UnityEngine;

/// <summary>
/// A terrorist's current way of moving and shooting: 0 standing, 1 running, 2 walking, 3
/// crouching. 0 and 3 hold position; 1 and 2 move to the destination.
/// </summary>
public class TAnimIndex
{
	public float fStandRunWalkOrCrouchShoot = 0;

	/// <summary>
	/// Picks one of the four at random.
	/// </summary>
	public void RandowmStandRunOrWalkShoot()
	{
		fStandRunWalkOrCrouchShoot = Random.Range(0, 4);
	}
}
