using UnityEngine;

/// <summary>
/// The area of the screen that turns the player. While it is pressed, MoveR keeps the joystick
/// away.
/// </summary>
public class CameraSliderClick : MonoBehaviour
{
	public static bool bClickCameraSlider = false;

	void OnPress(bool isPressed)
	{
		bClickCameraSlider = isPressed;
	}

	/// <summary>
	/// Turns the player about the up axis by the sideways drag times GameR.sensitivityValue, in
	/// degrees, during FightState.
	/// </summary>
	void OnDrag(Vector2 delta)
	{
		if (GameR.gameState != GameState.FightState)
		{
			return;
		}
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		if (player)
		{
			player.transform.RotateAround(Vector3.up, delta.x * GameR.sensitivityValue);
		}
	}
}
