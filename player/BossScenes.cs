// The boss stages: one scene per boss script (Boss3 … Boss6), run by GamePlayControllerBoss1 with the boss on Monster[5].
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		[Scene("Boss3")]
		[Scene("Boss4")]
		[Scene("Boss5")]
		[Scene("Boss6")]
		static void BossStage(string name)
		{
			MainCamera(new Vector3(0, 30, 6));
			GameObject ship = Obj("ship", Vector3.zero, null, "player");
			Add<CharacterController>(ship);
			Add<SpeedState>(Obj("speed", null, "SpeedState"));

			// warning[0] is the boss's HP bar (shown with the boss), warning[1] the warning sign (35 s to 40 s).
			GameObject bar = Obj("BossBar");
			GameObject hp = Obj("HPBoss", bar);
			Add<UISlider>(hp);
			Add<GUITexture>(hp);
			Add<GUIHPBoss>(hp);
			GameObject sign = Obj("warning");

			GameObject controller = Obj("GamePlay");
			Add<GamePlayControllerBoss1>(controller, c =>
			{
				c.itemGun = new GameObject[4];
				c.warning = new[] { bar, sign };
				c._score = Label("score");
				c.Lose = Prefab("Lose", "lose");
				c.number = Prefab("number");
				c.targetNum = Obj("targetNum", new Vector3(0, 0, 6)).transform;
				c.TapPower = new GameObject[4];
				for (int i = 0; i < 4; i++) { c.TapPower[i] = Obj("TapPower" + (i + 1)); c.TapPower[i].SetActive(false); }
				c.spawn = new Transform[5];
				for (int i = 0; i < 5; i++) c.spawn[i] = Obj("spawn" + i, new Vector3(-8 + 4 * i, 0, 18)).transform;
				c.pointBoss = Obj("pointBoss", new Vector3(0, 0, 14)).transform;
				c.Monster = new GameObject[6];
				for (int i = 0; i < 5; i++) c.Monster[i] = Prefab("monster" + i, "enemy", 1);
				c.Monster[5] = BossPrefab(name);
			});
		}

		// The boss prefab: its script on the object that holds its clips (so their events reach it), its collider, and
		// the stun mark, death effect and "Won" goal it leaves. HpBossMax, score and money are at difficulty 1.
		public static GameObject BossPrefab(string name)
		{
			GameObject boss = Obj(name, null, "Boss");
			Add<SphereCollider>(boss, c => { c.radius = 3; c.isTrigger = true; });
			Transform stunpoint = Obj("stunpoint", new Vector3(0, 4, 0), boss).transform;
			Animation anim = Add<Animation>(boss);
			anim.AddClip("open", 2, WrapMode.Once, Event(2, "OpenTime", 1));
			anim.AddClip("idle", 1, WrapMode.Loop);
			anim.AddClip("damage", 0.5f, WrapMode.Once);
			anim.AddClip("stun", 1, WrapMode.Loop);
			GameObject stun = Prefab("stunner"), dead = Prefab("deadEff"), won = WonPrefab();
			switch (name)
			{
				case "Boss3":
					anim.AddClip("attack1", 1.5f, WrapMode.Once, Event(1.5f, "atimeer", 1));
					anim.AddClip("attack2", 1.5f, WrapMode.Once, Event(1.5f, "atimeer", 1));
					anim.AddClip("attack3", 2, WrapMode.Once, Event(0.5f, "Timeslow", 1), Event(0.6f, "Timeslow", 2), Event(1, "Timeslow", 3), Event(2, "atimeer", 1));
					Add<MovementZigZag>(boss);
					Add<Boss3>(boss, b => { b.Boss = boss; b.stun = stun; b.stunpoint = stunpoint; b.deadEff = dead; b.Won = won; b.machineFreq = 2; b.HpBossMax = 20000; b.score = 5000; b.money = 1000; });
					break;
				case "Boss4":
					anim.AddClip("attack1", 1.5f, WrapMode.Once, Event(1.5f, "look_pp", 0), Event(1.5f, "atimeer", 1));
					anim.AddClip("attack2", 1.5f, WrapMode.Once, Event(0.2f, "look_pp", 1), Event(1.2f, "look_pp", 0), Event(1.5f, "atimeer", 1));
					Add<Boss4>(boss, b => { b.Boss = boss; b.stun = stun; b.stunpoint = stunpoint; b.deadEff = dead; b.Won = won; b.machineFreq = 2; b.HpBossMax = 20000; b.score = 6000; b.money = 1200; });
					break;
				case "Boss5":
					anim.AddClip("attack2", 1.5f, WrapMode.Once, Event(1.5f, "atimeer", 1));
					anim.AddClip("attack3", 1.5f, WrapMode.Once, Event(1.5f, "atimeer", 1));
					// the crocodile at its side passes its hits on to the boss
					GameObject croco = Obj("croco", new Vector3(3, 0, 0), boss, "Boss");
					Add<SphereCollider>(croco, c => { c.radius = 1; c.isTrigger = true; });
					Add<CrocoSentHp>(croco, c => c._co = boss);
					Add<Boss5>(boss, b => { b.stun = stun; b.stunpoint = stunpoint; b.deadEff = dead; b.Won = won; b.machineFreq = 2; b.HpBossMax = 30000; b.score = 7000; b.money = 1400; });
					break;
				default:
					anim.AddClip("attack1", 1.5f, WrapMode.Once, Event(1.5f, "atimeer", 1));
					anim.AddClip("attack2", 1.5f, WrapMode.Once, Event(1.5f, "atimeer", 1));
					anim.AddClip("attack3", 1.5f, WrapMode.Once, Event(1.5f, "atimeer", 1));
					Add<Boss6>(boss, b => { b.stun = stun; b.stunpoint = stunpoint; b.deadEff = dead; b.Won = won; b.machineFreq = 2; b.HpBossMax = 40000; b.score = 8000; b.money = 1600; });
					break;
			}
			return Engine.MakePrefab(boss);
		}

		static AnimationEvent Event(float time, string function, int arg)
		{
			return new AnimationEvent { time = time, functionName = function, parameter = arg };
		}

		// What the dead boss leaves: the goal line that comes down the river to the ship and brings "won" (Goalwin).
		static GameObject WonPrefab()
		{
			GameObject won = Prefab("Won", null, 12);
			Add<MovementState>(won);
			Add<Goalwin>(won, g => g.fadeOutTexture = Texture("fade"));
			return won;
		}
	}
}
