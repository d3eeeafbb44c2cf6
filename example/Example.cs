// The example does Unity's part for the game's scripts: it builds a scene (MainMenu, Loading or
// Game) from GameObjects with the scripts, then reads commands, one a line, and runs frames.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static class Example {

	public static void Main (string[] args) {
		if (Load (args.Length > 0 ? args[0] : "Game"))
			Run (Console.In);
	}

	public static bool Load (string scene) {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Reset ();
		switch (scene) {
		case "MainMenu": MainMenu (); return true;
		case "Loading": Loading (); return true;
		case "Game": Game (); return true;
		}
		Console.WriteLine ("no scene " + scene);
		return false;
	}

	public static void Run (TextReader input) {
		string line;
		while ((line = input.ReadLine ()) != null) {
			try {
				Command (line.Split (' '));
			} catch (Exception e) {
				Console.WriteLine (line + ": " + e.Message);
			}
		}
	}

	static void Command (string[] c) {
		switch (c[0]) {
		case "wait":
			for (int i = (int)Math.Round (float.Parse (c[1]) / Engine.step); i > 0; i--)
				Engine.Frame ();
			break;
		case "key": Input.keys.Add (c[1]); break;
		case "axis": Input.axes[c[1]] = float.Parse (c[2]); break;
		case "pref": PlayerPrefs.SetString (c[1], c[2]); break;
		case "click": Find (c[1]).SendMessage (c[2]); break;
		case "trigger": Find (c[1]).SendMessage ("OnTriggerEnter", Find (c[2]).GetComponent<Collider> ()); break;
		case "collide": Find (c[1]).SendMessage ("OnCollisionEnter", new Collision { gameObject = Find (c[2]) }); break;
		case "show":
			foreach (var g in Engine.objects.Where (g => g.name == c[1]).ToList ())
				Console.WriteLine (Show (g));
			break;
		default: Console.WriteLine ("unknown command " + c[0]); break;
		}
	}

	// Active or not, as the inspector finds it.
	static GameObject Find (string name) {
		return Engine.objects.FirstOrDefault (g => g.name == name) ?? throw new ArgumentException ("no object " + name);
	}

	static string Show (GameObject g) {
		var line = g.name + (g.activeSelf ? " active" : " inactive") + " pos=" + g.transform.position + " rot=" + g.transform.rotation.eulerAngles;
		foreach (var c in g.components) {
			var type = c.GetType ();
			if (c is MonoBehaviour) {
				line += " " + type.Name + ".enabled=" + ((MonoBehaviour)c).enabled;
				foreach (var f in type.GetFields ().Where (f => f.DeclaringType == type && (f.FieldType.IsPrimitive || f.FieldType.IsEnum)))
					line += " " + f.Name + "=" + f.GetValue (c);
			} else if (type.GetMethod ("ToString").DeclaringType == type)
				line += " " + c;
		}
		return line;
	}

	// Every object gets a collider, so that it can be a trigger's other side.
	static GameObject Obj (string name, string tag = "Untagged", bool active = true) {
		var g = new GameObject (name) { tag = tag };
		g.AddComponent<Collider> ();
		g.SetActive (active);
		return g;
	}

	static GameObject At (GameObject g, float x, float y, float z) {
		g.transform.position = new Vector3 (x, y, z);
		return g;
	}

	static void MainMenu () {
		Obj ("Menu").AddComponent<playgame> ();
		Obj ("Feedback").AddComponent<feedback> ();
		Obj ("MoreApps").AddComponent<moreapps> ();
	}

	static void Loading () {
		var loading = Obj ("Loading");
		loading.AddComponent<loading_animation> ().LoadingSlider = loading.AddComponent<Slider> ();
	}

	static GameObject Gun (string name) {
		var gun = Obj (name);
		gun.AddComponent<LineRenderer> ();
		gun.AddComponent<Light> ().enabled = false;
		gun.AddComponent<ParticleSystem> ();
		gun.AddComponent<AudioSource> ();
		return gun;
	}

	static void Game () {
		var robot = Obj ("Megatron", "ShootPoint");
		robot.AddComponent<Rigidbody> ();
		robot.AddComponent<Animator> ();
		robot.AddComponent<AudioSource> ();
		robot.AddComponent<ParticleSystem> ();
		var character = robot.AddComponent<CharacterScript> ();
		character.startingHealth = 1;
		character.HealthBar = Obj ("RobotHealth").AddComponent<Image> ();
		character.Controls = Obj ("Controls");
		character.YouLose = Obj ("YouLose", active: false);
		character.leg = Obj ("Foot", "Foot");
		var enemy = At (Obj ("Enemy"), 0, 0, 10);
		enemy.layer = LayerMask.NameToLayer ("Testing");
		enemy.AddComponent<Animator> ();
		enemy.AddComponent<EnemyScript> ().health = 3;
		enemy.AddComponent<EnemyDamageEffect> ().burn = Obj ("EnemyBurn").AddComponent<ParticleSystem> ();
		character.enemy = enemy.AddComponent<EnemyAnimationScript> ();
		character.en = enemy;
		Obj ("EnemyFist", "EPunch");
		Obj ("EnemyFoot", "EFoot");
		character.Water = Obj ("Water", "Water");
		Obj ("Ground", "Ground");
		var bullet = Obj ("Bullet", "Bullet", false);
		bullet.AddComponent<Rigidbody> ();

		var box = At (Obj ("Box"), 2, 0, 0);
		box.AddComponent<Rigidbody> ();
		var push = box.AddComponent<AddForce> ();
		push.target = robot.transform;
		push.ch = robot;

		Gun ("Gun").AddComponent<Shooting> ();
		Gun ("Gun2").AddComponent<Shoot2> ();
		var heli = At (Obj ("Heli"), 0, 0, 20);
		heli.layer = LayerMask.NameToLayer ("HeliZone");
		heli.AddComponent<ParticleSystem> ();
		heli.AddComponent<HeliScript> ().health = 30;
		var tank = At (Obj ("Tank"), 0, 0, 30);
		tank.layer = LayerMask.NameToLayer ("Testing");
		tank.AddComponent<ParticleSystem> ();
		tank.AddComponent<TankDamageEffect> ().health = 3;
		var shoot = tank.AddComponent<TankShoot> ();
		shoot.nav = tank.AddComponent<NavMeshAgent> ();
		shoot.bullet = bullet;
		shoot.shootspeed = 1000;

		var car = At (Obj ("Car"), -10, 0, 0);
		car.AddComponent<Rigidbody> ().mass = 1000;
		car.AddComponent<Animator> ();
		car.AddComponent<AudioSource> ();
		car.AddComponent<ParticleSystem> ();
		var damage = car.AddComponent<CarDamage> ();
		var carScript = car.AddComponent<CarScript> ();
		damage.HealthBar = carScript.HealthBar = Obj ("CarHealth").AddComponent<Image> ();
		damage.Youlose = carScript.youLose = character.YouLose;
		damage.Controls = Obj ("CarControls");
		damage.particle = Obj ("CarSmoke", active: false);
		damage.target = enemy.transform;
		damage.enem = character.enemy;
		car.AddComponent<SpeedCheck> ().rotate = Obj ("Wheel").AddComponent<Rotation1> ();
		var spawn = Obj ("CarSpawner").AddComponent<CarSpawn> ();
		spawn.car = Obj ("CarPrefab", active: false);
		spawn.spawnPoints = new[] { At (Obj ("SpawnPoint1"), 20, 0, 0).transform, At (Obj ("SpawnPoint2"), -20, 0, 0).transform };

		var cameras = Obj ("Cameras");
		var cameraSwitch = cameras.AddComponent<CameraSwitchTransformer> ();
		cameraSwitch.MainCamera = Obj ("MainCamera", active: false);
		cameraSwitch.CarCamera = Obj ("CarCamera");
		cameras.AddComponent<CarCameraInfoTip> ().CameraTip = Obj ("CameraTip", active: false);

		var shifter = Obj ("Shifter").AddComponent<TronShifter> ();
		shifter.Tron = At (Obj ("Tron"), 4, 0, 7);
		shifter.Tron1 = Obj ("Tron1", active: false);
		shifter.TronBike = Obj ("TronBike", active: false);
		shifter.TronBike1 = At (Obj ("TronBike1", active: false), 4, 30, 40);
		shifter.TronControls = Obj ("TronControls");
		shifter.TronBikeControls = Obj ("TronBikeControls", active: false);
		shifter.gameScenario = Obj ("GameScenario", active: false);
		shifter.TronCamera = Obj ("TronCamera");
		shifter.TronBikeCamera = Obj ("TronBikeCamera", active: false);
		shifter.TronMissile = Obj ("TronMissile");
		shifter.Canvs = Obj ("Canvas", active: false);
	}
}
