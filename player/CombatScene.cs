// What a mission scene holds for the combat jobs: the aim ray, the ship's shots and their sparks, the monsters'
// health, the pickups' effects, the grenade and nuke, the renew and in-app popups, the shake sign.
using System.Linq;
using UnityEngine;

namespace Player
{
	public static class CombatScene
	{
		static T Find<T>() where T : Component
		{
			return Engine.Objects.Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
		}

		// An effect (spark, explosion, sound): placeholder art that clears itself.
		static GameObject Eff(string name, float seconds = 0.5f)
		{
			GameObject g = Scenes.Prefab(name);
			Scenes.Add<TimeDestroy>(g, t => t.timer = seconds);
			return g;
		}

		// A shot of the ship's: a trigger that flies forward, hits, sparks.
		static GameObject Shot<T>(string name, float radius, System.Action<T> init) where T : MonoBehaviour, new()
		{
			GameObject g = Scenes.Prefab(name, null, radius);
			Scenes.Add<T>(g, init);
			return g;
		}

		// Adds to the mission scene just built what the combat jobs need.
		public static void Add()
		{
			GameObject ship = GameObject.FindWithTag("player");
			GamePlayController gc = Find<GamePlayController>();
			GameObject spark = Eff("EffSpark");

			// Aim: the ship's "Ray" (StatusShip loads it and hangs it on the ship): a trigger ahead of the ship.
			GameObject ray = Scenes.Resource("Ray", Scenes.Prefab("Ray", null, 0.3f));
			ray.transform.position = ship.transform.position + new Vector3(0, 0, 8);
			Scenes.Add<RayTarget>(ray);
			Scenes.Resource("itemshield1", Scenes.Prefab("itemshield1", "itemshield"));

			// Weapons: the normal gun, three-way, laser, bomb and smash, three levels each, and the limit break.
			shoot sh = ship.GetComponent<shoot>();
			sh.deploy = Scenes.Obj("deploy", ship.transform.position + new Vector3(0, 0, 1), ship).transform;
			Scenes.Obj("LaserGun", ship.transform.position + new Vector3(0, 0, 1), ship);
			sh.normalGun = Shot<Bullet3way>("bulletNormal", 0.3f, b => { b.Speed = 30; b.EffSparkMachine = spark; });
			GameObject way = Shot<Bullet3way>("bullet3way", 0.3f, b => { b.Speed = 30; b.damage = 1.5f; b.EffSparkMachine = spark; });
			sh.bulletthreeway = new[] { way, way, Shot<Bullet3wayLV3>("bullet3wayLV3", 0.3f, b => { b.Speed = 30; b.damage = 1.5f; b.EffSparkMachine = spark; }) };
			GameObject l1 = Shot<laserBeam>("laserBeam", 6, b => { b.EffSparkMachine = spark; });
			GameObject l2 = Shot<LaserGun>("laserGunBeam", 6, b => { b.damage = 1.5f; b.EffSparkMachine = spark; });
			GameObject l3 = Shot<laserBeamlv3>("laserBeamlv3", 8, b => { b.damage = 2; b.EffSparkMachine = spark; });
			foreach (GameObject l in new[] { l1, l2, l3 }) Scenes.Add<TimeDestroy>(l, t => t.timer = 0.1f);
			sh.bulletlaser = new[] { l1, l2, l3 };
			GameObject blast = Shot<BulletBomb2>("bombBlast", 3, b => b.damage = 5);
			GameObject chain = Shot<BulletBombChine>("bombChine", 4, b => b.damage = 0.5f);
			Scenes.Add<TimeDestroy>(chain, t => t.timer = 1);
			GameObject bomb = Shot<BulletBomb1>("bulletBomb", 0.4f, b => { b.Speed = 20; b.damage = 5; b.EffSparkMachine = spark; b.Bomb1 = blast; });
			sh.bulletboom = new[] { bomb, bomb, Shot<BulletBomb1>("bulletBombLV3", 0.4f, b => { b.Speed = 20; b.damage = 5; b.EffSparkMachine = spark; b.Bomb1 = chain; }) };
			GameObject smash = Shot<BulletSmash>("bulletSmash", 0.8f, b => { b.Speed = 20; b.damage = 3; b.EffSparkMachine = spark; });
			sh.bulletsmash = new[] { smash, smash, Shot<BulletSmashLV3>("bulletSmashLV3", 0.8f, b => { b.Speed = 20; b.damage = 4; b.EffSparkMachine = spark; }) };
			sh.Power = Shot<limitedBreak>("limitedBreak", 30, b => b.EffSound = Eff("EffBreak"));
			sh.limitbreakTap = gc.TapPower;
			if (!GameObject.Find("Main Camera01")) Scenes.Add<Animation>(Scenes.Obj("Main Camera01"));
			GameObject cam = GameObject.FindWithTag("MainCamera");
			if (cam.GetComponent<Animation>() == null) Scenes.Add<Animation>(cam);

			// Ship status: its death effect; bombs, nukes, health and shields in the game.
			StatusShip st = ship.GetComponent<StatusShip>();
			st.deadEff = Eff("EffShipDead");
			itemInGame items = ship.GetComponent<itemInGame>();
			items._nuker = Shot<nuker>("nuker", 30, n => n.EffSound = Eff("EffNuke"));
			Scenes.Add<TimeDestroy>(items._nuker, t => t.timer = 0.5f);
			GameObject boom = Shot<grenadeDamage>("grenadeDamage", 6, g => { });
			items.grenade_t = Scenes.Prefab("grenade");
			Scenes.Add<grenade>(items.grenade_t, g => g.Grenade = boom);
			Scenes.Add<Animation>(items.grenade_t, a => { a.clip = "throw"; a.AddClip("throw", 0.5f, WrapMode.Once, new AnimationEvent { time = 0.5f, functionName = "DeployG", parameter = 1 }); });
			items.EffHp = Eff("EffHp");
			items.EffShield = Eff("EffShield");
			if (ship.GetComponent<CapsuleCollider>() == null) Scenes.Add<CapsuleCollider>(ship, c => c.radius = 1);
			Scenes.Add<movePc>(ship);
			Scenes.Add<wheel>(Scenes.Obj("wheel", ship.transform.position, ship));

			// Steering: the touch control shown with "saveCtr" 0.
			GameObject joy = Scenes.Obj("ControlTouch");
			Scenes.Add<Setjoy>(Scenes.Obj("Setjoy"), s => s.joy = joy);

			// The jellyfish blob: shaking frees the ship.
			GameObject pic = Scenes.Obj("picshake");
			Scenes.Add<iphoneShake>(Scenes.Obj("shake"), s => s.picshake = pic);

			// Monsters: every one carries its health; its death shows an effect.
			GameObject die = Eff("EffDie");
			foreach (GameObject m in gc.Monster.Where(m => m != null && m.GetComponent<EnemyHp>() == null))
				Scenes.Add<EnemyHp>(m, h => { h.HpEnemy = 3; h.score = 100; h.money = 10; h.deadEff = die; });

			// Pickups: their effects and the level pictures the weapon items hang on themselves.
			GameObject pick = Eff("EffPickup");
			GameObject[] levels = { Scenes.Prefab("lv1"), Scenes.Prefab("lv2"), Scenes.Prefab("lv3") };
			foreach (GameObject p in gc.itemSubs.Concat(gc.itemGun).Concat(new[] { "Weas/item3way", "Weas/itemBomb", "Weas/itemSmash", "Weas/itemLaser" }.Where(Engine.Prefabs.ContainsKey).Select(k => Engine.Prefabs[k])).Where(p => p != null))
				foreach (MonoBehaviour b in p.GetComponents<MonoBehaviour>())
				{
					var t = b.GetType();
					if (t.GetField("SoundEff") != null) { t.GetField("SoundEff").SetValue(b, pick); t.GetField("Eff").SetValue(b, pick); }
					if (t.GetField("item") != null) t.GetField("item").SetValue(b, levels);
				}

			// The popups of a lost ship: renew with gems, renew free, the in-app shop.
			Scenes.Resource("PopupRenew", Popup("PopupRenew", "ButtonRetry", "Retry", "ButtonDead", "DeadSure"));
			Scenes.Resource("PopupRenewNoGem", Popup("PopupRenewNoGem", "ButtonRetryNoGem", "RetryNoGem", "ButtonDeadNoGem", "DeadSure"));
			GameObject shop = Scenes.Prefab("Inapp");
			GameObject gem = Scenes.Button("ButtonLifeGem", shop, "LifeGems", shop);
			Scenes.Button("Button15Gems", shop, "fivteenGems", shop);
			Scenes.Button("Button50Gems", shop, "fivetyGems", shop);
			Scenes.Button("Button100Gems", shop, "oneHunGems", shop);
			Scenes.Add<FindPlayer>(Scenes.Button("ButtonCloseInapp", null, "OK", shop));
			Scenes.Add<InappShop>(shop, s => { s.gC = gem; s.gemL = Scenes.Add<UISprite>(Scenes.Obj("gemL", shop)); });
			Scenes.Add<Inapp>(shop, s => { s.coinsPack = Scenes.Obj("coinsPack", shop); s.gemsPack = Scenes.Obj("gemsPack", shop); });
			Scenes.Resource("Inapp", Engine.MakePrefab(shop));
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
