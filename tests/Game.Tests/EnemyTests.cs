// The monsters of the mission scenes as the player builds them: how each kind moves, what its shots and its touch do.
using System;
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class EnemyTests
	{
		/// <summary>
		/// Monster is indexed in the order of CombatScene.Kinds.
		/// </summary>
		static GameObject Kind(string kind) { return Play.Find("GamePlay").GetComponent<GamePlayController>().Monster[Array.IndexOf(CombatScene.Kinds, kind)]; }

		// A mission whose ship does not shoot, so the monsters live until they leave or touch it.
		static void Mission(string scene = "AIMap29")
		{
			Play.Start("logo");
			Play.Run("load " + scene, "frames 2");
			Play.Ship.GetComponent<shoot>().enabled = false;
		}

		// Steps until the ship's HP + armour drops in one frame (armour regenerates in between).
		static bool Hurt(int frames)
		{
			float last = Play.Status.hpship + Play.Status.armorship;
			for (int i = 0; i < frames; i++)
			{
				Engine.Step();
				float now = Play.Status.hpship + Play.Status.armorship;
				// Compared frame to frame, since armour regenerates and the total can climb back;
				// 0.01 ignores float noise.
				if (now < last - 0.01f) return true;
				last = now;
			}
			return false;
		}

		[Theory]
		[InlineData("drago", "ammo(Clone)")]             // EnemyBigAttackStraight: three DamageAmmo shots at once
		[InlineData("pirateship1", "shootgun(Clone)")]   // its turret's MovementWaitEnemy fires BulletShootGun at the ship
		[InlineData("lobster", "waterball(Clone)")]      // its looping clip's event: MovementWait.attack 2, a waterball from each claw
		[InlineData("pirateship3", "missile(Clone)")]    // the attack clip's attack2 8: four missiles that turn to the ship
		public void AShootingMonstersShotsHurtTheShip(string kind, string shot)
		{
			Mission();
			Play.Put(Kind(kind), new Vector3(0, 0, 22));
			// Up to 600 frames for the first shot to appear, then 300 for it to land.
			for (int f = 0; f < 600 && !Engine.Objects.Any(g => g.name == shot); f++) Engine.Step();
			Assert.True(Hurt(300));
		}

		[Fact]
		public void SideZigZagAndSnakeMonstersWeaveDownTheRiverAndLeavePastTheShip()
		{
			Mission();
			Play.Ship.transform.position = new Vector3(40, 0, 0);    // out of their way: none is rammed
			string[] kinds = { "eyeshark", "pirateship3", "seahorse", "Ghost" };
			GameObject[] ms = kinds.Select((k, i) => Play.Put(Kind(k), new Vector3(-8 + 3 * i, 0, 20))).ToArray();
			float[] minX = ms.Select(m => m.transform.position.x).ToArray(), maxX = minX.ToArray();
			float[] minZ = ms.Select(m => m.transform.position.z).ToArray();
			for (int f = 0; f < 1200 && ms.Any(m => m != null); f++)
			{
				Engine.Step();
				for (int i = 0; i < ms.Length; i++)
					if (ms[i] != null)
					{
						Vector3 p = ms[i].transform.position;
						minX[i] = Math.Min(minX[i], p.x); maxX[i] = Math.Max(maxX[i], p.x); minZ[i] = Math.Min(minZ[i], p.z);
					}
			}
			Assert.All(ms, m => Assert.True(m == null));
			// An x span over 1 shows the weave; z under -4 shows it went past the ship at z 0.
			for (int i = 0; i < ms.Length; i++) { Assert.True(maxX[i] - minX[i] > 1, kinds[i] + " x " + minX[i] + " " + maxX[i]); Assert.True(minZ[i] < -4, kinds[i] + " z " + minZ[i]); }
			// None died: all left the river on their own.
			Assert.Equal(0, GamePlayController.killState);
		}

		[Fact]
		public void MonstersThatReachTheShipBiteBlowUpOrStick()
		{
			// the wolf comes down, rushes within 10 (MovementNearBite) and bites; the ship's ram kills it
			Mission();
			GameObject wolf = Play.Put(Kind("icewolf"), new Vector3(4, 0, 20));
			Assert.True(Hurt(300));
			Engine.Step();
			Assert.True(wolf == null);
			Assert.Equal(1, GamePlayController.killState);

			// the cow ("props": not rammed) runs into the ship, its attack clip's "die" leaves the blast that hurts
			Mission();
			GameObject cow = Play.Put(Kind("micro_cow"), new Vector3(0, 0, 8));
			Assert.True(Hurt(120));
			Assert.NotNull(Play.Find("EffBlast(Clone)"));
			Engine.Step();
			Assert.True(cow == null);
			Assert.Equal(0, GamePlayController.killState);

			// the skeleton turns to the ship and walks at it (ZombiAttack, its MovementStraightEnemy backwards), throwing bones
			Mission();
			GameObject skeleton = Play.Put(Kind("skeleton 2"), new Vector3(6, 0, 20));
			for (int f = 0; f < 300 && !Engine.Objects.Any(g => g.name == "shootgun(Clone)"); f++) Engine.Step();
			// From (6, 20) it has moved toward the ship in both x and z.
			Assert.True(skeleton.transform.position.x < 5 && skeleton.transform.position.z < 18);
			Assert.Contains(Engine.Objects, g => g.name == "shootgun(Clone)");
			Assert.True(Hurt(300));

			// the jellyfish drifts with the river, spinning; on the ship its blob sticks under it and the shake sign shows
			Mission();
			GameObject jelly = Play.Put(Kind("Jellyfish"), new Vector3(0, 0, 20));
			float turned = 0;
			// The loop ends early once the jellyfish is gone, stuck under the ship as its blob.
			for (int f = 0; f < 200 && jelly != null; f++) { Engine.Step(); if (jelly != null) turned = Math.Max(turned, jelly.transform.eulerAngles.y); }
			Assert.True(turned > 90);
			GameObject blob = GameObject.FindWithTag("jellyHob");
			Assert.Equal(Play.Ship.transform, blob.transform.parent);
			Play.Run("frames 2");
			Assert.True(Play.Find("picshake").activeSelf);
		}

		[Fact]
		public void ThePirateShipsTurretWaitsWithinTwentyThenLeaves()
		{
			Mission();
			GameObject ship = Play.Put(Kind("pirateship1"), new Vector3(0, 0, 22));
			Transform turret = Play.Find("turret").transform;
			Play.Run("frames 10");
			Vector3 waiting = turret.position - ship.transform.position;
			Play.Run("frames 40");
			Assert.Equal(waiting, turret.position - ship.transform.position);
			Play.Run("seconds 1");    // its timer (1 s) is up: it moves off its ship
			// Over 2 off its waiting place shows it has left its ship.
			Assert.True((turret.position - ship.transform.position - waiting).magnitude > 2);
		}

		[Fact]
		public void TheWolfGoesOnWhenTheShipIsGone()
		{
			Mission();
			GameObject wolf = Play.Put(Kind("icewolf"), new Vector3(4, 0, 20));
			UnityEngine.Object.Destroy(Play.Ship);
			Play.Run("frames 30");
			// Still moving down the river after the ship is destroyed.
			Assert.True(wolf.transform.position.z < 20);
			Assert.DoesNotContain("(in MovementNearBite.Update)", Play.Printed);
		}

		[Fact]
		public void HelpManCountsItsScoreAndMoneyOnTheShip()
		{
			Mission("AIMap3a");
			// itemGunandGoals[8] is the help man, worth 50 score and 20 money.
			Play.Put(Play.Find("GamePlay").GetComponent<AIMap3a>().itemGunandGoals[8], new Vector3(0, 0, 3));
			Play.Run("seconds 1");
			Assert.Equal(50, GamePlayController.gotscoreState);
			Assert.Equal(20, GamePlayController.gotmoneyState);
			Assert.Null(Play.Find("itemHelpMan(Clone)"));
		}
	}
}
