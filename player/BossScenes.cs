// The boss stages: one scene per boss script (Boss3 … Boss6), run by GamePlayControllerBoss1 with the boss on Monster[5].
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		// The boss stages: mission 10 · k ends world k (lose hides its Next button there); Boss3 … Boss6 play k = 1 … 4.
		[Scene("Boss3")]
		[Scene("Boss4")]
		[Scene("Boss5")]
		[Scene("Boss6")]
		static void BossStage(string name)
		{
			Hud hud = MakeHud();
			River();
			// the boss stages' river respawns its tiles with SpwanStateBoss
			SpwanState river = GameObject.Find("SpwanState").GetComponent<SpwanState>();
			Add<SpwanStateBoss>(river.gameObject, s => { s.deploy = river.deploy; s.subMS = river.subMS; });
			UnityEngine.Object.Destroy(river);

			// warning[0] is the boss's HP bar ("HPBoss", shown with the boss), warning[1] the warning sign (35 s to 40 s).
			GameObject bar = Obj("BossBar", hud.Panel);
			GameObject hp = Obj("HPBoss", bar);
			Add<UISlider>(hp);
			Add<GUITexture>(hp);
			Add<GUIHPBoss>(hp);
			GameObject sign = Obj("warning", hud.Panel);
			Add<UISprite>(sign, w => w.spriteName = "warning");

			GameObject lose = Prefab("Lose", "lose");
			Add<GoalLose>(lose, g => g.fadeOutTexture = Texture("fade"));
			GameObject number = Prefab("number");
			Add<numberStart>(number);
			foreach (string w in new[] { "item3way", "itemBomb", "itemSmash", "itemLaser" }) Resource("Weas/" + w, ItemPrefab(w));
			Add<GamePlayControllerBoss1>(Obj("GamePlay"), c =>
			{
				c.itemGun = new GameObject[4];
				c.warning = new[] { bar, sign };
				c._score = hud.Score; c.Lose = lose; c.number = number; c.TapPower = hud.TapPower;
				c.targetNum = Obj("targetNum", new Vector3(0, 5, 10)).transform;
				c.spawn = SpawnPoints();
				// the boss stands within the ship's aim (the "Ray" trigger 8 ahead of it)
				c.pointBoss = Obj("pointBoss", new Vector3(0, 0, 8)).transform;
				c.Monster = new GameObject[6];
				for (int i = 0; i < 5; i++) c.Monster[i] = MonsterPrefab("Monster" + i, i);
				c.Monster[5] = BossPrefab(name);
				c.Lvsubmap = 10 * (name[4] - '2');
			});
			Ship(hud, Vector3.zero);
			PauseMenu();
		}

		// The boss prefab: its script on the object that holds its clips (so their events reach it), its collider, and
		// the stun mark, death effect and "Won" goal it leaves. HpBossMax, score and money are at difficulty 1.
		public static GameObject BossPrefab(string name)
		{
			GameObject boss = Obj(name, null, "Boss");
			// its trigger reaches the ship's line (z 0) from pointBoss: a ship that steers under it is hit (its OnTriggerEnter)
			Add<SphereCollider>(boss, c => { c.radius = 8; c.isTrigger = true; });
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
					// its "attack1" plays the clip attack2, its "attack2" the clip attack3
					anim.AddClip("attack2", 1.5f, WrapMode.Once, Event(1.5f, "look_pp", 0), Event(1.5f, "atimeer", 1));
					anim.AddClip("attack3", 2, WrapMode.Once, Event(0.2f, "look_pp", 1), Event(0.5f, "Timeslow", 1), Event(0.6f, "Timeslow", 2), Event(1, "Timeslow", 3), Event(1.5f, "look_pp", 0), Event(2, "atimeer", 1));
					Add<Boss4>(boss, b => { b.Boss = boss; b.stun = stun; b.stunpoint = stunpoint; b.deadEff = dead; b.Won = won; b.machineFreq = 2; b.HpBossMax = 20000; b.score = 6000; b.money = 1200; });
					break;
				case "Boss5":
					// its "attack1" plays the clip attack2, its "attack2" the clip attack3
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
					Add<Boss6>(boss, b => { b.stun = stun; b.stunpoint = stunpoint; b.deadEff = dead; b.Won = won; b.machineFreq = 2; b.HpBossMax = 45000; b.score = 8000; b.money = 1600; });
					break;
			}
			return Engine.MakePrefab(boss);
		}

		static AnimationEvent Event(float time, string function, int arg)
		{
			return new AnimationEvent { time = time, functionName = function, parameter = arg };
		}

		// What the dead boss leaves: the finish that reaches the ship wherever the boss fell, saves its gun (saveguner)
		// and brings "won" (Goalwin), as the missions' goal does.
		static GameObject WonPrefab()
		{
			GameObject won = Prefab("Won", null, 30);
			Add<saveguner>(won);
			Add<Goalwin>(won, g => g.fadeOutTexture = Texture("fade"));
			return won;
		}
	}
}
