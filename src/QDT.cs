using UnityEngine;

/// <summary>
/// The match's pop-ups over the HUD: the round's result, the blood of the enemy last hit and the
/// headshot notice.
/// </summary>
public class QDT : MonoBehaviour
{
	public static QDT qdt;
	public GameObject winObj;
	public GameObject lostObj;
	/// <summary>
	/// The blood of the enemy last hit, 0 to 1; shown while above 0.
	/// </summary>
	public UISlider enemyBlood;
	public GameObject headShotObj;

	void Awake()
	{
		qdt = this;
		winObj.SetActive(false);
		lostObj.SetActive(false);
		enemyBlood.gameObject.SetActive(false);
		headShotObj.SetActive(false);
	}

	/// <summary>
	/// Shows the won or the lost notice, or (bShow false) neither.
	/// </summary>
	public void ShowResult(bool bShow, bool bWin)
	{
		winObj.SetActive(bShow && bWin);
		lostObj.SetActive(bShow && !bWin);
	}

	public void showEnemyBlood(float blood)
	{
		enemyBlood.value = blood;
		enemyBlood.gameObject.SetActive(blood > 0);
	}

	/// <summary>
	/// Shows the headshot notice for one second.
	/// </summary>
	public void ShowHeadShot()
	{
		headShotObj.SetActive(true);
		CancelInvoke();
		Invoke("HideHeadShot", 1f);
	}

	void HideHeadShot()
	{
		headShotObj.SetActive(false);
	}
}
