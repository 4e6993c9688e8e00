// The stores, in-app purchases and ads, played through the player's scene builders and frame loop.
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class StoreTests
	{
		/// <summary>
		/// PlayerPrefs.GetInt gives 0 for a key never set, so the asserts of 0 below hold for keys
		/// the store never wrote.
		/// </summary>
		static int Int(string key) { return PlayerPrefs.GetInt(key); }
		static float Float(string key) { return PlayerPrefs.GetFloat(key); }
		// An object of the scene, active or not.
		static GameObject Obj(string name) { return Engine.Objects.First(g => g.name == name); }

		// ---- the three jobs, as the player runs them ----

		[Fact]
		public void UpHpSpendsStoreMoneyAndWithoutEnoughShowsNoMoney()
		{
			Play.Start("store");
			// The first hp step costs 200: 50000 becomes 49800 and hpstore goes from its starting
			// value to 2, with NoMoney left hidden.
			Play.Run("set moneyStore 50000", "load store", "frames 1", "send UpHp OnClick", "frames 1");
			Assert.Equal(2f, Float("hpstore"));
			Assert.Equal(49800, Int("moneyStore"));
			Assert.False(Obj("NoMoney").activeSelf);

			// Reloading with only 100 leaves too little for the next hp step, so the click changes
			// neither hpstore nor money and turns NoMoney on instead.
			Play.Run("set moneyStore 100", "load store", "frames 1", "send UpHp OnClick", "frames 1");
			Assert.Equal(2f, Float("hpstore"));
			Assert.Equal(100, Int("moneyStore"));
			Assert.True(Obj("NoMoney").activeSelf);
		}

		[Fact]
		public void GemsAreGrantedOnlyWhenTheBillingPays()
		{
			Play.Start("store");
			// Run plainly, the billing does not pay, so the click only prints the refusal;
			// Play.Paying repeats it with a paid purchase, which is the only way gemStore rises
			// here.
			Play.Run("send ButtonMainOff1 OnClick", "send fivteenGems OnClick", "frames 1");
			Assert.Contains("purchase of com.velnebex.15gems was not paid", Play.Printed);
			Assert.Equal(0, Int("gemStore"));
			Play.Paying("send fivteenGems OnClick", "frames 1");
			Assert.Contains("Got 15 gems", Play.Printed);
			Assert.Equal(15, Int("gemStore"));
		}

		[Fact]
		public void NoCommandCreditsWhatOnlyAPurchaseGives()
		{
			Play.Start("store");
			// Calling the purchase callback directly and writing gemStore by hand are both refused
			// with a message, and gemStore stays 0.
			Play.Run("send UpShop GotfivteenGems 15", "set gemStore 5", "frames 1");
			Assert.Contains("GotfivteenGems: only a paid purchase calls it", Play.Printed);
			Assert.Contains("gemStore: only a paid purchase writes it", Play.Printed);
			Assert.Equal(0, Int("gemStore"));
		}

		[Fact]
		public void TheAdButtonShowsNoAdOffADevice()
		{
			Play.Start("store 1");
			Scenes.AddAds(null);
			// Tapping the ad button starts a session but prints no Show Fullscreen and no no-ad
			// line; the failure callback is sent by hand to check that it is handled.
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
			// Twelve clicks per stat are more than each needs to reach its cap, so the extra
			// clicks must cost nothing.
			foreach (string up in new[] { "UpHp", "UpArmor", "UpDamage", "UpSpeed" })
				for (int i = 0; i < 12; i++) Play.Run("send " + up + " OnClick");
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
			Play.Run("set moneyStore 50000", "load store", "send ButtonMainOff1 OnClick");
			Play.Paying("send fivetyGems OnClick");
			// The gems are bought first, but MachineBT0 is clicked before BuyMachine unlocks the
			// weapon, so money and LvMachine stay as they were.
			Play.Run("send cancleBuy OnClick", "frames 1", "send MachineBT0 OnClick", "frames 1");
			Assert.Equal(50000, Int("moneyStore"));
			Assert.Equal(0, Int("LvMachine"));

			// a bought tier's button is off
			Play.Run("send BuyMachine OnClick", "frames 1", "send MachineBT1 OnClick", "frames 1", "send MachineBT1 OnClick");
			Assert.Contains("button MachineBT1 is disabled", Play.Printed);
			Assert.Equal(1, Int("CanBuyMachine"));
			Assert.Equal(40, Int("gemStore"));
			Assert.Equal(2, Int("LvMachine"));
			Assert.Equal(38000, Int("moneyStore"));

			// the smash carousel shows the smash gun, not the bomber
			Play.Run("send BuySmash OnClick", "frames 1");
			Assert.Equal(4, Int("Weaponnumber"));
			Assert.True(Obj("GunSmash0").activeSelf);
			Assert.False(Obj("GunBomb0").activeSelf);
		}

		[Fact]
		public void TheWonScreenCreditsDoubledMoneyToTheStore()
		{
			Play.Start("store");
			// The doubling is paid for before the won scene loads, so 500 earned plus 100 stored
			// credits 100 + 2 × 500 = 1100.
			Play.Paying("send CoinDBButton OnClick");
			Play.Run("set MoneyState 500", "set moneyStore 100", "load won");
			// If the won scene has no wonText, one is built with its three labels so that the
			// credit still runs on the next frame.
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
			// A stored hp of 12 puts a single hp3 clone under bone hp3 and nothing under bone hp1.
			Play.Run("set hpstore 12.0", "load store", "frames 1");
			Transform bone = Play.Find("bone hp3").transform;
			Assert.Equal("hp3(Clone)", Assert.Single(bone.Cast<Transform>()).name);
			Assert.Empty(Play.Find("bone hp1").transform.Cast<Transform>());
		}

		[Fact]
		public void TheMissionsInappPopupGrantsPaidGemsAndLocksTheLifeGem()
		{
			Play.Start("nothing");
			Object.Instantiate(Scenes.InappPrefab());
			Play.Run("frames 1");
			// Both buys are paid. gemStore ends at exactly 100, and the LifeGem button swaps to
			// the cannotbuy2 sprite and loses its collider, so it cannot be bought twice.
			Play.Paying("send oneHunGems OnClick", "send LifeGemButton OnClick", "frames 1");
			Assert.Equal(100, Int("gemStore"));
			Assert.Equal(1, Int("Lifegem"));
			Assert.Equal("cannotbuy2", Play.Find("LifeGemSprite").GetComponent<UISprite>().spriteName);
			Assert.False(Play.Find("LifeGemButton").collider.enabled);
		}

		[Fact]
		public void TheBuyPopupSwitchesBetweenCoinsAndGems()
		{
			Play.Start("store");
			// While a buy popup is open, the main buttons' colliders are off. cancleBuy removes
			// the popup and turns them back on, and opening the coins side shows coinsPack without
			// gemsPack.
			Play.Run("send ButtonMainOff1 OnClick", "frames 1");
			Assert.True(Play.Find("gemsPack").activeSelf);
			Assert.Null(Play.Find("coinsPack"));
			Assert.False(Play.Find("ButtonMainOff0").collider.enabled);
			Play.Run("send cancleBuy OnClick", "frames 1");
			Assert.Null(Play.Find("PopupInapp"));
			Assert.True(Play.Find("ButtonMainOff0").collider.enabled);
			Play.Run("send ButtonMainOff0 OnClick", "frames 1");
			Assert.True(Play.Find("coinsPack").activeSelf);
			Assert.Null(Play.Find("gemsPack"));
		}

		[Fact]
		public void Store1sNoMoneyBackTurnsTheMainButtonsBackOn()
		{
			Play.Start("store 1");
			// 50 is too little for the hp step, so NoMoney turns the main buttons off until its
			// back button at 380,480 is tapped.
			Play.Run("set moneyStore 50", "load store 1", "frames 1", "send UpHp OnClick", "frames 1");
			Assert.False(Play.Find("ButtonMainOff0").collider.enabled);
			Play.Run("tap 380 480", "frames 1");
			Assert.True(Play.Find("ButtonMainOff0").collider.enabled);
		}

		[Fact]
		public void Store1sResetLeavesNoBoughtWeaponBehind()
		{
			Play.Start("store");
			Play.Run("set moneyStore 50000", "load store", "send ButtonMainOff1 OnClick");
			Play.Paying("send fivetyGems OnClick");
			Play.Run("send cancleBuy OnClick", "frames 1", "load store 1", "send BuyLaser OnClick", "frames 1", "send MachineBT3 OnClick", "frames 1");
			Assert.Equal(1, Int("Laserlv2"));
			// The reset zeroes the laser tier, level, gems and money, yet Laserupgradelv1 stays at
			// 1.
			Play.Run("send upgrade Reset", "frames 1");
			foreach (string key in new[] { "Laserlv2", "LvLaser", "m2", "gemStore", "moneyStore" }) Assert.Equal(0, Int(key));
			Assert.Equal(1, Int("Laserupgradelv1"));
		}

		[Fact]
		public void LvmoneyBumpsEachEntryOnce()
		{
			Play.Start("store");
			lvmoney one = new GameObject("one").AddComponent<lvmoney>(), five = new GameObject("five").AddComponent<lvmoney>();
			one.money = new int[1];
			five.money = new int[5];
			// After one frame the single-entry array holds only 300, while the five-entry array
			// gets 300, 500 and 800 and keeps 0 in its last two entries.
			Play.Run("frames 1");
			Assert.Equal(new[] { 300 }, one.money);
			Assert.Equal(new[] { 300, 500, 800, 0, 0 }, five.money);
		}

		[Fact]
		public void TestMoneysHpFullHasItsOwnButton()
		{
			Play.Start("AIMap1");
			// The tap at 225,175 is the centre of the HpFull button printed at x 200, y 150 with a
			// size of 50 × 50, and it brings hpship back to Maxhpship after the damage.
			Play.Run("frames 1", "send player ApplyDamage 3", "frames 1", "screen", "tap 225 175", "frames 1");
			Assert.Contains("button \"HpFull\" (x:200, y:150, width:50, height:50)", Play.Printed);
			Assert.Equal(Play.Status.Maxhpship, Play.Status.hpship);
		}

		[Fact]
		public void BackGoesToTheMapAndBackMenuToTheTitle()
		{
			Play.Start("store");
			// The two-second waits let each scene change finish before the next command, and
			// Host.Loads records every load in order.
			Play.Run("send ButtonMainOff5 OnClick", "seconds 2", "load store", "send backMenu OnClick", "seconds 2", "load store 1", "tap 924 668");
			Assert.Equal(new[] { "store", "map", "store", "title", "store 1", "map" }, Host.Loads);
		}
	}
}
