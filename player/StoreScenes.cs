// The stores ("store", "store 1"), the in-app popup prefab "Inapp" and the ad job the title holds.
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		// "store" (MapCode, map, lose): UpShop with its labels (shop), the aspect scalers, Back, the ship preview.
		[Scene("store")]
		static void Store()
		{
			MainCamera(new Vector3(0, 10, 0));
			Resource("buy item", Prefab("buy item"));
			GameObject ui = Obj("UI Camera");
			Add<Camera>(ui);
			Add<UIShop>(ui);
			Add<UIShopandroid>(ui);
			GameObject page = Obj("StoreMainPage", ui);
			GameObject up = Obj("UpShop", page);
			Add<UpShop>(up, s =>
			{
				Panels(s, page);
				s.PopupNONET = Obj("PopupNONET", page);
				s.NoMoney = Obj("NoMoney", page);
				s.gC = Obj("LifeGemButton", page);
				s.cC = Obj("CoinDBButton", page);
				Add<BoxCollider>(s.gC);
				Add<BoxCollider>(s.cC);
				s.gemL = Add<UISprite>(Obj("LifeGemSprite", page), l => l.spriteName = "lifegem");
				s.coinsL = Add<UISprite>(Obj("CoinDBSprite", page), l => l.spriteName = "coinsdouble");
			});
			Add<Inapp>(up, i => { i.coinsPack = Obj("coinsPack", up.GetComponent<UpShop>().PopupInapp); i.gemsPack = Obj("gemsPack", up.GetComponent<UpShop>().PopupInapp); });
			Add<InappPaid>(up);
			Labels(Obj("shop", page), page);
			Add<store>(Obj("Back"));
			ShipPreview(new Vector3(100, 0, 0));
			StoreEffects();
		}

		// "store 1" (shopMenu.ModeShop): upgrade (it reads the camera's aspect for its warning), its labels, store1's Back.
		[Scene("store 1")]
		static void Store1()
		{
			MainCamera(new Vector3(0, 10, 0));
			GameObject page = Obj("StoreMainPage");
			GameObject up = Obj("upgrade", page);
			Add<Camera>(up);
			Add<upgrade>(up, s => Panels(s, page));
			Labels(Obj("shop", page), page);
			Add<store1>(Obj("Back"));
			GameObject ship = Obj("Ship", new Vector3(100, 0, 0));
			Add<touchCtrship>(ship);
		}

		// The arrays and panels UpShop and upgrade share (same field names in both).
		static void Panels(MonoBehaviour s, GameObject page)
		{
			foreach (string f in new[] { "GunMachine", "GunLaser", "GunBomb", "GunSmash", "powerUp" }) Many(s, page, f, 4, false);
			foreach (string f in new[] { "buttonUped", "Paid", "_Price" }) Many(s, page, f, 12, false);
			Many(s, page, "buttonCanup", 16, false);
			Many(s, page, "rudder", 16, false);
			Many(s, page, "CoinGemDel", 8, false);
			Many(s, page, "MachineBT", 12, true);
			Many(s, page, "ButtonMainOff", 6, true);
			foreach (string f in new[] { "Lchoose", "Rchoose", "warnningShow", "PopupInapp", "powerUp_mac" }) s.GetType().GetField(f).SetValue(s, Obj(f, page));
		}
		static void Many(MonoBehaviour s, GameObject parent, string field, int n, bool button)
		{
			GameObject[] a = new GameObject[n];
			for (int i = 0; i < n; i++) { a[i] = Obj(field + i, parent); if (button) Add<BoxCollider>(a[i]); }
			s.GetType().GetField(field).SetValue(s, a);
		}

		// shop: the labels that show what the store wrote, its tab buttons and pages.
		static void Labels(GameObject g, GameObject page)
		{
			Add<shop>(g, s =>
			{
				foreach (string f in new[] { "_Mcgun", "_Lsgun", "_Bogun", "_Smgun", "bomb", "health", "shield", "nuke", "hpUP", "ArUP", "DaUP", "SpUP", "hpPrice", "arPrice", "daPrice", "spPrice", "Money", "Gem" })
					typeof(shop).GetField(f).SetValue(s, Label(f, page));
				foreach (string f in new[] { "shopBt", "upgradeBt", "weaponBt", "itemBt", "shipBt", "powerupBt" })
				{
					GameObject b = Obj(f, page);
					Add<BoxCollider>(b);
					typeof(shop).GetField(f).SetValue(s, b);
				}
				Many(s, page, "shopPage", 2, false);
				Many(s, page, "upgradePage", 2, false);
				Many(s, page, "Max", 4, false);
				Many(s, page, "price", 4, false);
				Many(s, page, "GemDel", 4, false);
				s.loadon = Obj("loadon", page);
			});
		}

		// The ship turned by drag, its parts put on their bones by the stored stats.
		static void ShipPreview(Vector3 at)
		{
			GameObject ship = Obj("Ship", at, null, "player");
			string[] parts = { "hp", "armor", "damage", "speed" };
			GameObject[] rudder = new GameObject[16];
			Transform[] bones = new Transform[16];
			for (int i = 0; i < 16; i++)
			{
				string name = parts[i / 4] + (i % 4 + 1);
				rudder[i] = Prefab(name);
				bones[i] = Obj("bone " + name, at, ship).transform;
			}
			Add<rollshield>(rudder[4]);
			Add<rollammo>(rudder[8]);
			Add<rollAxe>(rudder[12]);
			Add<upgradeShipmodel>(ship, m => { m.rudder = rudder; m.boneShip = bones; });
			Add<touchship>(ship, t => { t.ship = ship; t.Objship = GuiTexture("ShipTouch", new Rect(312, 184, 400, 400)); });
			Add<roll>(Obj("Stand", at), r => { r.speedRoll = 10; Add<BoxCollider>(r.gameObject); });
			Add<parentPP>(Obj("Shadow", at));
		}

		// The "Inapp" popup StatusShip opens in a mission: InappShop's gem items, the coins/gems switch, the paid-purchase hand-on.
		public static GameObject InappPrefab()
		{
			GameObject p = Prefab("Inapp");
			Add<InappShop>(p, s => { s.gemL = Add<UISprite>(Obj("LifeGemSprite", p)); s.gC = Obj("LifeGemButton", p); Add<BoxCollider>(s.gC); });
			Add<Inapp>(p, i => { i.coinsPack = Obj("coinsPack", p); i.gemsPack = Obj("gemsPack", p); });
			Add<InappPaid>(p);
			Engine.MakePrefab(p);
			Resource("buy item", Prefab("buy item"));
			return Resource("Inapp", p);
		}

		// The title's ad job: RevMob calls back the object named "GameObject".
		public static GameObject AddAds(GameObject parent)
		{
			GameObject g = Obj("GameObject", parent);
			Add<RevMobSampleAppJavaScript>(g);
			return g;
		}
	}
}
