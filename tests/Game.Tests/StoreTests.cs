// The stores, in-app purchases and ads, played through the player's scene builders and frame loop.
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class StoreTests
	{
		static int Int(string key) { return PlayerPrefs.GetInt(key); }
		static float Float(string key) { return PlayerPrefs.GetFloat(key); }
		// An object of the scene, active or not.
		static GameObject Obj(string name) { return Engine.Objects.First(g => g.name == name); }

		// ---- the three jobs, as the player runs them ----

		[Fact]
		public void UpHpSpendsStoreMoneyAndWithoutEnoughShowsNoMoney()
		{
			Play.Start("store");
			Play.Run("set moneyStore 50000", "load store", "frames 1", "send UpShop UpHp", "frames 1");
			Assert.Equal(2f, Float("hpstore"));
			Assert.Equal(49800, Int("moneyStore"));
			Assert.False(Obj("NoMoney").activeSelf);

			Play.Run("set moneyStore 100", "load store", "frames 1", "send UpShop UpHp", "frames 1");
			Assert.Equal(2f, Float("hpstore"));
			Assert.Equal(100, Int("moneyStore"));
			Assert.True(Obj("NoMoney").activeSelf);
		}

		[Fact]
		public void GemsAreGrantedOnlyWhenTheBillingPays()
		{
			Play.Start("store");
			Play.Run("frames 1", "send UpShop fivteenGems", "frames 1");
			Assert.Contains("purchase of com.velnebex.15gems was not paid", Play.Printed);
			Assert.Equal(0, Int("gemStore"));
			try
			{
				GoogleIAB.pays = true;
				Play.Run("send UpShop fivteenGems", "frames 1");
			}
			finally { GoogleIAB.pays = false; }
			Assert.Contains("Got 15 gems", Play.Printed);
			Assert.Equal(15, Int("gemStore"));
		}

		[Fact]
		public void TheAdButtonShowsNoAdOffADevice()
		{
			Play.Start("store 1");
			Scenes.AddAds(null);
			Play.Run("frames 1", "tap 170 45", "send GameObject AdDidFail Fullscreen");
			Assert.Contains("[RevMob Sample App - JavaScript] Starting Session", Play.Printed);
			Assert.DoesNotContain("] Show Fullscreen", Play.Printed);
			Assert.DoesNotContain("[RevMob] no ad", Play.Printed);
			Assert.Contains("[RevMob Sample App - JavaScript] Ad did fail", Play.Printed);
		}

		// ---- the rules they rest on ----

		[Fact]
		public void EachStatStopsAtItsCapAtRisingPrices()
		{
			Play.Start("store");
			Play.Run("set moneyStore 2000000", "load store", "frames 1");
			foreach (string up in new[] { "UpHp", "UpArmor", "UpDamage", "UpSpeed" })
				for (int i = 0; i < 12; i++) Play.Run("send UpShop " + up);
			Play.Run("frames 1");
			Assert.Equal(29f, Float("hpstore"));
			Assert.Equal(24f, Float("armorstore"));
			Assert.Equal(20f, Float("damagestore"));
			Assert.Equal(3f, Float("speedstore"));
			// hp 200…55000, armor 300…183000, damage 500…300000, speed 2500…7500
			Assert.Equal(2000000 - 101800 - 336370 - 557500 - 15000, Int("moneyStore"));
			Assert.False(Obj("NoMoney").activeSelf);
		}

		[Fact]
		public void AWeaponTierIsRefusedUntilTheWeaponIsUnlockedWithGems()
		{
			Play.Start("store");
			Play.Run("set moneyStore 50000", "set gemStore 40", "load store", "frames 1", "send UpShop upMachine1", "frames 1");
			Assert.Equal(50000, Int("moneyStore"));
			Assert.Equal(0, Int("LvMachine"));

			Play.Run("send UpShop BuyMachine", "frames 1", "send UpShop upMachine2", "frames 1");
			Assert.Equal(1, Int("CanBuyMachine"));
			Assert.Equal(30, Int("gemStore"));
			Assert.Equal(2, Int("LvMachine"));
			Assert.Equal(38000, Int("moneyStore"));

			// the smash carousel shows the smash gun, not the bomber
			Play.Run("send UpShop BuySmash", "frames 1");
			Assert.Equal(4, Int("Weaponnumber"));
			Assert.True(Obj("GunSmash0").activeSelf);
			Assert.False(Obj("GunBomb0").activeSelf);
		}

		[Fact]
		public void TheWonScreenCreditsDoubledMoneyToTheStore()
		{
			Play.Start("nothing");
			Play.Run("set MoneyState 500", "set DBCoinss 1", "set moneyStore 100", "load won");
			if (!Engine.Objects.Any(g => g.GetComponent<wonText>() != null))
			{
				GameObject won = new GameObject("won");
				won.AddComponent<wonText>();
				won.GetComponent<wonText>().money = Scenes.Label("money", won);
				won.GetComponent<wonText>().score = Scenes.Label("score", won);
				won.GetComponent<wonText>().kill = Scenes.Label("kill", won);
			}
			Play.Run("frames 1");
			Assert.Equal(1100, Int("moneyStore"));
			Play.Run("load store", "frames 1", "screen");
			Assert.Contains("label Money: \"1100\"", Play.Printed);
		}

		[Fact]
		public void ThePreviewPutsTheHpPartForTheStoredHp()
		{
			Play.Start("store");
			Play.Run("set hpstore 12.0", "load store", "frames 1");
			Transform bone = Play.Find("bone hp3").transform;
			Assert.Equal("hp3(Clone)", Assert.Single(bone.Cast<Transform>()).name);
			Assert.Empty(Play.Find("bone hp1").transform.Cast<Transform>());
		}

		[Fact]
		public void TheMissionsInappPopupGrantsPaidGemsAndLocksTheLifeGem()
		{
			Play.Start("nothing");
			Play.Run("set gemStore 5");
			Object.Instantiate(Scenes.InappPrefab());
			Play.Run("frames 1");
			try
			{
				GoogleIAB.pays = true;
				Play.Run("send Inapp(Clone) oneHunGems", "send Inapp(Clone) LifeGems", "frames 1");
			}
			finally { GoogleIAB.pays = false; }
			Assert.Equal(105, Int("gemStore"));
			Assert.Equal(1, Int("Lifegem"));
			Assert.Equal("cannotbuy2", Play.Find("LifeGemSprite").GetComponent<UISprite>().spriteName);
			Assert.False(Play.Find("LifeGemButton").collider.enabled);
		}

		[Fact]
		public void TheBuyPopupSwitchesBetweenCoinsAndGems()
		{
			Play.Start("store");
			Play.Run("frames 1", "send UpShop Gems", "frames 1");
			Assert.True(Play.Find("gemsPack").activeSelf);
			Assert.Null(Play.Find("coinsPack"));
			Assert.False(Play.Find("ButtonMainOff0").collider.enabled);
			Play.Run("send UpShop Coins", "frames 1");
			Assert.True(Play.Find("coinsPack").activeSelf);
			Assert.Null(Play.Find("gemsPack"));
			Play.Run("send UpShop cancleBuy", "frames 1");
			Assert.Null(Play.Find("PopupInapp"));
			Assert.True(Play.Find("ButtonMainOff0").collider.enabled);
		}

		[Fact]
		public void BackGoesToTheMapAndBackMenuToTheTitle()
		{
			Play.Start("store");
			Play.Run("send UpShop back", "seconds 2", "load store", "send UpShop backMenu", "seconds 2", "load store 1", "tap 924 668");
			Assert.Equal(new[] { "store", "map", "store", "title", "store 1", "map" }, Host.Loads);
		}
	}
}
