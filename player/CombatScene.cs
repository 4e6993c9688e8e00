// What a mission scene holds for the combat jobs: the monsters' health and shots, the pickups, the ship's aim
// ray, shots and sparks, its grenade and nuke, the renew and in-app popups, the jellyfish blob's shake sign.
using System;
using System.Linq;
using UnityEngine;

namespace Player
{
	public static class CombatScene
	{
		// An effect (spark, explosion, sound): placeholder art that clears itself.
		static GameObject Eff(string name, float seconds = 0.5f)
		{
			GameObject g = Scenes.Prefab(name);
			Scenes.Add<TimeDestroy>(g, t => t.timer = seconds);
			return g;
		}

		// A prefab with a trigger of this radius and one script.
		static GameObject Shot<T>(string name, float radius, Action<T> init) where T : MonoBehaviour, new()
		{
			GameObject g = Scenes.Prefab(name, null, radius);
			Scenes.Add<T>(g, init);
			return g;
		}

		// The shooting monster, Monster[5] (no wave script spawns index 5): EnemyAttackStraight plays "attack"
		// while it is near, the clip's event sends attack2, EnemyFireStraight throws its waterball.
		public const int Shooter = 5;

		// Every monster carries its health; its death shows an effect and counts.
		public static void Monster(GameObject m, int index)
		{
			Scenes.Add<EnemyHp>(m, h => { h.HpEnemy = 3; h.score = 100; h.money = 10; h.deadEff = Eff("EffDie", 2); h.effSmash = Eff("EffSmash"); h.effLaser = Eff("EffLaser"); });
			if (index != Shooter) return;
			m.name = "smallfish";
			GameObject ball = Shot<waterball>("waterball", 0.5f, w => { w.damage = 1; w.EffSparkMachine = Eff("EffSplash"); });
			Transform muzzle = Scenes.Obj("muzzle", m.transform.position + new Vector3(0, 0, -1), m).transform;
			Scenes.Add<Animation>(m, a => { a.AddClip("idle", 1, WrapMode.Loop); a.AddClip("attack", 0.5f, WrapMode.Once, new AnimationEvent { time = 0.2f, functionName = "attack2", parameter = 1 }); });
			Scenes.Add<EnemyAttackStraight>(m, e => { e._Character = m; e.machineFreq = 2; });
			Scenes.Add<EnemyFireStraight>(m, e => { e.waterball = ball; e._waterball = new[] { muzzle }; });
			Engine.MakePrefab(m);
		}

		// The pickups: what each does when the ship touches it. The weapon items spin, so they drift with the
		// river (MovementState); the others come down by themselves (itemMove).
		public static void Item(GameObject item)
		{
			GameObject fx = Eff("EffPickup");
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
			}
			if (item.GetComponent<itemAmmo3way>() || item.GetComponent<itemAmmoLaser1>() || item.GetComponent<itemBulletBomb>() || item.GetComponent<itemBulletSmash>()) Scenes.Add<MovementState>(item);
			else Scenes.Add<itemMove>(item, i => i.speed = 5);
		}

		// The ship's shots, bombs and popups, and what they find in the scene (a boss stage's ship too).
		public static void Ship(GameObject ship)
		{
			GameObject spark = Eff("EffSpark");
			Vector3 at = ship.transform.position;

			// Aim: the "Ray" StatusShip hangs on the ship: a trigger ahead of it.
			GameObject ray = Scenes.Resource("Ray", Shot<RayTarget>("Ray", 0.3f, r => { }));
			ray.transform.position = at + new Vector3(0, 0, 8);

			// Weapons: the normal gun, three-way, laser, bomb and smash, three levels each, and the limit break.
			shoot sh = ship.GetComponent<shoot>();
			Scenes.Obj("LaserGun", at + new Vector3(0, 0, 2), ship);
			sh.normalGun = Shot<Bullet3way>("bulletNormal", 0.3f, b => { b.Speed = 30; b.EffSparkMachine = spark; });
			GameObject way = Shot<Bullet3way>("bullet3way", 0.3f, b => { b.Speed = 30; b.damage = 1.5f; b.EffSparkMachine = spark; });
			sh.bulletthreeway = new[] { way, way, Shot<Bullet3wayLV3>("bullet3wayLV3", 0.3f, b => { b.Speed = 30; b.damage = 1.5f; b.EffSparkMachine = spark; }) };
			sh.bulletlaser = new[] {
				Shot<laserBeam>("laserBeam", 6, b => b.EffSparkMachine = spark),
				Shot<LaserGun>("laserGunBeam", 6, b => { b.damage = 1.5f; b.EffSparkMachine = spark; }),
				Shot<laserBeamlv3>("laserBeamlv3", 8, b => { b.damage = 2; b.EffSparkMachine = spark; }) };
			foreach (GameObject l in sh.bulletlaser) Scenes.Add<TimeDestroy>(l, t => t.timer = 0.1f);
			GameObject blast = Shot<BulletBomb2>("bombBlast", 3, b => b.damage = 5);
			GameObject chain = Shot<BulletBombChine>("bombChine", 4, b => b.damage = 0.5f);
			Scenes.Add<TimeDestroy>(chain, t => t.timer = 1);
			GameObject bomb = Shot<BulletBomb1>("bulletBomb", 0.4f, b => { b.Speed = 20; b.damage = 5; b.EffSparkMachine = spark; b.Bomb1 = blast; });
			sh.bulletboom = new[] { bomb, bomb, Shot<BulletBomb1>("bulletBombLV3", 0.4f, b => { b.Speed = 20; b.damage = 5; b.EffSparkMachine = spark; b.Bomb1 = chain; }) };
			GameObject smash = Shot<BulletSmash>("bulletSmash", 0.8f, b => { b.Speed = 20; b.damage = 3; b.EffSparkMachine = spark; });
			sh.bulletsmash = new[] { smash, smash, Shot<BulletSmashLV3>("bulletSmashLV3", 0.8f, b => { b.Speed = 20; b.damage = 4; b.EffSparkMachine = spark; }) };
			sh.Power = Shot<limitedBreak>("limitedBreak", 30, b => b.EffSound = Eff("EffBreak"));
			// the nuke shakes the main camera
			Scenes.Add<Animation>(GameObject.FindWithTag("MainCamera"), a => a.AddClip("camshake1", 0.5f, WrapMode.Once));

			// Ship status: its death effect; bombs and nukes in the game; PC keys; the wheel.
			ship.GetComponent<StatusShip>().deadEff = Eff("EffShipDead");
			itemInGame items = ship.GetComponent<itemInGame>();
			items._nuker = Shot<nuker>("nuker", 30, n => n.EffSound = Eff("EffNuke"));
			Scenes.Add<TimeDestroy>(items._nuker, t => t.timer = 0.5f);
			GameObject boom = Shot<grenadeDamage>("grenadeDamage", 6, g => { });
			items.grenade_t = Scenes.Prefab("grenade");
			Scenes.Add<grenade>(items.grenade_t, g => g.Grenade = boom);
			Scenes.Add<MovementStraightAmmo>(items.grenade_t, m => m.speed = 20);
			Scenes.Add<Animation>(items.grenade_t, a => { a.clip = "throw"; a.AddClip("throw", 0.5f, WrapMode.Once, new AnimationEvent { time = 0.5f, functionName = "DeployG", parameter = 1 }); });
			items.EffHp = Eff("EffHp");
			items.EffShield = Eff("EffShield");
			Scenes.Add<movePc>(ship);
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
		static partial void DressMonster(GameObject monster, int index) { CombatScene.Monster(monster, index); }
		static partial void DressItem(GameObject item) { CombatScene.Item(item); }
		static partial void DressShip(GameObject ship) { CombatScene.Ship(ship); }
	}
}
