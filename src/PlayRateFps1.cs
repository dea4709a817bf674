using UnityEngine;

/// <summary>
/// The rate-the-game prompt that OverUI opens after some won rounds.
/// </summary>
public class PlayRateFps1 : MonoBehaviour
{
	public static PlayRateFps1 playRateScript;
	public GameObject playRateObj;

	void Awake()
	{
		playRateScript = this;
		playRateObj.SetActive(false);
	}

	public void ShowPlayRate()
	{
		playRateObj.SetActive(true);
	}
}
