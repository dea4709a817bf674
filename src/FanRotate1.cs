using UnityEngine;

/// <summary>
/// 風扇旋轉1
/// </summary>
public class FanRotate1 : MonoBehaviour
{
	// 風扇的轉速
	float m_Speed;
	public float factor = 2;

	/// <summary>
	/// The speed is rerolled on every enable, between factor and twice factor; with factor 2 that
	/// is 2 to 4.
	/// </summary>
	void OnEnable()
	{
		// 隨機決定轉速
		m_Speed = UnityEngine.Random.Range(1.0f, 2.0f) * factor;
	}
	/// <summary>
	/// 在tick结果后 FixedUpdate函数调用. 
	/// </summary>
	void FixedUpdate()
	{
		// RotateAround可繞著任一軸心旋轉。
		transform.RotateAround(transform.forward, (Time.deltaTime * m_Speed));
	}
}
