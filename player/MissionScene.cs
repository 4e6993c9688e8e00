// The mission scenes: one per wave script, with its controller, spawn points, monsters, items, goal, the scrolling river, the HUD and the ship.
using System;
using System.Reflection;
using UnityEngine;

namespace Player
{
	// The HUD objects the mission scripts find or are wired to (the boss stages use it too).
	public sealed class Hud
	{
		public GameObject Panel, ButtonPower, Skull;
		public UISlider Hp, Armor;
		public UILabel Score, Bomb, HpItems, Shield, Nuke;
		public GameObject[] TapPower = new GameObject[4];
	}

	public static partial class Scenes
	{
		// Hooks for the combat scripts (health, bullets, pickups): called on each prefab or object as it is made.
		static partial void DressMonster(GameObject monster, int index);
		static partial void DressItem(GameObject item);
		static partial void DressShip(GameObject ship);

		// The spawn points of the wave scripts (spawn[0] … spawn[4] across the river).
		public static Transform[] SpawnPoints()
		{
			Transform[] s = new Transform[5];
			// The points sit at x -8, -4, 0, 4, 8 and z 25, upriver of the ship at z 0.
			for (int i = 0; i < 5; i++) s[i] = Obj("spawn" + i, new Vector3(-8 + 4 * i, 0, 25)).transform;
			return s;
		}

		// A monster prefab: tag "enemy", a trigger collider; the combat scene gives it its movement down the river, attack and health.
		public static GameObject MonsterPrefab(string name, int index)
		{
			// A radius-1 trigger. The tag is set before DressMonster, which may change it (the cow
			// becomes "props").
			GameObject m = Prefab(name, "enemy", 1f);
			DressMonster(m, index);
			return m;
		}

		public static GameObject ItemPrefab(string name)
		{
			GameObject g = Prefab(name, null, 1f);
			DressItem(g);
			return g;
		}

		// The camera and the HUD: "Panel" and what the scripts find under it (placed far off the river, out of its contacts).
		public static Hud MakeHud()
		{
			// The camera is 30 up and 10 upriver of the ship's start.
			MainCamera(new Vector3(0, 30, 10));
			Add<Animation>(Obj("Main Camera01", new Vector3(0, 1000, 0)), a => a.AddClip("camshake1", 0.5f, WrapMode.Once));
			Vector3 far = new Vector3(0, 1000, 0);
			Hud h = new Hud();
			h.Panel = Obj("Panel", far);
			Label("Label", h.Panel, "1");
			Label("round", h.Panel, "3");
			h.Score = Label("_score", h.Panel, "0");
			h.Hp = Add<UISlider>(Obj("Progress BarHP", far, h.Panel));
			h.Armor = Add<UISlider>(Obj("Progress BarAR", far, h.Panel));
			h.Bomb = Label("bomb", h.Panel, "x0");
			h.HpItems = Label("hp", h.Panel, "x0");
			h.Shield = Label("shield", h.Panel, "x0");
			h.Nuke = Label("nuke", h.Panel, "x0");
			// TapPower1 … 4 are named from 1 and start hidden.
			for (int i = 0; i < 4; i++) { h.TapPower[i] = Obj("TapPower" + (i + 1), far, h.Panel); h.TapPower[i].active = false; }
			h.Skull = Obj("skull", far, h.Panel);
			UISprite pic = Add<UISprite>(h.Skull, s => s.spriteName = "skull");
			Add<scalePicAnim>(h.Skull, s => s.pic = pic);
			GuiTexture("BTfire", new Rect(880, 40, 120, 120)).texture = Texture("BTfire");
			GameObject joy = Obj("joy");
			// joy is a placeholder; the combat scene gives Setjoy "ControlLR" instead.
			Add<Setjoy>(Obj("Setjoy"), s => s.joy = joy);
			Obj("SpwanlimitedBreak", new Vector3(0, 0, -2));
			return h;
		}

		// The ship (tag "player") with StatusShip, shoot, MovementShip, MovementShipTilt, itemInGame and its "warship_joint".
		public static GameObject Ship(Hud hud, Vector3 position)
		{
			GameObject ship = Obj("player", position, null, "player");
			Add<CapsuleCollider>(ship, c => { c.radius = 1f; c.isTrigger = true; });
			// it moves by its CharacterController
			Add<CharacterController>(ship);
			Animation joint = Add<Animation>(Obj("warship_joint", position, ship));
			joint.AddClip("L", 0.5f, WrapMode.Once); joint.AddClip("R", 0.5f, WrapMode.Once);
			joint.AddClip("idle", 1f, WrapMode.Loop); joint.AddClip("dead", 1f, WrapMode.Once); joint.AddClip("power", 1f, WrapMode.Once);
			Transform deploy = Obj("deploy", position + new Vector3(0, 0, 2), ship).transform;
			// Most objects made by Prefab in this method are placeholders until DressShip, called
			// last, puts the combat scene's versions in.
			Resource("itemshield1", Prefab("itemshield1", "itemshield"));
			Add<StatusShip>(ship, s => { s._hp = hud.Hp; s._ar = hud.Armor; s.deadEff = Prefab("deadEff"); });
			Add<shoot>(ship, s =>
			{
				s.deploy = deploy; s.lockLaser = deploy; s.limitbreakTap = hud.TapPower;
				s.Power = Prefab("limitedBreak"); s.normalGun = Prefab("normalGun");
				s.bulletthreeway = Prefabs("bullet3way", 3); s.bulletlaser = Prefabs("laser", 3);
				s.bulletboom = Prefabs("bomb", 3); s.bulletsmash = Prefabs("smash", 3);
			});
			Add<MovementShip>(ship);
			Add<MovementShipTilt>(ship);
			Add<itemInGame>(ship, s =>
			{
				s._bomb = hud.Bomb; s._hp = hud.HpItems; s._shield = hud.Shield; s._nuke = hud.Nuke;
				s._nuker = Prefab("nuker"); s.grenade_t = Prefab("grenade"); s.EffHp = Prefab("EffHp"); s.EffShield = Prefab("EffShield");
			});
			hud.ButtonPower = Far(Button("ButtonPower", ship, "limitbreak", hud.Panel));
			// DressShip comes last because the combat scene reads StatusShip, shoot and itemInGame
			// off the ship.
			DressShip(ship);
			return ship;
		}

		static GameObject[] Prefabs(string name, int n)
		{
			GameObject[] a = new GameObject[n];
			// Names are numbered from 1: "laser" with 3 gives laser1, laser2, laser3.
			for (int i = 0; i < n; i++) a[i] = Prefab(name + (i + 1));
			return a;
		}

		// The river: the "SpeedState" object (it takes the controller's Speed and scrolls) with the water it passes Speed to
		// (tag "state2") beside it, the tiles that scroll down (tag "state") and are respawned at the top when DestroyState catches them,
		// and its banks: walls at x -10 and 10 that stop the ship's CharacterController.
		public static void River()
		{
			GameObject speed = Obj("SpeedState", new Vector3(0, 0, -20), null, "SpeedState");
			Add<SphereCollider>(speed, c => { c.radius = 1; c.isTrigger = true; });
			Add<SpeedState>(speed);
			Add<MovementState>(speed);
			RiverEffects(speed);
			// the water's three layers, each scrolling its own texture
			GameObject[] water = new GameObject[3];
			for (int i = 0; i < 3; i++)
			{
				// The layers are named "water", "water1" and "water2", each tagged "state2" and a
				// child of SpeedState.
				water[i] = Obj(i == 0 ? "water" : "water" + i, new Vector3(0, 0, -20), speed, "state2");
				Add<SphereCollider>(water[i], c => { c.radius = 1; c.isTrigger = true; });
				Add<MeshRenderer>(water[i]);
			}
			Add<Waveslide>(water[0]); Add<Waveslide1>(water[1]); Add<Waveslide2>(water[2]);
			GameObject[] tiles = new GameObject[3];
			for (int i = 0; i < 3; i++) { tiles[i] = Prefab("river" + (i + 1), "state", 5f); Add<MovementState>(tiles[i]); Add<MeshRenderer>(tiles[i]); }
			// The first tile is placed in the scene; later tiles come from SpwanState's prefabs.
			GameObject first = Obj("river", new Vector3(0, -10, 0), null, "state");
			Add<SphereCollider>(first, c => { c.radius = 5; c.isTrigger = true; });
			Add<MovementState>(first); Add<MeshRenderer>(first);
			// Tiles start at z 60 and are caught by DestroyState at z -100, 160 further down.
			GameObject spwan = Obj("SpwanState", new Vector3(0, -10, 60));
			Transform deploy = Obj("deploy", new Vector3(0, -10, 60), spwan).transform;
			Add<SpwanState>(spwan, s => { s.deploy = deploy; s.subMS = tiles; });
			// far enough down that the goal's fade (3.3 s) ends before DestroyState catches it
			GameObject destroy = Obj("DestroyState", new Vector3(0, -10, -100));
			Add<SphereCollider>(destroy, c => { c.radius = 5; c.isTrigger = true; });
			Add<DestroyState>(destroy, s => s.target = spwan.transform);
			// Spheres of radius 100 centred at x ±110 have their inner faces at x ±10, which form
			// the banks.
			Add<SphereCollider>(Obj("bank", new Vector3(-110, 0, 0)), c => c.radius = 100);
			Add<SphereCollider>(Obj("bank", new Vector3(110, 0, 0)), c => c.radius = 100);
		}

		// The mission's controller: GamePlayController with its wave script beside it (ool points back at it).
		public static GameObject Controller(string wave, int lvsubmap, Hud hud)
		{
			Transform[] spawn = SpawnPoints();
			// 35 prefabs, one per entry of Kinds: prefab i gets Kinds[i].
			GameObject[] monsters = new GameObject[35];
			for (int i = 0; i < monsters.Length; i++) monsters[i] = MonsterPrefab("Monster" + i, i);
			string[] subs = { "itemHealth", "itemShield", "itemNuke", "itemGranade" };
			GameObject[] items = new GameObject[subs.Length];
			for (int i = 0; i < subs.Length; i++) items[i] = ItemPrefab(subs[i]);
			string[] guns = { "item3way", "itemBomb", "itemSmash", "itemLaser" };
			// itemGunandGoals layout: 0 … 3 the weapon items (3way, bomb, smash, laser), 4 … 7 the
			// subs, 8 HelpMan, 9 the goal.
			GameObject[] drops = new GameObject[10];
			for (int i = 0; i < guns.Length; i++) drops[i] = Resource("Weas/" + guns[i], ItemPrefab(guns[i]));
			items.CopyTo(drops, 4);
			drops[8] = ItemPrefab("itemHelpMan");
			// the goal's trigger spans the river from bank to bank; AIMap3a's itemGunandGoals holds it too (its drop 9)
			GameObject goal = drops[9] = Prefab("Goal", null, 10f);
			Add<Goalwin>(goal, g => g.fadeOutTexture = Texture("fade"));
			Add<MovementState>(goal);
			GameObject lose = Prefab("Lose", "lose");
			Add<GoalLose>(lose, g => g.fadeOutTexture = Texture("fade"));
			GameObject number = Prefab("number");
			Add<numberStart>(number);
			Transform targetNum = Obj("targetNum", new Vector3(0, 5, 10)).transform;

			GameObject gp = Obj("GamePlay");
			Add<GamePlayController>(gp, c =>
			{
				// itemGun holds four empty slots. The weapon items reach a wave script only
				// through itemGunandGoals.
				c.itemGun = new GameObject[4]; c.itemSubs = items; c.props = new GameObject[0];
				c._score = hud.Score; c.Goal = goal; c.Lose = lose; c.number = number; c.targetNum = targetNum;
				c.spawn = spawn; c.Monster = monsters; c.TapPower = hud.TapPower; c.Lvsubmap = lvsubmap;
			});
			// wave must name a component type in GamePlayController's assembly. A null type makes
			// MakeGenericMethod throw.
			Type t = typeof(GamePlayController).Assembly.GetType(wave);
			Component ws = (Component)typeof(GameObject).GetMethod("AddComponent", Type.EmptyTypes).MakeGenericMethod(t).Invoke(gp, null);
			// timemon 0 leaves the wave script's meters as written. Fields a script lacks are
			// skipped; AIMap1, for one, has no itemGunandGoals.
			Set(ws, "ool", gp); Set(ws, "spawn", spawn); Set(ws, "timemon", 0); Set(ws, "spawn2", spawn[2].gameObject); Set(ws, "itemGunandGoals", drops);
			return gp;
		}

		// UI objects with colliders go far above the river, out of its contacts.
		public static GameObject Far(GameObject g) { g.transform.position = new Vector3(0, 1000, 0); return g; }

		static void Set(object o, string field, object value)
		{
			// Only public instance fields are found; a missing field is skipped silently.
			FieldInfo f = o.GetType().GetField(field);
			if (f != null) f.SetValue(o, value);
		}

		// Pause (001) with its panel and buttons, pause (002), the debug tools, FPS.
		public static GameObject PauseMenu()
		{
			GameObject p = Obj("Pause");
			GameObject panel = Obj("PausePanel", new Vector3(0, 1000, 0));
			Add<Animation>(panel, a => a.AddClip("slidePause1", 0.5f, WrapMode.Once));
			Add<Pause>(p, s => s.okd2 = panel);
			Far(Button("ButtonPause", p, "onPause"));
			Far(Button("ButtonResume", p, "onResume", panel));
			Far(Button("ButtonRestart", p, "onRestart", panel));
			Far(Button("ButtonBack", p, "onBack", panel));
			Add<pause>(Obj("pause"));
			Add<DebugMode>(Obj("DebugMode"));
			Add<FPS>(Obj("FPS"));
			// Added only when none is in the scene, so this call never doubles it.
			if (GameObject.Find("testMoney") == null) Add<testMoney>(Obj("testMoney"));
			return p;
		}

		// The mission scenes, in the order of their Lvsubmap.
		[Scene("AIMap1")][Scene("AIMap2")][Scene("AIMap3")][Scene("AIMap4")][Scene("AIMap5")][Scene("AIMap6")]
		[Scene("AIMap7")][Scene("AIMap8")][Scene("AIMap9")][Scene("AIMap10")][Scene("AIMap11")][Scene("AIMap12")]
		[Scene("AIMap13")][Scene("AIMap14")][Scene("AIMap15")][Scene("AIMap16")][Scene("AIMap17")][Scene("AIMap18")]
		[Scene("AIMap19")][Scene("AIMap20")][Scene("AIMap21")][Scene("AIMap22")][Scene("AIMap23")][Scene("AIMap24")]
		[Scene("AIMap25")][Scene("AIMap26")][Scene("AIMap27")][Scene("AIMap28")][Scene("AIMap29")][Scene("AIMap2a")][Scene("AIMap3a")]
		static void Mission(string name)
		{
			// lv is the name's place in MissionOrder, counted from 1; a name not in MissionOrder
			// gives 0.
			int lv = Array.IndexOf(MissionOrder, name) + 1;
			// Order matters: Controller and Ship both take the HUD, and the ship's combat setup
			// finds "GamePlay", so Controller must run before Ship.
			Hud hud = MakeHud();
			River();
			Controller(name, lv, hud);
			Ship(hud, Vector3.zero);
			PauseMenu();
			// Lvsubmap 11 loads testlv21, and 1 … 10 load testlv1 … testlv10. Later missions and
			// missing types get no test object.
			Type test = typeof(GamePlayController).Assembly.GetType(lv == 11 ? "testlv21" : "testlv" + lv);
			if (lv <= 11 && test != null) typeof(GameObject).GetMethod("AddComponent", Type.EmptyTypes).MakeGenericMethod(test).Invoke(Obj(test.Name), null);
		}
	}
}
