/*
 * Builds the match scene's object tree through SceneKit's Root, Child, Panel and widget helpers,
 * and fills each script's fields with the objects it uses. Build works from the top down. First
 * comes the Arms object with its game, sound, resource, move, effects and arm scripts, then the
 * weapons and joystick under it. After that come the player, the spawn and hostage points, the
 * mode managers that share those points, and the in-game panels. Build also hooks ShowMatch into
 * Commands.extraShow, so the host's show output gains a text readout of the player and each enemy.
 */
using System;
using System.Text;

using UnityEngine;

using static SceneKit;

/// <summary>
/// Scenes 1 to 5, "map1".."map5": one match ground. The player stands at the origin facing +z,
/// the enemies come from spawn points 30 to 42 m ahead, and two hostages wait further on. The
/// "Games"-tagged "Arms" object is made first, so its GamePlayR wakes first and starts the round.
/// </summary>
public static class MapScene
{
	/// <summary>
	/// Five points on the ground, all at y 0. Their order fixes the names Spawn1 to Spawn5 and the
	/// order in which every mode manager receives them.
	/// </summary>
	static readonly Vector3[] spawns = {
		new Vector3(-8, 0, 35), new Vector3(8, 0, 38), new Vector3(0, 0, 42), new Vector3(15, 0, 30), new Vector3(-15, 0, 32)
	};
	/// <summary>
	/// Both hostage places lie beyond the farthest spawn point, which is at z 42.
	/// </summary>
	static readonly Vector3[] hostages = { new Vector3(-5, 0, 55), new Vector3(6, 0, 58) };

	public static void Build()
	{
		// MenuScene.Build sets this back to null, so the readout exists only while a match scene
		// is built.
		Commands.extraShow = ShowMatch;
		GameObject arms = Root("Arms");
		arms.tag = "Games";
		// EngineLoop.ActivationChanged wakes an object's scripts in the order they were added, so
		// GamePlayR's Awake runs before the sound, resource and move scripts on Arms.
		arms.AddComponent<GamePlayR>();
		GameSoundResPlayR sound = arms.AddComponent<GameSoundResPlayR>();
		sound.win = Clip("win");
		sound.lost = Clip("lost");
		sound.hit = Clip("hit");
		sound.niceSound = Clip("niceSound");
		sound.gDie = Clip("gDie");
		GameResR res = arms.AddComponent<GameResR>();
		MoveR move = arms.AddComponent<MoveR>();
		arms.AddComponent<EffectsManagerR>();
		arms.AddComponent<ArmR>();
		Atlas();
		Weapons(res, arms);
		Joystick(move, arms);
		GameObject player = Root("Player");
		player.tag = "Player";
		Child(player, "CameraSlider").AddComponent<CameraSliderClick>();
		Child(player, "FireBtn").AddComponent<FireBtnClick>();
		// One array is filled below and then handed unchanged to all five managers, so they all
		// hold the same Transforms.
		Transform[] points = new Transform[spawns.Length];
		GameObject spawnRoot = Root("SpawnPoints");
		for (int i = 0; i < spawns.Length; i++)
		{
			// Names count from 1: index 0 becomes Spawn1 at (-8, 0, 35).
			points[i] = Child(spawnRoot, "Spawn" + (i + 1)).transform;
			points[i].position = spawns[i];
		}
		GameObject hostageRoot = Root("Hostages");
		for (int i = 0; i < hostages.Length; i++)
		{
			GameObject h = Child(hostageRoot, "Hostage" + (i + 1));
			h.tag = "Hostage";
			h.transform.position = hostages[i];
		}
		ModeManagers(points);
		// Pause is built before PlayUI because PlayUI's PauseBtn below is wired to
		// pause.ShowQPause.
		PauseUI pause = Pause();
		GameObject p;
		// p is reused as the out variable of every Panel call and always names the panel just
		// made.
		PlayUI play = Panel<PlayUI>("PlayUI", out p);
		play.playObj = p;
		play.raderObj = Child(p, "rader");
		play.blood = Label(p, "blood");
		play.gun = Sprite(p, "gun");
		play.grenades = Label(p, "grenades");
		play.medicals = Label(p, "medicals");
		play.decoys = Label(p, "decoys");
		Button(p, "PauseBtn", pause.ShowQPause);
		QDT qdt = Panel<QDT>("QDT", out p);
		qdt.winObj = Child(p, "win");
		qdt.lostObj = Child(p, "lost");
		// No change callback is passed for this slider.
		qdt.enemyBlood = Slider(p, "enemyBlood", null);
		qdt.headShotObj = Child(p, "headShot");
		Over();
		// Follows the load that PauseUI's Exit or OverUI's RestartBtn and NextLevelBtn start.
		ProgressUI progress = Panel<ProgressUI>("ProgressUI", out p);
		progress.progressUI = p;
		progress.slider = Slider(p, "progress", null);
		TryGunPanel();
		Panel<WpRecommend>("WpRecommend", out p).wpRecommendObj = p;
		Panel<PlayRateFps1>("PlayRateFps1", out p).playRateObj = p;
		GameObject msg = Root("ShowMessage");
		msg.AddComponent<ShowMessage>().label = Label(msg, "msg");
	}

	/// <summary>
	/// One blank object a weapon, in GUNS order, under Arms; each gun carries its sounds.
	/// </summary>
	static void Weapons(GameResR res, GameObject arms)
	{
		// GUNS has eleven values including NULL at -1, so count is ten. Indexes 0 to 9 cast
		// straight to AK47 through BOMB.
		int count = Enum.GetValues(typeof(GUNS)).Length - 1;
		res.weapons = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			// Each object takes the enum name; for example, index 3 gives M4A1.
			GameObject w = Child(arms, ((GUNS)i).ToString());
			// BOMB gets no gun sounds, and every other weapon gets the same four clips.
			if ((GUNS)i != GUNS.BOMB)
			{
				Trg42SoundController s = w.AddComponent<Trg42SoundController>();
				s.Shoot = Clip("shoot");
				s.clipin = Clip("clipin");
				s.clipout = Clip("clipout");
				s.boltpull = Clip("boltpull");
			}
			res.weapons[i] = w;
		}
		// Five map objects, map1 to map5, made with false like the other objects the summaries
		// call inactive.
		res.maps = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			res.maps[i] = Child(arms, "map" + (i + 1), false);
		}
		// The decoy object is made the same way as the maps.
		res.decoy = Child(arms, "decoy", false);
	}

	/// <summary>
	/// The stick's background and knob, hidden until a touch begins in the bottom-left zone.
	/// </summary>
	static void Joystick(MoveR move, GameObject arms)
	{
		move.joyStickBg = Child(arms, "joyStickBg", false).AddComponent<GUITexture>();
		// pixelInset is in screen pixels from the bottom-left, so this is a 130-pixel square whose
		// corner is at (20, 20).
		move.joyStickBg.pixelInset = new Rect(20, 20, 130, 130);
		GameObject knob = Child(arms, "joyStick", false);
		move.joyStick = knob.AddComponent<GUITexture>();
		// The 60-pixel knob is centred on the background: 55 = 20 + (130 - 60) / 2.
		move.joyStick.pixelInset = new Rect(55, 55, 60, 60);
		move.leftJoystick = knob.AddComponent<Joystick>();
	}

	/// <summary>
	/// The five mode managers, with the enemies they clone (inactive, under "Templates") and the
	/// spawn points.
	/// </summary>
	static void ModeManagers(Transform[] points)
	{
		GameObject templates = Root("Templates");
		// These templates are shared: three managers clone the same Gangster, and the zombie and
		// elite managers clone the same Zombie.
		GameObject gangster = Template<Terrorist>(templates, "Gangster");
		GameObject zombie = Template<Zombie>(templates, "Zombie");
		GameObject modes = Root("ModeManagers");
		GangsterQModeManager g = modes.AddComponent<GangsterQModeManager>();
		g.gangster = gangster;
		g.spawnPoints = points;
		BreakBombModeManager b = modes.AddComponent<BreakBombModeManager>();
		b.gangster = gangster;
		b.spawnPoints = points;
		HostageRescueModeManager h = modes.AddComponent<HostageRescueModeManager>();
		// Hostage rescue gets its own template, carrying TerroristForResuedHostage instead of
		// Terrorist.
		h.terrorist = Template<TerroristForResuedHostage>(templates, "Terrorist");
		h.spawnPoints = points;
		ZombieQModeManager z = modes.AddComponent<ZombieQModeManager>();
		// Each zombie rank is an array of one template; MediumBoss and Boss are separate Zombie
		// templates.
		z.zombies = new[] { zombie };
		z.mediumBosses = new[] { Template<Zombie>(templates, "MediumBoss") };
		z.bosses = new[] { Template<Zombie>(templates, "Boss") };
		z.spawnPoints = points;
		EliteQModeManager e = modes.AddComponent<EliteQModeManager>();
		e.gangster = gangster;
		e.zombie = zombie;
		e.spawnPoints = points;
	}

	/// <summary>
	/// Makes a child with a NavMeshAgent and then the role script T, so the agent already exists
	/// when T is added.
	/// </summary>
	static GameObject Template<T>(GameObject parent, string name) where T : RoleI
	{
		GameObject go = Child(parent, name, false);
		go.AddComponent<NavMeshAgent>();
		go.AddComponent<T>();
		return go;
	}

	static PauseUI Pause()
	{
		PauseUI pause = Panel<PauseUI>("PauseUI", out GameObject p);
		pause.qPause = p;
		pause.pause = Child(p, "pause");
		// The settings group holds its TweenScale, the two sliders and their value labels. The
		// progress slider sits directly under the panel.
		GameObject set = pause.pauseObj = Child(p, "pauseObj");
		pause.ts = set.AddComponent<TweenScale>();
		pause.sensitivity = Slider(set, "sensitivity", pause.SensitivityChange);
		pause.sensitivityValue = Label(set, "sensitivityValue");
		pause.smoothSpeedSlider = Slider(set, "smoothSpeed", pause.SmoothSpeedChange);
		pause.smoothSpeedLabel = Label(set, "smoothSpeedValue");
		// All three buttons share the one handler PauseBtnResponse.
		Buttons(set, pause.PauseBtnResponse, "Resume", "Exit", "GetFreeCoin");
		pause.slider = Slider(p, "progress", null);
		return pause;
	}

	static void Over()
	{
		OverUI over = Panel<OverUI>("OverUI", out GameObject p);
		over.qOver = p;
		over.result = Label(p, "result");
		over.kills = Label(p, "kills");
		over.headShots = Label(p, "headShots");
		over.time = Label(p, "time");
		over.reward = Label(p, "reward");
		over.levelObj = Child(p, "levelObj");
		over.level = Label(over.levelObj, "level");
		over.nextLevelBtn = Child(p, "nextLevel");
		over.starBg = Child(p, "starBg");
		GameObject stars = Child(p, "stars");
		// Three star objects, star1 to star3 in that order, all made with false.
		over.stars = new[] { Child(stars, "star1", false), Child(stars, "star2", false), Child(stars, "star3", false) };
		over.btns = Child(p, "bottom");
		// All seven buttons under "bottom" go to ResponseQOverBtn.
		Buttons(over.btns, over.ResponseQOverBtn, "RestartBtn", "NextLevelBtn", "WatchVideoNext", "MenuBtn", "RankBtn", "RateBtn", "ShareBtn");
		over.slider = Slider(p, "progress", null);
	}

	/// <summary>
	/// The text view of the ground: the player's blood, place and aim, then each living enemy's
	/// distance, bearing from where the player faces (+ to the right) and the aim up or down at
	/// which a shot meets its head.
	/// </summary>
	static void ShowMatch(StringBuilder o)
	{
		// Writes nothing while either the Player-tagged object or PlayerRManager.player is
		// missing.
		GameObject player = GameObject.FindGameObjectWithTag("Player");
		if (!player || PlayerRManager.player == null)
		{
			return;
		}
		Transform t = player.transform;
		Vector3 f = t.forward;
		// Heading is atan2(x, z) of forward, so it is 0° along +z and 90° along +x. The aim format
		// prints a sign and one decimal, and a bare 0 for zero.
		o.AppendLine(string.Format("player: blood {0:0.#}, at ({1:0.0}, {2:0.0}), heading {3:0}°, aim {4:+0.0;-0.0;0}°",
			PlayerRManager.player.blood, t.position.x, t.position.z, Mathf.Atan2(f.x, f.z) * Mathf.Rad2Deg, CameraSliderClick.Pitch(t)));
		int n = 0;
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("Gangsters"))
		{
			n++;
			Vector3 to = go.transform.position - t.position;
			// The offset is flattened so that distance and bearing are measured on the ground
			// plane.
			to.y = 0;
			float d = to.magnitude;
			// This is atan2 of the cross and dot products of forward with the flat offset. Facing
			// +z, with f = (0, 0, 1), an enemy at (8, 0, 38) gives atan2(8, 38) ≈ +11.9°, which
			// prints as +12, to the right.
			float bearing = Mathf.Atan2(f.z * to.x - f.x * to.z, f.x * to.x + f.z * to.z) * Mathf.Rad2Deg;
			// The angle from eye height up to the midpoint of HEADHEIGHT and ROLEHEIGHT, over the
			// flat distance d; for a fixed height it shrinks as d grows.
			float head = Mathf.Atan2((ArmR.HEADHEIGHT + ArmR.ROLEHEIGHT) / 2 - ArmR.EYEHEIGHT, d) * Mathf.Rad2Deg;
			Terrorist g = go.GetComponent<Terrorist>();
			// Anything without a Terrorist is read as a Zombie and shown with its zmb rank.
			string what = g ? g.GetType().Name + " " + g.roleState : "Zombie " + go.GetComponent<Zombie>().zmb;
			o.AppendLine(string.Format("enemy {0} {1}: {2:0.0} m, bearing {3:+0;-0;0}°, head at aim {4:+0.0;-0.0}°", n, what, d, bearing, head));
		}
	}
}
