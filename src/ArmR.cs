using UnityEngine;

/// <summary>
/// The player's arms, on the "Arms" object: MoveR calls UpdateArm on each FightState frame.
/// </summary>
public class ArmR : MonoBehaviour
{
	/// <summary>
	/// Metres a second the player walks.
	/// </summary>
	const float SPEED = 4f;
	Transform player;

	void Start()
	{
		GameObject playerObj = GameObject.FindGameObjectWithTag("Player");
		if (playerObj)
		{
			player = playerObj.transform;
		}
	}

	/// <summary>
	/// Moves the player on the ground by MoveR's directions: forward and back along where it
	/// faces, left and right across it.
	/// </summary>
	public void UpdateArm()
	{
		if (!player)
		{
			return;
		}
		MoveR move = GamePlayR.move;
		Vector3 forward = player.forward;
		forward.y = 0;
		forward = forward.normalized;
		Vector3 right = player.right;
		right.y = 0;
		right = right.normalized;
		Vector3 step = Vector3.zero;
		if (move.bForward())
		{
			step = step + forward;
		}
		if (move.bBack())
		{
			step = step - forward;
		}
		if (move.bLeft())
		{
			step = step - right;
		}
		if (move.bRight())
		{
			step = step + right;
		}
		player.position = player.position + step * SPEED * Time.deltaTime;
	}
}
