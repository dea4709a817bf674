/*
 * Turns left-stick input into movement directions and places the on-screen joystick where a press
 * starts in the lower-left screen area. Direction queries read the joystick's position. In the
 * Windows editor, W, A and D write into that position instead, and the mouse stands in for
 * touches. Update works only in FightState and ends each frame by updating the arms.
 */
using UnityEngine;

public class MoveR : MonoBehaviour
{
	public Joystick leftJoystick;
	
	[HideInInspector]
	public float xLeftJoyStick = 280f;
	
	private float xBJ = 65f;
	
	private PlayerRManager playerRManager;
	
	private float preDragTime;
	
	private float xSS;
	
	private float xS;
	
	private Vector3 rotateVec3;
	
	public GUITexture joyStickBg;
	
	public GUITexture joyStick;
	
	private float yBtn = 300f;
	
	private ArmR arm;
	
	private PlayerR player;
	
	/// <summary>
	/// The axis with the larger magnitude wins, with a 0.01 dead zone: (0.5, 0.3) counts as right,
	/// not forward. In the editor, each call sets y from the W key, replacing any stick value.
	/// </summary>
	public bool bForward()
	{
		if (Application.platform != RuntimePlatform.WindowsEditor)
		{
			return GamePlayR.move.leftJoystick.position.y >= 0.01f && Mathf.Abs(GamePlayR.move.leftJoystick.position.y) >= Mathf.Abs(GamePlayR.move.leftJoystick.position.x);
		}
		if (Input.GetKey("w"))
		{
			GamePlayR.move.leftJoystick.position.y = 1f;
			return true;
		}
		GamePlayR.move.leftJoystick.position.y = 0f;
		return false;
	}
	
	/// <summary>
	/// Has no key branch and reads the joystick position on every platform.
	/// </summary>
	public bool bBack()
	{
		return GamePlayR.move.leftJoystick.position.y <= -0.01f && Mathf.Abs(GamePlayR.move.leftJoystick.position.y) >= Mathf.Abs(GamePlayR.move.leftJoystick.position.x);
	}
	
	public bool bLeft()
	{
		if (Application.platform != RuntimePlatform.WindowsEditor)
		{
			return GamePlayR.move.leftJoystick.position.x <= -0.01f && Mathf.Abs(GamePlayR.move.leftJoystick.position.y) < Mathf.Abs(GamePlayR.move.leftJoystick.position.x);
		}
		if (Input.GetKey("a"))
		{
			GamePlayR.move.leftJoystick.position.x = -1f;
			return true;
		}
		GamePlayR.move.leftJoystick.position.x = 0f;
		return false;
	}
	
	public bool bRight()
	{
		if (Application.platform != RuntimePlatform.WindowsEditor)
		{
			return GamePlayR.move.leftJoystick.position.x >= 0.01f && Mathf.Abs(GamePlayR.move.leftJoystick.position.y) < Mathf.Abs(GamePlayR.move.leftJoystick.position.x);
		}
		if (Input.GetKey("d"))
		{
			GamePlayR.move.leftJoystick.position.x = 1f;
			return true;
		}
		GamePlayR.move.leftJoystick.position.x = 0f;
		return false;
	}
	
	private void Start()
	{
		this.player = PlayerRManager.GetPlayer();
		this.arm = GameObject.Find("Arms").GetComponent<ArmR>();
		this.xLeftJoyStick *= AdjustGui.xScale;
		// Both fields get 800 divided by the screen width, so a width of 1600 gives 0.5.
		this.xSS = (this.xS = 800f / Screen.width);
		this.xBJ *= AdjustGui.xScale;
		// Scales the 300-pixel height limit from a 480-pixel-high layout: a 960-pixel screen gives
		// 600.
		this.yBtn *= Screen.height / 480f;
	}
	
	private void Update()
	{
		if (GameR.gameState != GameState.FightState)
		{
			return;
		}
		// The editor uses the mouse as a single touch; outside the editor every active touch is
		// checked.
		if (Application.platform == RuntimePlatform.WindowsEditor)
		{
			if (Input.GetMouseButtonDown(0))
			{
				Vector2 mousePosition = Input.mousePosition;
				// A press outside the stick area or on the camera slider returns early, which also
				// skips UpdateArm for that frame.
				if (mousePosition.x > GamePlayR.move.xLeftJoyStick || mousePosition.y > this.yBtn || CameraSliderClick.bClickCameraSlider)
				{
					return;
				}
				// Centers the background and the knob on the press point, then lets the joystick
				// recalibrate to where they now sit.
				Rect pixelInset = this.joyStickBg.pixelInset;
				pixelInset.x = mousePosition.x - pixelInset.width * 0.5f;
				pixelInset.y = mousePosition.y - pixelInset.height * 0.5f;
				this.joyStickBg.pixelInset = pixelInset;
				pixelInset = this.joyStick.pixelInset;
				pixelInset.x = mousePosition.x - pixelInset.width * 0.5f;
				pixelInset.y = mousePosition.y - pixelInset.height * 0.5f;
				this.joyStick.pixelInset = pixelInset;
				this.leftJoystick.JoystickAdjust();
				this.joyStickBg.gameObject.SetActive(true);
				this.joyStick.gameObject.SetActive(true);
			}
			else if (!Input.GetMouseButton(0))
			{
				// Once the button is released, the stick is hidden and reset, so the direction
				// queries report no movement.
				this.joyStickBg.gameObject.SetActive(false);
				this.joyStick.gameObject.SetActive(false);
				this.leftJoystick.ResetJoystick();
			}
		}
		else
		{
			// Only touches inside the stick area, and not on the camera slider, can move, show or
			// hide the stick.
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				if (touch.position.x <= GamePlayR.move.xLeftJoyStick && touch.position.y <= this.yBtn && !CameraSliderClick.bClickCameraSlider)
				{
					if (touch.phase == TouchPhase.Began)
					{
						Rect pixelInset = this.joyStickBg.pixelInset;
						Vector2 position = Input.GetTouch(i).position;
						pixelInset.x = position.x - pixelInset.width * 0.5f;
						pixelInset.y = position.y - pixelInset.height * 0.5f;
						this.joyStickBg.pixelInset = pixelInset;
						pixelInset = this.joyStick.pixelInset;
						pixelInset.x = position.x - pixelInset.width * 0.5f;
						pixelInset.y = position.y - pixelInset.height * 0.5f;
						this.joyStick.pixelInset = pixelInset;
						this.leftJoystick.JoystickAdjust();
						this.joyStickBg.gameObject.SetActive(true);
						this.joyStick.gameObject.SetActive(true);
					}
					if (touch.phase == TouchPhase.Ended)
					{
						this.joyStickBg.gameObject.SetActive(false);
						this.joyStick.gameObject.SetActive(false);
						this.leftJoystick.ResetJoystick();
					}
				}
			}
		}
		// Runs after joystick handling on every fight-state frame that doesn't return early.
		this.arm.UpdateArm();
	}
	
	/// <summary>
	/// Empty handler: finger drags have no effect here.
	/// </summary>
	public void FingerGestures_OnFingerMove(DragGesture gesture)
	{
	}
	
	public void OnFingerDown(FingerDownEvent ee)
	{
	}
	
}
