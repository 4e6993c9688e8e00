// In a mission: steering, ship status, weapons, enemies and pickups, played in the AIMap29 scene as the player runs it.
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class CombatTests
	{
		/// <summary>
		/// It is looked up anew on each use, so it names the controller of whatever scene is
		/// loaded.
		/// </summary>
		static GamePlayController Controller { get { return Play.Find("GamePlay").GetComponent<GamePlayController>(); } }
		static int Count(string name) { return Engine.Objects.Count(g => g.name == name); }

		static void Mission(params string[] prefs)
		{
			Play.Start("logo");
			// The prefs commands run in the logo scene before AIMap29 loads, so the mission reads
			// them as it starts.
			Play.Run(prefs);
			Play.Run("load AIMap29", "frames 2");
		}

		// ---- the jobs ----

		[Fact]
		public void HeldTouchOnTheRightHalfSteersTheShipRight()
		{
			Mission();
			// x 900 is on the right half; after 50 frames the ship stands against the bank at x
			// 9.5, with the R clip playing and no speed.
			Play.Run("hold 900 300 50");
			Animation joint = Play.Find("warship_joint").animation;
			Assert.Equal(9.5f, Play.Ship.transform.position.x, 1);    // the bank stops it
			Assert.True(joint.IsPlaying("R"));
			Assert.Equal(0f, MovementShip.current_speed);
			Play.Run("hold 100 300 25");
			Assert.True(Play.Ship.transform.position.x < 10);
			Assert.True(joint.IsPlaying("L"));
			Play.Run("frames 40");
			Assert.True(joint.IsPlaying("idle"));
		}

		[Fact]
		public void WithSaveCtr1TheShipSteersByTiltAfterItsFirstThreeSeconds()
		{
			Mission("set saveCtr 1");
			// With saveCtr 1, the touch steering script and the ControlLR buttons start off.
			Assert.False(Play.Ship.GetComponent<MovementShip>().enabled);
			Assert.False(Engine.Objects.First(g => g.name == "ControlLR").activeSelf);
			// Tilting right moves nothing for the first 2.5 s; within one more second the ship has
			// moved right.
			Play.Run("tilt 0 -1 0", "seconds 2.5");
			Assert.Equal(0f, Play.Ship.transform.position.x);
			Play.Run("seconds 1");
			Assert.True(Play.Ship.transform.position.x > 0);
			Animation joint = Play.Find("warship_joint").animation;
			Assert.True(joint.IsPlaying("R"));
			Play.Run("tilt 0 0 0", "seconds 2");    // steering stops: the idle clip comes back
			Assert.True(joint.IsPlaying("idle"));
		}

		[Fact]
		public void TheShipJumpsOffTheRiver()
		{
			Mission();
			Play.Run("send player jump", "frames 10");
			Assert.True(Play.Ship.transform.position.y > 0.5f);
			Play.Run("seconds 2");
			// The landing stops at y 0, the river plane of the stub CharacterController.
			Assert.Equal(0f, Play.Ship.transform.position.y);
		}

		[Fact]
		public void DamageTakesArmourBeforeHpAndHpZeroShowsTheRenewPopupWithTimeStopped()
		{
			Mission();
			// Armour takes the 0.5 first and hp stays at 5; the screen command prints the bars,
			// with armour at half and hp full.
			Play.Run("send player ApplyDamage 0.5", "frames 1", "screen");
			Assert.Equal(0.5f, Play.Status.armorship, 2);
			Assert.Equal(5f, Play.Status.hpship);
			Assert.Contains("slider Progress BarAR: 0.5", Play.Printed);
			Assert.Contains("slider Progress BarHP: 1", Play.Printed);
			// ActionArmor shields the ship, so 5000 damage leaves hp at 5. Ten seconds later the
			// same 5000 kills it, the renew popup opens under Panel and time stops.
			Play.Run("send player ActionArmor 1", "frames 1", "send player ApplyDamage 5000");
			Assert.Equal(5f, Play.Status.hpship);
			Play.Run("seconds 10", "send player ApplyDamage 5000", "frames 1");
			GameObject popup = Play.Find("PopupRenew(Clone)");
			Assert.Equal("Panel", popup.transform.parent.name);
			Assert.Equal(0f, Time.timeScale);
		}

		[Fact]
		public void AMonsterInsideTheAimRayIsShotUntilItDiesAndCounts()
		{
			// The monster at z 12 is straight ahead of the ship; one kill counts 100 score and 10
			// money and leaves one EffDie.
			Mission("set damagestore 1.0");
			GameObject m = Play.Put(Controller.Monster[6], new Vector3(0, 0, 12));
			Play.Run("frames 60");
			Assert.True(m == null);
			Assert.True(Count("bulletNormal(Clone)") > 0);
			Assert.Equal(1, GamePlayController.killState);
			Assert.Equal(1, GamePlayController.killall);
			Assert.Equal(100, GamePlayController.gotscoreState);
			Assert.Equal(10, GamePlayController.gotmoneyState);
			Assert.Equal(1, Count("EffDie(Clone)"));
			Assert.Equal("100", Play.Find("_score").GetComponent<UILabel>().text);
		}

		[Fact]
		public void AMonstersShotHurtsTheShip()
		{
			Mission();
			Play.Run("seconds 2");
			// Put 29 ahead after two seconds, the shooter fires waterballs within 20 frames, and
			// four seconds of them wear the armour below its maximum.
			Play.Put(Controller.Monster[CombatScene.Shooter], new Vector3(0, 0, 29));
			Play.Run("frames 20");
			Assert.True(Count("waterball(Clone)") > 0);
			Play.Run("seconds 4");
			Assert.True(Play.Status.armorship < Play.Status.Maxarmorship);
		}

		[Fact]
		public void TheShipTouchingPickupsHealsAndSwitchesItsWeapon()
		{
			Mission("set LvMachine 2");
			Play.Run("send player ApplyDamage 3");
			Assert.Equal(2f, Play.Status.hpship);
			// The health item near the bow brings hp back to 5; the three-way item sets weapon
			// type 1 and keeps the machine level from LvMachine.
			Play.Put(Controller.itemSubs.First(i => i.name == "itemHealth"), new Vector3(0, 0, 4));
			Play.Run("seconds 1");
			Assert.Equal(5f, Play.Status.hpship);
			Play.Put(Engine.Prefabs["Weas/item3way"], new Vector3(0, 0, 1.5f));
			Play.Run("frames 2");
			shoot s = Play.Ship.GetComponent<shoot>();
			Assert.Equal(1, s.typeWeapons);
			Assert.Equal(2, s.machine);
		}

		// ---- the rules they rest on ----

		[Fact]
		public void RetryWithoutGemsOpensTheShopWhoseOKReturnsAndOnlyPaidGemsRenew()
		{
			Mission();
			// Retry with no gems closes the popup and opens the shop under Panel. An unpaid
			// fifteen gems followed by OK leaves gemStore at 0 and brings the popup back.
			Play.Run("send player ApplyDamage 5000", "frames 1", "send ButtonRetry OnClick", "frames 2");
			Assert.Null(Play.Find("PopupRenew(Clone)"));
			Assert.Equal("Panel", Play.Find("Inapp(Clone)").transform.parent.name);
			Play.Run("send fivteenGems OnClick", "send OK OnClick", "frames 2");
			Assert.Equal(0, PlayerPrefs.GetInt("gemStore"));
			Assert.NotNull(Play.Find("PopupRenew(Clone)"));

			// Play.Paying makes the purchase pay; the retry then spends one of the fifteen gems,
			// resumes time, refills hp and drops one nuker.
			Play.Paying("send fivteenGems OnClick", "send LifeGemButton OnClick", "frames 2");
			Play.Run("send ButtonRetry OnClick");
			Assert.Equal(14, PlayerPrefs.GetInt("gemStore"));
			Play.Run("frames 2");
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(5f, Play.Status.hpship);
			Assert.Null(Play.Find("PopupRenew(Clone)"));
			Assert.Equal(1, Count("nuker(Clone)"));

			Play.Run("load AIMap29", "frames 2", "send player ApplyDamage 5000", "frames 1", "send ButtonRetryNoGem OnClick", "frames 2");
			Assert.Null(Play.Find("PopupRenewNoGem(Clone)"));
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal("2", Play.Find("Label").GetComponent<UILabel>().text);
			Assert.Equal("2", Play.Find("round").GetComponent<UILabel>().text);
		}

		[Fact]
		public void DeadSureStopsTheShipAndLosesTheMission()
		{
			Mission("set Weaponnumber 2");
			// Giving up stops shooting and steering and zeroes Weaponnumber; the lose scene loads
			// within seven seconds.
			Play.Run("send player ApplyDamage 5000", "frames 1", "send ButtonDead OnClick", "frames 2");
			Assert.False(Play.Ship.GetComponent<shoot>().enabled);
			Assert.False(Play.Ship.GetComponent<MovementShip>().enabled);
			Assert.Equal(0, PlayerPrefs.GetInt("Weaponnumber"));
			Play.Run("seconds 7");
			Assert.Equal("lose", Host.Loads.Last());
		}

		[Fact]
		public void ButtonPowerCantBePressedUntilFourTapPowerAreOn()
		{
			Mission();
			// At 15 kills the power button is disabled, so a click spawns no limitedBreak; at 20
			// it takes clicks.
			GamePlayController.killall = 15;
			Play.Run("frames 2", "send ButtonPower OnClick", "frames 1");
			Assert.Contains("button ButtonPower is disabled", Play.Printed);
			Assert.Equal(0, Count("limitedBreak(Clone)"));

			GamePlayController.killall = 20;
			Play.Run("frames 2");
			Assert.True(Play.Find("ButtonPower").collider.enabled);
			// Using the power spends the kills: killall goes back to 0, every TapPower goes off,
			// the camera shakes and limitedBreak appears.
			Play.Run("send ButtonPower OnClick");
			Assert.Equal(0, GamePlayController.killall);
			Assert.All(Controller.TapPower, t => Assert.False(t.activeSelf));
			Assert.True(Play.Find("Main Camera01").animation.IsPlaying("camshake1"));
			Assert.True(Count("limitedBreak(Clone)") > 0);
		}

		[Fact]
		public void AMonstersDeathIsCountedOnce()
		{
			Mission();
			int kills = GamePlayControllerBoss1.killState, score = GamePlayControllerBoss1.gotscoreState;
			GameObject m = Play.Put(Controller.Monster[6], new Vector3(20, 0, 20));
			// 2 damage does not kill this monster, but the 5 after it does; the 999 from the ship
			// in the same frame adds no second kill.
			m.SendMessage("ApplyDamage", 2f);
			Assert.Equal(0, GamePlayController.killState);
			m.SendMessage("ApplyDamage", 5f);
			m.SendMessage("ApplyDamagePlayer", 999f);
			Play.Run("frames 1");
			Assert.True(m == null);
			Assert.Equal(1, GamePlayController.killState);
			// Each kill also raises GamePlayControllerBoss1's statics, by 1 kill and 100 score.
			Assert.Equal(kills + 1, GamePlayControllerBoss1.killState);
			Assert.Equal(score + 100, GamePlayControllerBoss1.gotscoreState);
		}

		[Fact]
		public void ShakingFreesTheShipFromTheJellyfishBlob()
		{
			Mission();
			// A blob tagged jellyHob with a PiclookCam stands for the jellyfish's stuck blob.
			// While it is there picshake shows, and a shake removes both.
			GameObject blob = new GameObject("blob") { tag = "jellyHob" };
			blob.AddComponent<PiclookCam>().deadEff = new GameObject("EffJelly");
			Play.Run("frames 2");
			Assert.True(Play.Find("picshake").activeSelf);
			Play.Run("tilt 2 2 2", "frames 10");
			Assert.True(blob == null);
			Assert.Null(Play.Find("picshake"));
		}
	}
}
