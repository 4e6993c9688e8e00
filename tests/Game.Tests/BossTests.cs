// The boss stages: GamePlayControllerBoss1's timeline and the four bosses, through the player's boss scenes.
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class BossTests
	{
		static T Of<T>(string name) where T : Component { return Play.Find(name).GetComponent<T>(); }

		// The scene, the ship steered to the bank (out of the boss's touch), then the boss straight from its Monster[5] prefab
		// at pointBoss, run until it has opened.
		static GameObject Boss(string scene, int lvgames, int wins = 0)
		{
			Play.Start(scene);
			Play.Run("hold 900 300 60");
			// These are set after the scene starts but before the boss is made, so the boss reads
			// them: lvgames is the difficulty, and "money" plus the scene name is the count of
			// earlier wins.
			PlayerPrefs.SetInt("lvgames", lvgames);
			PlayerPrefs.SetInt("money" + scene, wins);
			GamePlayControllerBoss1 c = Play.Find("GamePlay").GetComponent<GamePlayControllerBoss1>();
			// The warning is lit by hand; the timeline lights it by 41 s, before the boss comes,
			// as the first test checks.
			c.warning[0].SetActiveRecursively(true);
			// Monster[5] is the scene's boss prefab (the map test checks its script), and it is
			// placed at pointBoss without waiting 40 s for the timeline.
			GameObject boss = (GameObject)Object.Instantiate(c.Monster[5], c.pointBoss.position, Quaternion.identity);
			Play.Run("seconds 3");
			return boss;
		}

		[Fact]
		public void TheBossComesAt40SecondsOpensTakesDamageAndItsDeathBringsWon()
		{
			Play.Start("Boss3");
			Play.Run("hold 900 300 60", "seconds 41");
			// At 41 s the warning is showing but no object tagged Boss exists yet; two seconds on,
			// the warning is gone and Boss3 stands at pointBoss's z.
			Assert.Null(GameObject.FindWithTag("Boss"));
			Assert.True(Play.Find("warning").activeSelf);
			Play.Run("seconds 2");
			Assert.Null(Play.Find("warning"));
			Boss3 boss = Of<Boss3>("Boss3(Clone)");
			Assert.Equal(Play.Find("pointBoss").transform.position.z, boss.transform.position.z);
			Assert.Equal(1f, Play.Find("HPBoss").GetComponent<UISlider>().sliderValue);
			Assert.True(boss.titleAction);

			// Two seconds on, the opening is over. At difficulty 0 the boss has 10000 HP and,
			// armoured, loses all of each hit, so the slider reads HpBoss1 / 10000.
			Play.Run("seconds 2", "send Boss3(Clone) ApplyDamage 5000", "frames 1");
			Assert.False(boss.titleAction);
			Assert.True(boss.HpBoss1 <= 5000);
			Assert.Equal(boss.HpBoss1 / 10000, Play.Find("HPBoss").GetComponent<UISlider>().sliderValue);
			// The static counters are read before the kill so the rewards can be checked as
			// differences: one kill, 5000 score and 400 money.
			int kills = GamePlayControllerBoss1.killState, score = GamePlayControllerBoss1.gotscoreState, money = GamePlayControllerBoss1.gotmoneyState;
			// The second 5000 takes the last HP and the third falls on a dead boss; the "won"
			// scene is loaded within six seconds.
			Play.Run("send Boss3(Clone) ApplyDamage 5000", "send Boss3(Clone) ApplyDamage 5000", "seconds 6");
			Assert.Equal("won", Host.Loads.Last());
			Assert.Equal(kills + 1, PlayerPrefs.GetInt("killState"));
			Assert.Equal(score + 5000, PlayerPrefs.GetInt("scoreState"));
			Assert.Equal(money + 400, PlayerPrefs.GetInt("MoneyState"));
			Assert.Equal(2, PlayerPrefs.GetInt("moneyBoss3"));
			Assert.DoesNotContain("Exception", Play.Printed);
		}

		[Theory]
		[InlineData("M1-10", "Boss3")]
		[InlineData("boss2", "Boss4")]
		public void TheMapsBossNamesLoadTheirBossScenes(string mission, string boss)
		{
			Play.Start(mission);
			Assert.NotNull(Of<GamePlayControllerBoss1>("GamePlay").Monster[5].GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == boss));
		}

		[Fact]
		public void TheTimelineDropsOwnedWeaponsAt2AndSendsFiveMonstersAt5()
		{
			Play.Start("Boss3");
			// LvBomb 1 owns the bomb, and the reload after it makes the timeline read the pref.
			// Only owned weapons drop, so the bomb item lands at spawn1's x and the three-way item
			// never appears.
			PlayerPrefs.SetInt("LvBomb", 1);
			Play.Run("load Boss3", "seconds 5.1");
			Assert.Equal(Play.Find("spawn1").transform.position.x, Play.Find("itemBomb(Clone)").transform.position.x);
			Assert.Null(Play.Find("item3way(Clone)"));
			Assert.Empty(GameObject.FindGameObjectsWithTag("enemy"));
			Play.Run("seconds 3");
			Assert.Equal(5, GameObject.FindGameObjectsWithTag("enemy").Length);
		}

		[Theory]
		[InlineData(0, 0, 10000, 400)]
		[InlineData(1, 0, 20000, 1000)]
		[InlineData(2, 0, 30000, 1500)]
		[InlineData(1, 3, 20000, 333)]
		public void DifficultyScalesHpAndMoneyAndEachWinLowersTheMoney(int lvgames, int wins, float hp, int money)
		{
			// Difficulties 0, 1 and 2 give 10000, 20000 and 30000 HP and 400, 1000 and 1500 money;
			// three wins at difficulty 1 give 333, a third of the 1000 it gives with none.
			Boss3 boss = Boss("Boss3", lvgames, wins).GetComponent<Boss3>();
			Assert.Equal(hp, boss.HpBossMax);
			Assert.Equal(money, boss.money);
		}

		[Fact]
		public void TenThousandDamageStunsTheBossForThreeSecondsWithoutItsArmour()
		{
			Boss3 boss = Boss("Boss3", 2).GetComponent<Boss3>();
			// Difficulty 2's 30000 HP outlasts these hits; 4000 alone brings no stunner, and the
			// 6000 after it makes the 10000 that stuns.
			Play.Run("send Boss3(Clone) ApplyDamage 4000", "frames 1");
			Assert.Null(Play.Find("stunner(Clone)"));
			Play.Run("send Boss3(Clone) ApplyDamage 6000", "frames 1");
			Assert.NotNull(Play.Find("stunner(Clone)"));
			Assert.False(boss.GetComponent<MovementZigZag>().enabled);
			Assert.Equal("stun", boss.animationSet);
			Assert.False(boss.ArmorOn);
			Assert.True(boss.animation.IsPlaying("stun"));
			Play.Run("seconds 3");
			Assert.Null(Play.Find("stunner(Clone)"));
			Assert.True(boss.GetComponent<MovementZigZag>().enabled);
			Assert.True(boss.ArmorOn);
		}

		// What 1000 damage takes from each boss, with its armour and stunned without it (Boss4 takes two thirds only while it heals up).
		[Theory]
		[InlineData("Boss3", 1000, 1500)]
		[InlineData("Boss4", 1000, 0)]
		[InlineData("Boss5", 500, 1000)]
		[InlineData("Boss6", 1000, 2000)]
		public void EachBossTakesItsShareOfTheDamage(string name, float armoured, float stunned)
		{
			GameObject boss = Boss(name, 2);
			Component script = boss.GetComponents<Component>().First(c => c.GetType().Name == name);
			// HpBoss1 is read by reflection, so one test serves the four boss classes.
			System.Func<float> hp = () => (float)script.GetType().GetField("HpBoss1").GetValue(script);
			float before = hp();
			Play.Run("send " + boss.name + " ApplyDamage 1000");
			Assert.Equal(armoured, before - hp(), 2);
			// 10000 stuns the boss and takes its armour off, so the next 1000 shows the stunned
			// share; Boss3 then loses 1500.
			Play.Run("send " + boss.name + " ApplyDamage 10000", "frames 1");
			before = hp();
			Play.Run("send " + boss.name + " ApplyDamage 1000");
			Assert.Equal(stunned, before - hp(), 2);
		}

		[Fact]
		public void TheLethalHitKillsTheBossAndItsRewardsComeOnce()
		{
			Boss6 boss = Boss("Boss6", 0).GetComponent<Boss6>();
			int kills = GamePlayControllerBoss1.killState, money = GamePlayControllerBoss1.gotmoneyState + boss.money;
			// 30000 is more than difficulty 0 leaves Boss6, so this one hit kills it and raises
			// IsWin and the kill count at once.
			Play.Run("send Boss6(Clone) ApplyDamage 30000");
			Assert.True(GamePlayControllerBoss1.IsWin);
			Assert.Equal(kills + 1, GamePlayControllerBoss1.killState);
			Play.Run("send Boss6(Clone) ApplyDamage 1000", "frames 1");    // a second hit before the boss is gone
			Assert.True(boss == null);
			Assert.Equal(kills + 1, GamePlayControllerBoss1.killState);
			// The hit on the dying boss adds neither a second kill nor second money.
			Assert.Equal(money, GamePlayControllerBoss1.gotmoneyState);
		}

		[Theory]
		[InlineData("Boss3")]
		[InlineData("Boss4")]
		public void TheBossGoesOnWhenTheShipIsGone(string name)
		{
			Boss(name, 1);
			Object.Destroy(Play.Ship);
			Play.Run("frames 30");
			Assert.DoesNotContain("(in " + name + ".Update)", Play.Printed);
		}

		[Fact]
		public void TheCrocodilePassesItsHitsOnToBoss5()
		{
			Boss5 boss = Boss("Boss5", 1).GetComponent<Boss5>();
			float hp = boss.HpBoss1;
			Play.Run("send croco ApplyDamage 1000");
			// A 1000 hit on the crocodile lowers Boss5 by 500, the same share Boss5 takes of 1000
			// through its armour.
			Assert.Equal(hp - 500, boss.HpBoss1);
		}

		[Fact]
		public void TheBossHurtsTheShipThatSteersUnderIt()
		{
			Boss("Boss6", 1);
			Assert.Equal(5, Play.Status.hpship);
			// Holding the left half steers the ship under the boss; 5 HP less a touch of 7 is
			// asserted as 0, not -2.
			Play.Run("hold 100 300 30");
			Assert.Equal(0, Play.Status.hpship);    // its touch takes 7
		}

		[Fact]
		public void TapPowerLightsAtTenTwentyThirtyFortyKills()
		{
			Play.Start("Boss3");
			GamePlayControllerBoss1 c = Of<GamePlayControllerBoss1>("GamePlay");
			// 29 kills light the first two of the four TapPower marks (at 10 and 20); 40 lights
			// all four.
			GamePlayControllerBoss1.killall = 29;
			Play.Run("frames 1");
			Assert.Equal(new[] { true, true, false, false }, c.TapPower.Select(t => t.activeSelf));
			GamePlayControllerBoss1.killall = 40;
			Play.Run("frames 1");
			Assert.True(c.TapPower.All(t => t.activeSelf));
		}
	}
}
