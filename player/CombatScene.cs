// What a mission scene holds for the combat jobs: the monsters' health and shots, the pickups, the ship's aim
// ray, shots and sparks, its grenade and nuke, the renew and in-app popups, the jellyfish blob's shake sign.
using System;
using System.Linq;
using UnityEngine;

namespace Player
{
	/// <summary>
	/// Builds the combat parts of a mission: each monster's movement and attack, the pickups, and
	/// the ship's weapons, bombs and popups.
	/// </summary>
	public static class CombatScene
	{
		// An effect (spark, explosion, sound): placeholder art that clears itself.
		static GameObject Eff(string name, float seconds = 0.5f)
		{
			GameObject g = Scenes.Prefab(name);
			// Each copy destroys itself after the given time: 0.5 s by default, 2 s for a
			// monster's death effect.
			Scenes.Add<TimeDestroy>(g, t => t.timer = seconds);
			return g;
		}

		// A prefab with a trigger of this radius and one script.
		static GameObject Shot<T>(string name, float radius, Action<T> init) where T : MonoBehaviour, new()
		{
			// The trigger's radius is what the shot hits with. The ship's bullets use 0.3; the
			// limit break and the nuke use 30.
			GameObject g = Scenes.Prefab(name, null, radius);
			Scenes.Add<T>(g, init);
			return g;
		}

		// The monster kinds by Monster[] index: named as the attack scripts test them (EnemyAttackStraight's
		// "smallfish(Clone)" …), spread over the indices the wave scripts spawn (AIMap1 … AIMap5 use 0 … 4, the others 6 …).
		public static readonly string[] Kinds = {
			"smallfish", "Jellyfish", "FishBlade", "seahorse", "micro_cow", "Monster5",
			"smallfish", "FishBlade", "croco", "lobster", "icewolf", "pirateship1", "eyeshark", "bamboo", "skeleton 2",
			"Jellyfish", "micro_cow", "mummy", "Rooster_red", "seahorse", "pirateship3", "Ghost", "drago", "Jellyfish",
			"smallfish", "FishBlade", "micro_cow", "croco", "skeleton", "icewolf", "eyeshark", "pirateship1", "smallfish", "bamboo", "drago" };

		// The shooting monster the tests put in front of the ship.
		public const int Shooter = 6;

		// Every monster carries its health (its death shows an effect and counts), its movement and its attack.
		// The shots face the way their scripts move them: the monsters come in facing +z (the wave scripts give
		// them the controller's rotation), so a waterball (it flies backwards) goes down the river as it is, and a
		// forward shot (BulletShootGun, MovementStraightAmmo) is either fired by a monster looking at the ship or given
		// a negative speed (its script clears it below z 1 or -5, down the river).
		public static void Monster(GameObject m, int index)
		{
			// index must be 0 … 34. Kinds has 35 entries, one for each of the 35 monster prefabs
			// Controller makes, and a kind may appear at several indices.
			string kind = Kinds[index];
			m.name = kind;
			// Every kind gets the same health and rewards: 3 points, 100 score and 10 money on
			// death.
			Scenes.Add<EnemyHp>(m, h => { h.HpEnemy = 3; h.score = 100; h.money = 10; h.deadEff = Eff("EffDie", 2); });
			GameObject ball = Shot<waterball>("waterball", 0.5f, w => { w.damage = 0.2f; w.EffSparkMachine = Eff("EffSplash"); });
			// The gun's speed is positive. Only the skeleton's body, which looks at the ship, and
			// the pirate turret fire it.
			GameObject gun = Shot<BulletShootGun>("shootgun", 0.5f, b => { b.Speed = 12; b.damage = 0.2f; b.EffSparkMachine = Eff("EffSpark"); });
			// Helper objects (death trigger, body, turret, launchers) are placed from this
			// spawn-time position.
			Vector3 at = m.transform.position;
			switch (kind)
			{
				// form is the attack2 parameter the clip's event sends; freq becomes
				// EnemyAttackStraight.machineFreq.
				case "smallfish": Straight(m, 5); Fires(m, 1, 2, ball, null); break;
				case "FishBlade": Straight(m, 5); Fires(m, 2, 2.5f, ball, null); break;
				case "croco": Straight(m, 4); Fires(m, 10, 3, ball, null); break;
				case "Rooster_red": Straight(m, 4); Fires(m, 3, 3, ball, null); break;
				// the seahorse and the ghost weave across the river as they come down
				case "seahorse": Straight(m, 5); Scenes.Add<MovementSnake>(m, s => { s.spaceX = 6; s.spin = 1; }); Fires(m, 1, 3, ball, null); break;
				case "Ghost": Straight(m, 4); Scenes.Add<moveSnake>(m, s => s.spacex = 5); Fires(m, 1, 3, ball, null); break;
				// the jellyfish spins (Rotate180) and drifts with the river; touching the ship it sends attack2 4:
				// its blob (tag "jellyHob", PiclookCam) sticks under the ship until iphoneShake counts enough shakes
				case "Jellyfish":
					Scenes.Add<MovementState>(m);
					Straight(m, 1);
					Scenes.Add<Rotate180>(m);
					Scenes.Add<EnemyAttackStraight>(m, e => e._Character = m);
					GameObject blob = Scenes.Prefab("jellyblob", "jellyHob");
					Scenes.Add<PiclookCam>(blob, p => p.deadEff = Eff("EffJelly"));
					Scenes.Add<EnemyFireStraight>(m, e => { e.waterball = blob; e._waterball = new Transform[0]; });
					break;
				// the cow runs into the ship: its attack clip's event "die" (Cowdie) leaves a blast that hurts the ship;
				// tagged "props" (shot at, not rammed), so the ship's ram does not kill it before its clip ends
				case "micro_cow":
					m.tag = "props";
					Straight(m, 6);
					// The death trigger sits 1 toward the ship (z -1) and is a child, so it moves
					// with the cow.
					Transform tri = Scenes.Obj("dieTri", at + new Vector3(0, 0, -1), m).transform;
					GameObject blast = Shot<DamageAmmo>("cowblast", 2, d => { d.damage = 0.5f; d.eff = Eff("EffBlast"); });
					// The blast clears itself after 0.3 s.
					Scenes.Add<TimeDestroy>(blast, t => t.timer = 0.3f);
					Scenes.Add<Cowdie>(m, c => { c.Effdie = blast; c.dieTri = tri; });
					// The attack clip is 0.3 s long and calls die(1) at 0.2 s, so the blast comes
					// just before the clip ends.
					Scenes.Add<Animation>(m, a => { a.AddClip("idle", 1, WrapMode.Loop); a.AddClip("attack", 0.3f, WrapMode.Once, new AnimationEvent { time = 0.2f, functionName = "die", parameter = 1 }); });
					Scenes.Add<EnemyAttackStraight>(m, e => e._Character = m);
					break;
				// the wolf and the mummy come down, then rush and bite within 10 (MovementNearBite); the bite hurts (DamageBamboo)
				case "icewolf":
				case "mummy":
					Straight(m, 5);
					Scenes.Add<MovementNearBite>(m, n => n.speed = 0);
					Scenes.Add<Animation>(m);
					Scenes.Add<EnemyAttackStraight>(m, e => e._Character = m);
					Scenes.Add<DamageBamboo>(m, d => d.damage = 0.5f);
					break;
				// the skeletons turn to the ship and walk at it (ZombiAttack, MovementStraightEnemy backwards), throwing bones
				case "skeleton":
				case "skeleton 2":
					Straight(m, -4);
					Scenes.Add<Animation>(m, a => a.AddClip("Attack1", 0.5f, WrapMode.Once));
					Scenes.Add<ZombiAttack>(m, z => { z.damage = 0.5f; z.Effdie = Eff("EffDie", 2); z.dieTri = m.transform; });
					// its body (EnemyAttackStraight's _Character) plays the throw; ZombiAttack plays the root's idle / Attack1
					GameObject body = Scenes.Obj("body", at, m);
					// Form 9, every 3 s, gun only. The fire script and its muzzles sit on the
					// body, not the root.
					Fires(m, 9, 3, null, gun, body);
					// This must follow Fires, because that call is what puts EnemyFireStraight on
					// the body; before it, GetComponent returns null.
					body.GetComponent<EnemyFireStraight>().LookAtPlayer = true;
					break;
				// the bamboo raft: its "bamboo_green" hurts on touch and swings (EnemyAttackStraight's name without "(Clone)")
				case "bamboo":
					Straight(m, 5);
					GameObject green = Scenes.Obj("bamboo_green", at, m);
					Scenes.Add<SphereCollider>(green, c => { c.radius = 1.5f; c.isTrigger = true; });
					Scenes.Add<Animation>(green);
					Scenes.Add<EnemyAttackStraight>(green, e => e._Character = green);
					Scenes.Add<DamageBamboo>(green, d => d.damage = 0.5f);
					break;
				// the lobster comes down slowly, its claws thrown by its clip's events (MovementWait.attack 2)
				case "lobster":
					Straight(m, 3);
					Scenes.Add<MovementWaitLobter>(m, w => w.speed = 5);
					// Two muzzles, one per claw.
					Scenes.Add<MovementWait>(m, w => { w.speed = 5; w.look = false; w.waterball = ball; w._waterball = Muzzles(m, 2); });
					// A 3 s loop that calls attack(2) halfway through, at 1.5 s, so the claws are
					// thrown once per loop.
					Scenes.Add<Animation>(m, a => { a.clip = "claws"; a.AddClip("claws", 3, WrapMode.Loop, new AnimationEvent { time = 1.5f, functionName = "attack", parameter = 2 }); });
					break;
				// the pirate ship's gun turret waits within 20 and fires at the ship (MovementWaitEnemy), and moves off once its timer is up
				case "pirateship1":
					Straight(m, 3);
					// The turret rides 5 toward the ship (z -5) as a child of the ship.
					GameObject turret = Scenes.Obj("turret", at + new Vector3(0, 0, -5), m);
					Scenes.Add<MovementWaitEnemy>(turret, w => { w.typeammo = gun; w.machineFreq = 2; w.timer = 1; });
					break;
				// the pirate ship 3 sways (MovementZigZag1) and fires four missiles from its launchers up high
				case "pirateship3":
					Straight(m, 3);
					Scenes.Add<MovementZigZag1>(m);
					GameObject rocket = Shot<missile>("missile", 0.5f, r => { r.Speed = 12; r.SpeedY = 2; r.damage = 0.3f; r.EffSparkMachine = Eff("EffSpark"); });
					// Both shots are null: this kind fires only the missile set next. That missile
					// needs the EnemyFireStraight that Fires adds.
					Fires(m, 8, 4, null, null);
					m.GetComponent<EnemyFireStraight>().missile = rocket;
					// Fires gave seven muzzles (0 … 6). Muzzles 3 … 6 are lifted to y 11 and
					// spread 2 apart: i 3 → x -3, 4 → -1, 5 → 1, 6 → 3.
					for (int i = 3; i < 7; i++) m.GetComponent<EnemyFireStraight>()._waterball[i].position = at + new Vector3(-3 + 2 * (i - 3), 11, 0);
					break;
				// the eyeshark slides aside then comes down (MovementSideEnemy), firing laser bolts from both sides
				case "eyeshark":
					// No Straight here: MovementSideEnemy alone moves it.
					Scenes.Add<MovementSideEnemy>(m, s => { s.speed = 3; s.direction = 0; s.timer = 2; });
					GameObject bolt = Shot<laserBeamShip3>("laserShip3", 0.4f, l => { l.damage = 0.02f; l.EffSparkMachine = Eff("EffSpark"); });
					// The negative speed sends the bolt down the river, toward the ship.
					Scenes.Add<MovementStraightAmmo>(bolt, a => a.speed = -15);
					Transform[] side = Muzzles(m, 2);
					Scenes.Add<EnemyAttackSide>(m, e => { e.typeammo = bolt; e.aim = side[0]; e.aim2 = side[1]; e.machineFreq = 2; });
					break;
				// the dragon fires three shots at once (EnemyBigAttackStraight); they hurt on touch (DamageAmmo)
				case "drago":
					Straight(m, 3);
					GameObject ammo = Shot<DamageAmmo>("ammo", 0.5f, d => { d.damage = 0.2f; d.eff = Eff("EffSpark"); });
					Scenes.Add<MovementStraightAmmo>(ammo, a => a.speed = -10);
					Transform[] three = Muzzles(m, 3);
					Scenes.Add<EnemyBigAttackStraight>(m, e => { e.typeammo = ammo; e.aim1 = three[0]; e.aim2 = three[1]; e.aim3 = three[2]; e.machineFreq = 2; });
					break;
				// Of the Kinds, only "Monster5" lands here. It comes down at 5 and never attacks.
				default: Straight(m, 5); break;
			}
			// Runs last, once every kind's parts are on the monster.
			Engine.MakePrefab(m);
		}

		static void Straight(GameObject m, float speed) { Scenes.Add<MovementStraightEnemy>(m, s => s.speed = speed); }

		// Muzzles across the monster's front.
		static Transform[] Muzzles(GameObject m, int n)
		{
			Transform[] t = new Transform[n];
			// x runs evenly from -1 to 1 across n muzzles, 1 toward the ship. With n 2 the muzzles
			// sit at -1 and 1; with n 7 they step by 1/3. Math.Max keeps n 1 from dividing by
			// zero, leaving its single muzzle at -1.
			for (int i = 0; i < n; i++) t[i] = Scenes.Obj("muzzle" + i, m.transform.position + new Vector3(-1 + 2f * i / Math.Max(1, n - 1), 0, -1), m).transform;
			return t;
		}

		// EnemyAttackStraight plays "attack" on its _Character (the monster or its body) while the monster is near (its
		// name decides how near), the clip's event sends attack2 with the form, EnemyFireStraight throws its waterballs
		// or fires its guns from seven muzzles.
		static void Fires(GameObject m, int form, float freq, GameObject ball, GameObject gun, GameObject body = null)
		{
			// Without a body, the monster itself holds the clip, the fire script and the muzzles.
			if (body == null) body = m;
			Transform[] muzzles = Muzzles(body, 7);
			Animation a = Scenes.Add<Animation>(body);
			a.AddClip("idle", 1, WrapMode.Loop);
			// The 0.5 s attack clip calls attack2(form) at 0.2 s.
			a.AddClip("attack", 0.5f, WrapMode.Once, new AnimationEvent { time = 0.2f, functionName = "attack2", parameter = form });
			// The attack script stays on the root, whose name decides the reach, while the clip it
			// plays belongs to the body.
			Scenes.Add<EnemyAttackStraight>(m, e => { e._Character = body; e.machineFreq = freq; });
			Scenes.Add<EnemyFireStraight>(body, e => { e.waterball = ball; e.shootgun = gun; e._waterball = muzzles; });
		}

		// The pickups: what each does when the ship touches it. The weapon items spin, so they drift with the
		// river (MovementState); the others come down by themselves (itemMove).
		public static void Item(GameObject item)
		{
			GameObject fx = Eff("EffPickup");
			// One set of level marks, shared by the four weapon items.
			GameObject[] lv = { Scenes.Prefab("lv1"), Scenes.Prefab("lv2"), Scenes.Prefab("lv3") };
			switch (item.name)
			{
				case "itemHealth": Scenes.Add<ItemHealth>(item, i => { i.SoundEff = fx; i.Eff = fx; }); break;
				case "itemShield": Scenes.Add<ItemShield>(item, i => { i.SoundEff = fx; i.Eff = fx; }); break;
				case "itemNuke": Scenes.Add<ItemNuke>(item, i => { i.SoundEff = fx; i.Eff = fx; }); break;
				case "itemGranade": Scenes.Add<ItemGranade>(item, i => { i.SoundEff = fx; i.Eff = fx; }); break;
				case "item3way": Scenes.Add<itemAmmo3way>(item, i => { i.SoundEff = fx; i.Eff = fx; i.item = lv; }); break;
				case "itemLaser": Scenes.Add<itemAmmoLaser1>(item, i => { i.SoundEff = fx; i.Eff = fx; i.item = lv; }); break;
				case "itemBomb": Scenes.Add<itemBulletBomb>(item, i => { i.SoundEff = fx; i.Eff = fx; i.item = lv; }); break;
				case "itemSmash": Scenes.Add<itemBulletSmash>(item, i => { i.SoundEff = fx; i.Eff = fx; i.item = lv; }); break;
				case "itemHelpMan": Scenes.Add<HelpMan>(item, i => { i.SoundEff = fx; i.Eff = fx; i.Score = 50; i.money = 20; }); break;
			}
			// A missing component converts to false. Any name outside the switch therefore gets
			// itemMove and still comes down.
			if (item.GetComponent<itemAmmo3way>() || item.GetComponent<itemAmmoLaser1>() || item.GetComponent<itemBulletBomb>() || item.GetComponent<itemBulletSmash>()) Scenes.Add<MovementState>(item);
			else Scenes.Add<itemMove>(item, i => i.speed = 5);
		}

		// The ship's shots, bombs and popups, and what they find in the scene (a boss stage's ship too).
		public static void Ship(GameObject ship)
		{
			// In a mission, this runs from Scenes.Ship after MakeHud and Controller. The camera,
			// "Setjoy" and "GamePlay" it looks up are already in the scene.
			GameObject spark = Eff("EffSpark");
			Vector3 at = ship.transform.position;

			// Aim: the "Ray" StatusShip hangs on the ship: a trigger ahead of it.
			GameObject ray = Scenes.Resource("Ray", Shot<RayTarget>("Ray", 0.3f, r => { }));
			// The ray sits 8 ahead of the ship (+z), toward the spawn points at z 25.
			ray.transform.position = at + new Vector3(0, 0, 8);

			// Weapons: the normal gun, three-way, laser, bomb and smash, three levels each, and the limit break.
			shoot sh = ship.GetComponent<shoot>();
			Scenes.Obj("LaserGun", at + new Vector3(0, 0, 2), ship);
			sh.normalGun = Shot<Bullet3way>("bulletNormal", 0.3f, b => { b.Speed = 30; b.EffSparkMachine = spark; });
			GameObject way = Shot<Bullet3way>("bullet3way", 0.3f, b => { b.Speed = 30; b.damage = 1.5f; b.EffSparkMachine = spark; });
			// Levels 1 and 2 share one prefab and only level 3 differs. The bomb and smash arrays
			// follow the same rule.
			sh.bulletthreeway = new[] { way, way, Shot<Bullet3wayLV3>("bullet3wayLV3", 0.3f, b => { b.Speed = 30; b.damage = 1.5f; b.EffSparkMachine = spark; }) };
			sh.bulletlaser = new[] {
				Shot<laserBeam>("laserBeam", 6, b => b.EffSparkMachine = spark),
				Shot<LaserGun>("laserGunBeam", 6, b => { b.damage = 1.5f; b.EffSparkMachine = spark; }),
				Shot<laserBeamlv3>("laserBeamlv3", 8, b => { b.damage = 2; b.EffSparkMachine = spark; }) };
			Scenes.Add<effectlaserlv3>(sh.bulletlaser[2]);
			// Each laser beam lasts 0.1 s.
			foreach (GameObject l in sh.bulletlaser) Scenes.Add<TimeDestroy>(l, t => t.timer = 0.1f);
			GameObject blast = Shot<BulletBomb2>("bombBlast", 3, b => b.damage = 5);
			GameObject chain = Shot<BulletBombChine>("bombChine", 4, b => b.damage = 0.5f);
			Scenes.Add<TimeDestroy>(chain, t => t.timer = 1);
			GameObject bomb = Shot<BulletBomb1>("bulletBomb", 0.4f, b => { b.Speed = 20; b.damage = 5; b.EffSparkMachine = spark; b.Bomb1 = blast; });
			// Level 3's bomb leaves the chain blast (radius 4, 0.5 damage, 1 s) instead of the
			// single blast (radius 3, 5 damage).
			sh.bulletboom = new[] { bomb, bomb, Shot<BulletBomb1>("bulletBombLV3", 0.4f, b => { b.Speed = 20; b.damage = 5; b.EffSparkMachine = spark; b.Bomb1 = chain; }) };
			GameObject smash = Shot<BulletSmash>("bulletSmash", 0.8f, b => { b.Speed = 20; b.damage = 3; b.EffSparkMachine = spark; });
			sh.bulletsmash = new[] { smash, smash, Shot<BulletSmashLV3>("bulletSmashLV3", 0.8f, b => { b.Speed = 20; b.damage = 4; b.EffSparkMachine = spark; }) };
			sh.Power = Shot<limitedBreak>("limitedBreak", 30, b => b.EffSound = Eff("EffBreak"));
			// the nuke shakes the main camera; UIGameplayandroid lays the HUD out by the camera's aspect
			Scenes.Add<Animation>(GameObject.FindWithTag("MainCamera"), a => a.AddClip("camshake1", 0.5f, WrapMode.Once));
			Scenes.Add<UIGameplayandroid>(GameObject.FindWithTag("MainCamera"));

			// Ship status: its death effect; bombs and nukes in the game; PC keys; the wheel.
			ship.GetComponent<StatusShip>().deadEff = Eff("EffShipDead");
			itemInGame items = ship.GetComponent<itemInGame>();
			items._nuker = Shot<nuker>("nuker", 30, n => n.EffSound = Eff("EffNuke"));
			// The nuke's radius-30 trigger lasts 0.5 s.
			Scenes.Add<TimeDestroy>(items._nuker, t => t.timer = 0.5f);
			GameObject boom = Shot<grenadeDamage>("grenadeDamage", 6, g => { });
			items.grenade_t = Scenes.Prefab("grenade");
			Scenes.Add<grenade>(items.grenade_t, g => g.Grenade = boom);
			Scenes.Add<MovementStraightAmmo>(items.grenade_t, m => m.speed = 20);
			// The 0.5 s throw clip calls DeployG(1) at its very end.
			Scenes.Add<Animation>(items.grenade_t, a => { a.clip = "throw"; a.AddClip("throw", 0.5f, WrapMode.Once, new AnimationEvent { time = 0.5f, functionName = "DeployG", parameter = 1 }); });
			items.EffHp = Eff("EffHp");
			items.EffShield = Eff("EffShield");
			Scenes.Add<movePc>(ship, m => m.movementSpeed = 10);
			Scenes.Add<wheel>(Scenes.Obj("wheel", at, ship));

			// Steering: Setjoy shows the touch control (GamePlayController takes the old "joy" away); the goal saves the gun.
			GameObject.Find("Setjoy").GetComponent<Setjoy>().joy = Scenes.Obj("ControlLR", new Vector3(0, 1000, 0));
			GamePlayController gc = GameObject.Find("GamePlay").GetComponent<GamePlayController>();
			if (gc != null) Scenes.Add<saveguner>(gc.Goal);

			// The jellyfish blob (tag "jellyHob"), thrown by a jellyfish: shaking frees the ship.
			GameObject pic = Scenes.Obj("picshake", new Vector3(0, 1000, 0));
			Scenes.Add<iphoneShake>(Scenes.Obj("shake"), s => s.picshake = pic);

			// The popups of a lost ship: renew with gems, renew free, the in-app shop.
			Scenes.Resource("PopupRenew", Popup("PopupRenew", "ButtonRetry", "Retry", "ButtonDead", "DeadSure"));
			Scenes.Resource("PopupRenewNoGem", Popup("PopupRenewNoGem", "ButtonRetryNoGem", "RetryNoGem", "ButtonDeadNoGem", "DeadSure"));
			Scenes.InappPrefab();
		}

		// A popup whose two buttons FindPlayer points at the ship.
		static GameObject Popup(string name, string yes, string yesFunction, string no, string noFunction)
		{
			GameObject p = Scenes.Prefab(name);
			Scenes.Add<FindPlayer>(Scenes.Button(yes, null, yesFunction, p));
			Scenes.Add<FindPlayer>(Scenes.Button(no, null, noFunction, p));
			return Engine.MakePrefab(p);
		}
	}
}

namespace Player
{
	// The mission builder's hooks, filled by the combat scene.
	public static partial class Scenes
	{
		/// <summary>
		/// Without these bodies, C# drops the calls, and the prefabs keep only the placeholders
		/// Scenes gives them.
		/// </summary>
		static partial void DressMonster(GameObject monster, int index) { CombatScene.Monster(monster, index); }
		static partial void DressItem(GameObject item) { CombatScene.Item(item); }
		static partial void DressShip(GameObject ship) { CombatScene.Ship(ship); }
	}
}
