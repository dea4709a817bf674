using UnityEngine;

/// <summary>
/// 風扇旋轉2
/// </summary>
public class FanRotate2: MonoBehaviour
{
	// 風扇的轉速
	public float m_Speed = 10;
	
	/// <summary>
	/// 在tick结果后 FixedUpdate函数调用. 
	/// </summary>
	void FixedUpdate()
	{
		// RotateAround可繞著任一軸心旋轉。
		transform.RotateAround(transform.right, (Time.deltaTime * m_Speed));
	}
}
