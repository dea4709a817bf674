using UnityEngine;

/// <summary>
/// Base of every enemy role. The statics are the player that all roles hunt.
/// </summary>
public class RoleI : MonoBehaviour
{
	/// <summary>
	/// What roles look at and turn to when they aim at the player.
	/// </summary>
	public static Transform towardPlayer;
	/// <summary>
	/// The player's transform, for distances to the player.
	/// </summary>
	public static Transform playerObj;

	/// <summary>
	/// The first role of a scene finds the player (tag "Player"); the statics of an earlier scene
	/// read as missing once their objects are destroyed.
	/// </summary>
	void Start()
	{
		if (!playerObj || !towardPlayer)
		{
			GameObject player = GameObject.FindGameObjectWithTag("Player");
			if (player)
			{
				playerObj = player.transform;
				towardPlayer = player.transform;
			}
		}
	}
}
