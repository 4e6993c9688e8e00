// The stores ("store", "store 1"), the in-app popup prefab "Inapp" and the ad job the title holds.
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		// "store" (MapCode, map, lose): UpShop with its buttons and labels (shop), the aspect scalers, Back, the ship preview.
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
			UpShop u = Add<UpShop>(up, s =>
			{
				Panels(s, page);
				s.PopupNONET = Obj("PopupNONET", page);
				s.NoMoney = Obj("NoMoney", page);
				s.gC = Button("LifeGemButton", up, "LifeGems", page);
				s.cC = Button("CoinDBButton", up, "CoinDB", page);
				s.gemL = Add<UISprite>(Obj("LifeGemSprite", page), l => l.spriteName = "lifegem");
				s.coinsL = Add<UISprite>(Obj("CoinDBSprite", page), l => l.spriteName = "coinsdouble");
			});
			Inapp packs = Add<Inapp>(up, i => { i.coinsPack = Obj("coinsPack", u.PopupInapp); i.gemsPack = Obj("gemsPack", u.PopupInapp); });
			Add<InappPaid>(up);
			// the store's own buttons: the packs (paid through the billing), No net's OK, No money's two, back to the title
			foreach (string f in new[] { "fiveTCoin", "fivetyTCoin", "oneHunTCoin" }) Button(f, up, f, packs.coinsPack);
			foreach (string f in new[] { "fivteenGems", "fivetyGems", "oneHunGems" }) Button(f, up, f, packs.gemsPack);
			Button("OK", up, "OK", u.PopupNONET);
			Button("backOnmoney", up, "backOnmoney", u.NoMoney);
			Button("buyOnmoney", up, "buyOnmoney", u.NoMoney);
			Labels(Obj("shop", page), page, u.ButtonMainOff[5], Button("backMenu", up, "backMenu", page));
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
			Labels(Obj("shop", page), page, Add<upgrade>(up, s => Panels(s, page)).ButtonMainOff[5]);
			Add<store1>(Obj("Back"));
			GameObject ship = Obj("Ship", new Vector3(100, 0, 0));
			Add<touchCtrship>(ship);
		}

		// The arrays, panels and buttons UpShop and upgrade share (same names in both).
		// MachineBT0 … 11: the tiers upMachine1 … upSmash3 (each locked once bought); ButtonMainOff0 … 5: the main
		// page's buttons that guard no click themselves (locked under the popups); a button for each other handler.
		static void Panels(MonoBehaviour s, GameObject page)
		{
			foreach (string f in new[] { "GunMachine", "GunLaser", "GunBomb", "GunSmash", "powerUp" }) Many(s, page, f, 4, false);
			foreach (string f in new[] { "buttonUped", "Paid", "_Price" }) Many(s, page, f, 12, false);
			Many(s, page, "buttonCanup", 16, false);
			Many(s, page, "rudder", 16, false);
			Many(s, page, "CoinGemDel", 8, false);
			GameObject[] tiers = Many(s, page, "MachineBT", 12, true), main = Many(s, page, "ButtonMainOff", 6, true);
			string[] guns = { "Machine", "Laser", "Bomb", "Smash" }, mains = { "Coins", "Gems", "_clickPower", "slideL", "slideR", "back" };
			for (int i = 0; i < 12; i++) Message(tiers[i], s.gameObject, "up" + guns[i / 3] + (i % 3 + 1));
			for (int i = 0; i < 6; i++) Message(main[i], s.gameObject, mains[i]);
			foreach (string f in new[] { "_clickPowerClose", "openWarnning", "Getpoweron", "Delpoweron", "BuyMachine", "BuyLaser", "BuyBomber", "BuySmash",
				"BuyBomb", "BuyHealth", "BuyShield", "BuyNuke", "UpHp", "UpArmor", "UpDamage", "UpSpeed" }) Button(f, s.gameObject, f, page);
			foreach (string f in new[] { "Lchoose", "Rchoose", "warnningShow", "PopupInapp", "powerUp_mac" }) s.GetType().GetField(f).SetValue(s, Obj(f, page));
			Button("cancleBuy", s.gameObject, "cancleBuy", (GameObject)s.GetType().GetField("PopupInapp").GetValue(s));
			Button("closeWarnning", s.gameObject, "closeWarnning", (GameObject)s.GetType().GetField("warnningShow").GetValue(s));
		}
		static GameObject[] Many(MonoBehaviour s, GameObject parent, string field, int n, bool button)
		{
			GameObject[] a = new GameObject[n];
			for (int i = 0; i < n; i++) { a[i] = Obj(field + i, parent); if (button) Add<BoxCollider>(a[i]); }
			s.GetType().GetField(field).SetValue(s, a);
			return a;
		}

		// shop: the labels that show what the store wrote, its tab buttons (each locks itself) and pages, the loading sign of the back buttons.
		static void Labels(GameObject g, GameObject page, params GameObject[] backs)
		{
			foreach (GameObject b in backs) Message(b, g, "loading");
			Add<shop>(g, s =>
			{
				foreach (string f in new[] { "_Mcgun", "_Lsgun", "_Bogun", "_Smgun", "bomb", "health", "shield", "nuke", "hpUP", "ArUP", "DaUP", "SpUP", "hpPrice", "arPrice", "daPrice", "spPrice", "Money", "Gem" })
					typeof(shop).GetField(f).SetValue(s, Label(f, page));
				foreach (string f in new[] { "shopBt", "upgradeBt", "weaponBt", "itemBt", "shipBt", "powerupBt" })
					typeof(shop).GetField(f).SetValue(s, Button(f, g, "Control" + f, page));
				Message(s.shopBt, g, "Shop");
				Message(s.upgradeBt, g, "upgrade");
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

		// The "Inapp" popup StatusShip opens in a mission: InappShop's gem items, the coins/gems switch, the paid-purchase hand-on,
		// OK to the ship (FindPlayer aims it, as on the renew popups): StatusShip.OK brings back PopupRenew.
		public static GameObject InappPrefab()
		{
			GameObject p = Prefab("Inapp");
			Add<InappShop>(p, s => { s.gemL = Add<UISprite>(Obj("LifeGemSprite", p)); s.gC = Button("LifeGemButton", p, "LifeGems", p); });
			Inapp inapp = Add<Inapp>(p, i => { i.coinsPack = Obj("coinsPack", p); i.gemsPack = Obj("gemsPack", p); });
			foreach (string f in new[] { "fivteenGems", "fivetyGems", "oneHunGems" }) Button(f, p, f, inapp.gemsPack);
			foreach (string f in new[] { "clCoins", "clGems" }) Button(f, p, f, p);
			Add<FindPlayer>(Button("OK", null, "OK", p));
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
