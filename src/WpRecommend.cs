using UnityEngine;

/// <summary>
/// The "found a good gun" panel. It picks the gun that TryGun offers for a trial.
/// </summary>
public class WpRecommend : MonoBehaviour
{
	public static WpRecommend wpRecommendScript;
	public GameObject wpRecommendObj;
	GameState preGameState;

	void Awake()
	{
		wpRecommendScript = this;
		wpRecommendObj.SetActive(false);
	}

	/// <summary>
	/// A random shop gun (0 to 7, AK47 to Deagle) that the player does not own, or -1 when every
	/// one is owned.
	/// </summary>
	public int ShowRandowGun()
	{
		int[] guns = new int[8];
		int count = 0;
		for (int i = 0; i < guns.Length; i++)
		{
			if (!GameR.weaponManager.GetWeapon(i).active)
			{
				guns[count] = i;
				count++;
			}
		}
		if (count == 0)
		{
			return -1;
		}
		return guns[Random.Range(0, count)];
	}

	/// <summary>
	/// Showing enters the WPRECOMMEND state; hiding goes back to the state it came from.
	/// </summary>
	public void Show(bool bShow)
	{
		if (bShow)
		{
			if (GameR.gameState != GameState.WPRECOMMEND)
			{
				preGameState = GameR.gameState;
			}
			GameR.SetGameState(GameState.WPRECOMMEND);
		}
		else if (GameR.gameState == GameState.WPRECOMMEND)
		{
			GameR.SetGameState(preGameState);
		}
		wpRecommendObj.SetActive(bShow);
	}
}
