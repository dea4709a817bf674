using UnityEngine;

/// <summary>
/// The move stick, on the knob's GUITexture. MoveR centres it where a touch begins in its zone; it
/// then follows that touch, and position is the knob's offset, at most 1 long, that MoveR reads.
/// </summary>
public class Joystick : MonoBehaviour
{
	/// <summary>
	/// How far, in 800-wide pixels, the knob moves from its centre at full tilt.
	/// </summary>
	const float RADIUS = 65f;

	public Vector2 position = Vector2.zero;
	GUITexture gui;
	Vector2 center;
	/// <summary>
	/// The touch the stick follows; -1 for none, MOUSE for the mouse.
	/// </summary>
	int fingerId = -1;
	const int MOUSE = -2;

	void Awake()
	{
		gui = GetComponent<GUITexture>();
	}

	void Update()
	{
		if (fingerId == -1)
		{
			return;
		}
		if (fingerId == MOUSE)
		{
			Follow(Input.mousePosition);
			return;
		}
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.fingerId != fingerId)
			{
				continue;
			}
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				ResetJoystick();
				return;
			}
			Follow(touch.position);
		}
	}

	/// <summary>
	/// The knob goes where the finger is, at most RADIUS from the centre; position is its offset.
	/// </summary>
	void Follow(Vector2 at)
	{
		float radius = RADIUS * AdjustGui.xScale;
		Vector2 offset = (at - center) / radius;
		if (offset.magnitude > 1)
		{
			offset = offset / offset.magnitude;
		}
		position = offset;
		MoveKnob(center + offset * radius);
	}

	/// <summary>
	/// Called when MoveR has just centred the stick where a touch (or, in the editor, the mouse)
	/// went down: the stick follows it from its starting point.
	/// </summary>
	public void JoystickAdjust()
	{
		position = Vector2.zero;
		fingerId = -1;
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase == TouchPhase.Began && (fingerId == -1 || Vector2.Distance(touch.position, KnobCenter()) < Vector2.Distance(center, KnobCenter())))
			{
				fingerId = touch.fingerId;
				center = touch.position;
			}
		}
		if (fingerId == -1)
		{
			fingerId = MOUSE;
			center = Input.mousePosition;
		}
	}

	/// <summary>
	/// Lets the stick go: no touch followed, the knob back at its centre, no movement.
	/// </summary>
	public void ResetJoystick()
	{
		fingerId = -1;
		position = Vector2.zero;
		MoveKnob(center);
	}

	/// <summary>
	/// The knob's centre on the screen, or the stick's centre when it has no knob.
	/// </summary>
	Vector2 KnobCenter()
	{
		if (!gui)
		{
			return center;
		}
		Rect inset = gui.pixelInset;
		return new Vector2(inset.x + inset.width * 0.5f, inset.y + inset.height * 0.5f);
	}

	void MoveKnob(Vector2 pos)
	{
		if (!gui)
		{
			return;
		}
		Rect inset = gui.pixelInset;
		inset.x = pos.x - inset.width * 0.5f;
		inset.y = pos.y - inset.height * 0.5f;
		gui.pixelInset = inset;
	}
}
