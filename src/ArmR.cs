using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// The player's arms, on the "Arms" object: MoveR calls UpdateArm on each FightState frame. The
/// player walks by MoveR's directions and, while the fire button is held, fires the gun in hand.
/// </summary>
public class ArmR : MonoBehaviour
{
	/// <summary>
	/// Metres a second the player walks.
	/// </summary>
	const float SPEED = 4f;
	/// <summary>
	/// Seconds a new clip takes to go in.
	/// </summary>
	const float RELOADTIME = 2f;
	/// <summary>
	/// How far off the player's forward, on the ground, a shot still meets a role.
	/// </summary>
	public const float HITANGLE = 3f;
	/// <summary>
	/// Heights above the feet: the player's eye, a role's top and where its head begins.
	/// </summary>
	public const float EYEHEIGHT = 1.4f;
	public const float ROLEHEIGHT = 1.8f;
	public const float HEADHEIGHT = 1.55f;
	Transform player;
	/// <summary>
	/// Bullets left in each gun's clip this round; each gun starts with a full clip.
	/// </summary>
	Dictionary<int, int> bullets = new Dictionary<int, int>();
	float nextShotTime;

	void Start()
	{
		GameObject playerObj = GameObject.FindGameObjectWithTag("Player");
		if (playerObj)
		{
			player = playerObj.transform;
		}
		// GamePlayR has handed the weapons their objects; the gun in hand is shown.
		if (GameR.weaponManager != null)
		{
			GameR.weaponManager.SwitchWeapon(GameR.weaponManager.getCurSelectedGun());
		}
	}

	/// <summary>
	/// Moves the player on the ground by MoveR's directions: forward and back along where it
	/// faces, left and right across it. Then fires while the fire button is held.
	/// </summary>
	public void UpdateArm()
	{
		if (!player)
		{
			return;
		}
		MoveR move = GamePlayR.move;
		Vector3 forward = player.forward;
		forward.y = 0;
		forward = forward.normalized;
		Vector3 right = player.right;
		right.y = 0;
		right = right.normalized;
		Vector3 step = Vector3.zero;
		if (move.bForward())
		{
			step = step + forward;
		}
		if (move.bBack())
		{
			step = step - forward;
		}
		if (move.bLeft())
		{
			step = step - right;
		}
		if (move.bRight())
		{
			step = step + right;
		}
		player.position = player.position + step * SPEED * Time.deltaTime;
		if (FireBtnClick.bPressedFireBtn)
		{
			Fire();
		}
	}

	/// <summary>
	/// One shot of the gun in hand when its rate allows: counted, a bullet used and the shot's
	/// sound sent to the gun's object. An empty clip takes the next one (with its sound); with
	/// none left the gun is silent. The shot may meet a role.
	/// </summary>
	void Fire()
	{
		if (Time.time < nextShotTime)
		{
			return;
		}
		int gun = GameR.weaponManager.getCurSelectedGun();
		WeaponR w = GameR.weaponManager.GetWeapon(gun);
		int left;
		if (!bullets.TryGetValue(gun, out left))
		{
			left = w.bulletsPerClip;
		}
		if (left == 0)
		{
			return;
		}
		nextShotTime = Time.time + w.FRATES;
		left--;
		PlayerR p = PlayerRManager.player;
		p.shootCount++;
		Send(w, "ShootSound");
		bool bHitHead;
		RoleI role = Aimed(out bHitHead);
		if (role)
		{
			p.shoothited++;
			role.SendMessage("Killed", bHitHead);
		}
		if (left == 0 && w.clips > 0)
		{
			w.setClips(w.clips - 1, false);
			left = w.bulletsPerClip;
			nextShotTime = Time.time + RELOADTIME;
			Send(w, "ClipSound");
		}
		bullets[gun] = left;
	}

	void Send(WeaponR w, string message)
	{
		if (w.pref)
		{
			w.pref.SendMessage(message);
		}
	}

	/// <summary>
	/// The nearest living role that the shot along the player's forward meets: within HITANGLE
	/// on the ground, and at its distance between its feet and its top; at or above HEADHEIGHT it
	/// meets the head.
	/// </summary>
	RoleI Aimed(out bool bHitHead)
	{
		bHitHead = false;
		RoleI found = null;
		Vector3 f = player.forward;
		Vector3 flat = new Vector3(f.x, 0, f.z);
		if (flat.magnitude < 0.01f)
		{
			return null;
		}
		float best = float.MaxValue;
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("Gangsters"))
		{
			RoleI role = go.GetComponent<RoleI>();
			Vector3 to = go.transform.position - player.position;
			to.y = 0;
			float d = to.magnitude;
			if (!role || d >= best || Vector3.Angle(flat, to) > HITANGLE)
			{
				continue;
			}
			float h = player.position.y + EYEHEIGHT + f.y / flat.magnitude * d - go.transform.position.y;
			if (h < 0 || h > ROLEHEIGHT)
			{
				continue;
			}
			best = d;
			found = role;
			bHitHead = h >= HEADHEIGHT;
		}
		return found;
	}
}
