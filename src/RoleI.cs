using UnityEngine;

/// <summary>
/// Base of every enemy role. The statics are the player that all roles hunt. A living role is
/// tagged "Gangsters"; a dead one "GangstersDeath".
/// </summary>
public class RoleI : MonoBehaviour
{
	/// <summary>
	/// What roles look at and turn to when they aim at the player.
	/// </summary>
	public static Transform towardPlayer;
	/// <summary>
	/// The player's transform, for distances to the player.
	/// </summary>
	public static Transform playerObj;

	public float blood = 100f;
	public float attackforce = 1f;
	/// <summary>
	/// Seconds between two attacks.
	/// </summary>
	public float attackTimeInterval = 1f;
	/// <summary>
	/// Chance (0 to 1) that an attack hits the player.
	/// </summary>
	public float hitPlayRandom = 0f;
	public NavMeshAgent man;
	float preShootTime = -1000f;

	/// <summary>
	/// Attacks once every attackTimeInterval seconds. An attack hits with chance hitPlayRandom, takes
	/// attackforce from the player's blood and flashes the screen red; blood 0 loses the round.
	/// </summary>
	public void ShootGun()
	{
		if (Time.time - preShootTime < attackTimeInterval)
		{
			return;
		}
		preShootTime = Time.time;
		if (Random.Range(0f, 1f) < hitPlayRandom)
		{
			HitPlayer(attackforce);
		}
	}

	/// <summary>
	/// The first role of a scene finds the player (tag "Player"); the statics of an earlier scene
	/// read as missing once their objects are destroyed.
	/// </summary>
	void Start()
	{
		if (!playerObj)
		{
			GameObject player = GameObject.FindGameObjectWithTag("Player");
			if (player)
			{
				playerObj = player.transform;
				towardPlayer = player.transform;
			}
		}
	}

	/// <summary>
	/// A clone of the template (made active) standing at the point, tagged as a living role.
	/// </summary>
	public static T CreateRole<T>(GameObject template, Transform point) where T : RoleI
	{
		GameObject go = (GameObject)Object.Instantiate(template, point.position, point.rotation);
		go.tag = "Gangsters";
		go.SetActive(true);
		return go.GetComponent<T>();
	}

	/// <summary>
	/// True while some role of the scene is alive.
	/// </summary>
	public static bool AnyAlive()
	{
		return GameObject.FindGameObjectsWithTag("Gangsters").Length > 0;
	}

	/// <summary>
	/// A blow that reached the player: the damage comes off its blood, the screen flashes red, and
	/// blood 0 loses the round.
	/// </summary>
	protected void HitPlayer(float damage)
	{
		PlayerR player = PlayerRManager.player;
		player.blood = Mathf.Max(0, player.blood - damage);
		GameObject pain = new GameObject("PainFade");
		PainFade painFade = pain.AddComponent<PainFade>();
		painFade.painFadeObj = pain;
		painFade.FadeIn(Color.red, 0.5f);
		PlayUI.playUIScript.updatePlayData();
		if (player.blood <= 0)
		{
			GameR.gameManager.GameOver(false, 0, 0);
		}
	}

	/// <summary>
	/// A role just died: it is tagged dead, the kill (and headshot) counts into the current mode's
	/// manager, which then checks whether the round is won.
	/// </summary>
	protected void CountKill(bool bHitHead)
	{
		gameObject.tag = "GangstersDeath";
		QDT.qdt.showEnemyBlood(0f);
		if (bHitHead)
		{
			QDT.qdt.ShowHeadShot();
			GameSoundResPlayR.gameSoundResPlayR.PlayNiceSound();
		}
		GameSoundResPlayR.gameSoundResPlayR.PlayGDie();
		int head = bHitHead ? 1 : 0;
		switch (GameR.modeManager.curMode)
		{
		case GameMode.HostageRescue:
			HostageRescueModeManager.killedCount++;
			HostageRescueModeManager.headshots += head;
			HostageRescueModeManager.hostageRescueModeManager.CheckQGangsters();
			break;
		case GameMode.BreakBomb:
			BreakBombModeManager.killedCount++;
			BreakBombModeManager.headshots += head;
			BreakBombModeManager.breakBombModeManager.CheckQGangsters();
			break;
		case GameMode.ZombieMode:
			ZombieQModeManager.killedCount++;
			ZombieQModeManager.headshots += head;
			ZombieQModeManager.zombieQModeManager.CheckQZombies();
			break;
		case GameMode.EliteMode:
			EliteQModeManager.killedCount++;
			EliteQModeManager.headshots += head;
			EliteQModeManager.eliteQModeManager.CheckQGAndZ(bHitHead);
			break;
		default:
			GangsterQModeManager.killedCount++;
			GangsterQModeManager.headshots += head;
			GangsterQModeManager.gangsterQModeManager.CheckQGangsters();
			break;
		}
	}
}
