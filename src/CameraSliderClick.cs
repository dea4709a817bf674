using UnityEngine;

/// <summary>
/// The area of the screen that turns the player. While it is pressed, MoveR keeps the joystick
/// away.
/// </summary>
public class CameraSliderClick : MonoBehaviour
{
	/// <summary>
	/// How far the player may look up or down, in degrees.
	/// </summary>
	const float MAXPITCH = 60f;

	public static bool bClickCameraSlider = false;

	void OnPress(bool isPressed)
	{
		bClickCameraSlider = isPressed;
	}

	/// <summary>
	/// During FightState, turns the player by the drag times GameR.sensitivityValue, in degrees:
	/// the sideways drag about the up axis, the upward drag to look up (as far as MAXPITCH).
	/// </summary>
	void OnDrag(Vector2 delta)
	{
		if (GameR.gameState != GameState.FightState)
		{
			return;
		}
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		if (!player)
		{
			return;
		}
		Transform t = player.transform;
		float pitch = Pitch(t);
		float newPitch = Mathf.Clamp(pitch + delta.y * GameR.sensitivityValue, -MAXPITCH, MAXPITCH);
		t.RotateAround(t.right, (pitch - newPitch) * Mathf.Deg2Rad);
		t.RotateAround(Vector3.up, delta.x * GameR.sensitivityValue * Mathf.Deg2Rad);
	}

	/// <summary>
	/// How far up (positive) or down the transform looks, in degrees.
	/// </summary>
	public static float Pitch(Transform t)
	{
		Vector3 f = t.forward;
		return Mathf.Atan2(f.y, new Vector2(f.x, f.z).magnitude) * Mathf.Rad2Deg;
	}
}
