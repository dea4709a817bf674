/*
 * Tilts the object toward the last pointer position. The pointer's offset from screen centre is
 * scaled by range, clamped to -1..1 and eased into mRot. That value becomes up to degrees.x of yaw
 * and degrees.y of pitch, applied on top of the starting rotation.
 */
using UnityEngine;

/// <summary>
/// Example script showing how you can pan+rotate an object by following the mouse.
/// </summary>

[AddComponentMenu("NGUI/Examples/Pan With Mouse")]
public class PanWithMouse : MonoBehaviour
{
	public Vector2 degrees = new Vector2(5f, 3f);
	public float range = 1f;

	Transform mTrans;
	Quaternion mStart;
	Vector2 mRot = Vector2.zero;

	void Start ()
	{
		mTrans = transform;
		mStart = mTrans.localRotation;
	}

	void Update ()
	{
		float delta = RealTime.deltaTime;

		Vector3 pos = UICamera.lastEventPosition;
		float halfWidth = Screen.width * 0.5f;
		float halfHeight = Screen.height * 0.5f;

		if (range < 0.1f) range = 0.1f;
		// With range 0.5, the pointer reaches full tilt halfway between the centre and the edge.
		float x = Mathf.Clamp((pos.x - halfWidth) / halfWidth / range, -1f, 1f);
		float y = Mathf.Clamp((pos.y - halfHeight) / halfHeight / range, -1f, 1f);

		mRot = Vector2.Lerp(mRot, new Vector2(x, y), delta * 5f);
		mTrans.localRotation = mStart * Quaternion.Euler(-mRot.y * degrees.y, mRot.x * degrees.x, 0f);
	}
}
