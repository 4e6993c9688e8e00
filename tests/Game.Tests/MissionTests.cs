/*
 * Plays mission scenes and checks their wave steps, item and goal drops, pause menu, result
 * screens and the map's mission names. Until steps the engine frame by frame until a condition
 * holds. Steps records the meters at which GamePlayController.intMon flips, so a mission's wave
 * schedule can be compared as a list. Where a drop draws random numbers, Random.InitState fixes
 * the draw first. Most tests end by checking that no exception was printed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class MissionTests
	{
		/// <summary>
		/// Spawned monsters are the tagged enemies whose names end in "(Clone)", which leaves
		/// enemies placed in the scene out.
		/// </summary>
		static GameObject[] Clones() { return GameObject.FindGameObjectsWithTag("enemy").Where(g => g.name.EndsWith("(Clone)")).ToArray(); }

		/// <summary>
		/// Tests the condition before each step, so a condition already true returns without
		/// stepping; after the last step it tests once more, so at most frames steps run.
		/// </summary>
		static bool Until(Func<bool> done, int frames)
		{
			for (int i = 0; i < frames; i++) { if (done()) return true; Engine.Step(); }
			return done();
		}

		[Fact]
		public void AMissionSpawnsItsWavesThenTheGoalAndTheShipReachingItShowsWon()
		{
			Play.Start("AIMap29");
			float[] xs = Scenes.SpawnPoints().Select(t => t.position.x).ToArray();
			// Within 600 frames monsters appear, each at the x of a spawn point and at z 25 within
			// 0.5.
			Assert.True(Until(() => Clones().Length > 0, 600));
			Assert.All(Clones(), m => { Assert.Contains(m.transform.position.x, xs); Assert.Equal(25f, m.transform.position.z, 0.5f); });

			Play.Run("tap 375 75");     // DebugMode's "Speed": time runs three times as fast
			Assert.Equal(3f, Time.timeScale);
			// Within 8000 frames the goal spawns, the meter has passed 190, no enemy is left and
			// IsWin is set; the money, score and kill counts are kept to compare with the won
			// screen.
			Assert.True(Until(() => GameObject.Find("Goal(Clone)") != null, 8000));
			Assert.True(GamePlayController.countMeter >= 190);
			Assert.Empty(GameObject.FindGameObjectsWithTag("enemy"));
			Assert.True(GamePlayController.IsWin);
			int money = GamePlayController.gotmoneyState, score = GamePlayController.gotscoreState, kills = GamePlayController.killState;
			Assert.True(kills > 0 && money > 0 && score > 0);

			Play.Run("hold 900 300 20");    // to the bank: the goal spans the river
			Assert.InRange(Play.Ship.transform.position.x, 8.5f, 9.5f);
			// Reaching the goal loads won within 300 frames and saves nextLv 29; one more step
			// lets won fill its labels.
			Assert.True(Until(() => Application.loadedLevelName == "won", 300));
			Assert.Equal(29, PlayerPrefs.GetInt("nextLv"));
			Engine.Step();
			Assert.Equal(money.ToString(), Play.Find("money").GetComponent<UILabel>().text);
			Assert.Equal(score.ToString(), Play.Find("score").GetComponent<UILabel>().text);
			Assert.Equal(kills.ToString(), Play.Find("kill").GetComponent<UILabel>().text);
			Assert.DoesNotContain("Exception", Play.Printed);
		}

		[Fact]
		public void AIMap3aDropsItsTenthItemTheGoal()
		{
			Play.Start("AIMap3a");
			Assert.True(Until(() => GamePlayController.countMeter >= 20, 5000));
			UnityEngine.Random.InitState(8);    // the drop at meter 20 draws Random.Range(0, 10): 9
			Play.Run("seconds 1");
			Assert.NotNull(Play.Find("Goal(Clone)"));
			Assert.DoesNotContain("Exception", Play.Printed);
		}

		// The meters at which the mission's wave steps run (each step flips GamePlayController.intMon), up to the meter given.
		static List<float> Steps(string mission, float upTo)
		{
			Play.Start(mission);
			Play.Run("tap 375 75");
			List<float> steps = new List<float>();
			bool flag = GamePlayController.intMon;
			Until(() => { if (GamePlayController.intMon != flag) { flag = !flag; steps.Add(GamePlayController.countMeter); } return GamePlayController.countMeter > upTo; }, 20000);
			return steps;
		}

		[Theory]
		[InlineData("AIMap1")]
		[InlineData("AIMap2")]
		public void TheFirstMissionsRunEveryWaveUpToMeter14(string mission)
		{
			// AIMap1 and AIMap2 step at meters 2, 4, 6, 8, 9, 10, 12 and 14.
			Assert.Equal(new float[] { 2, 4, 6, 8, 9, 10, 12, 14 }, Steps(mission, 14));
			Assert.DoesNotContain("Exception", Play.Printed);
		}

		[Theory]
		[InlineData("AIMap2a")]
		[InlineData("AIMap3a")]
		public void TheWavesAt80To100RunThenTheGoalComes(string mission)
		{
			Assert.Equal(new float[] { 2, 10, 20, 30, 45, 55, 65, 70, 80, 90, 100 }, Steps(mission, 100));
			Assert.True(Until(() => GameObject.Find("Goal(Clone)") != null, 3000));
			Assert.DoesNotContain("Exception", Play.Printed);
		}

		[Theory]
		[InlineData("AIMap26")]
		[InlineData("AIMap27")]
		[InlineData("AIMap28")]
		[InlineData("AIMap29")]
		public void Pattern75SpawnsItsThreeMonstersAtTheFiveSpawnPoints(string mission)
		{
			Play.Start(mission);
			Play.Run("frames 1");    // the wave script takes the controller's monsters in its Update
			// The wave script is the GamePlay component whose type carries the mission's name in
			// the game's assembly; its private coroutine "one" is started with pattern 75.
			MonoBehaviour wave = (MonoBehaviour)Play.Find("GamePlay").GetComponent(typeof(GamePlayController).Assembly.GetType(mission));
			wave.StartCoroutine((IEnumerator)wave.GetType().GetMethod("one", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wave, new object[] { 75 }));
			Engine.Step();
			// After one step, three icewolf clones stand at x -8, 0 and 8 once rounded.
			Assert.Equal(new[] { -8f, 0f, 8f }, Clones().Where(m => m.name == "icewolf(Clone)").Select(m => (float)Math.Round(m.transform.position.x)).OrderBy(x => x));
			Assert.DoesNotContain("Exception", Play.Printed);
		}

		[Fact]
		public void AIMap3DropsTheGunsBoughtAtMeter11()
		{
			Play.Start("logo");
			Play.Run("set LvMachine 1", "load AIMap3", "tap 375 75");    // the machine gun alone: the other gun slots are empty
			Assert.True(Until(() => GamePlayController.countMeter >= 10, 3000));
			UnityEngine.Random.InitState(2);    // repeatable draws for the drop at meter 11
			Assert.True(Until(() => GamePlayController.countMeter >= 11, 300));
			// Exactly one item3way clone lies beyond z 24 after meter 11.
			Assert.Single(Engine.Objects, g => g.name == "item3way(Clone)" && g.transform.position.z > 24);
			Assert.DoesNotContain("Exception", Play.Printed);
		}

		/// <summary>
		/// One row per mission, in MissionOrder.
		/// </summary>
		public static IEnumerable<object[]> Missions() { return Scenes.MissionOrder.Select(m => new object[] { m }); }

		[Theory]
		[MemberData(nameof(Missions))]
		public void EveryMissionSpawnsItsFirstWave(string mission)
		{
			Play.Start(mission);
			// Lvsubmap is the mission's one-based place in MissionOrder; the first mission reads
			// 1.
			Assert.Equal(Array.IndexOf(Scenes.MissionOrder, mission) + 1, Play.Find("GamePlay").GetComponent<GamePlayController>().Lvsubmap);
			Assert.True(Until(() => Clones().Length > 0, 900));
			Assert.DoesNotContain("Exception", Play.Printed);
		}

		[Fact]
		public void EveryMapMissionNameLoadsTheSceneOfItsNumber()
		{
			// State1 … State6: "Mw-k" is mission 5 (w - 1) + k; State1a / State2a add "M1-6" … "M1-9", "M2-6" … "M2-9" (10 (w - 1) + k).
			for (int w = 1; w <= 6; w++)
				for (int k = 1; k <= 5; k++) Assert.Equal(Scenes.MissionOrder[5 * (w - 1) + k - 1], Scenes.Alias("M" + w + "-" + k));
			// M1-6 to M1-9 name AIMap6 to AIMap9, and M2-6 to M2-9 name AIMap16 to AIMap19; for
			// example M2-7 is AIMap17.
			for (int k = 6; k <= 9; k++) { Assert.Equal("AIMap" + k, Scenes.Alias("M1-" + k)); Assert.Equal("AIMap" + (10 + k), Scenes.Alias("M2-" + k)); }
			// By the rule above M6-5 is mission 30, which MissionOrder holds as AIMap2a.
			Assert.Equal("AIMap2a", Scenes.Alias("M6-5"));

			Play.Start("map");
			// Loading by the alias M1-3 opens AIMap3, build index 7.
			Play.Run("load M1-3");
			Assert.Equal("AIMap3", Application.loadedLevelName);
			Assert.Equal(7, Application.loadedLevel);
		}

		[Fact]
		public void PauseStopsTheMeterResumeGoesOnBackLoadsTheMap()
		{
			Play.Start("AIMap1");
			Play.Run("seconds 6");
			float meter = GamePlayController.countMeter;
			Assert.True(meter > 0);
			// Pause sets the time scale to 0, so two seconds later the meter has not moved.
			Play.Run("send ButtonPause OnClick", "seconds 2");
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal(meter, GamePlayController.countMeter);

			Play.Run("send ButtonResume OnClick", "seconds 2");
			Assert.Equal(1f, Time.timeScale);
			Assert.True(GamePlayController.countMeter > meter);

			// Restart loads AIMap1 a second time with the meter back at 0, and still only one
			// testMoney exists; Back then loads map with testMoney present.
			Play.Run("send ButtonRestart OnClick", "frames 1");
			Assert.Equal(new[] { "AIMap1", "AIMap1" }, Host.Loads);
			Assert.Equal(0f, GamePlayController.countMeter);
			Assert.NotNull(Play.Find("testMoney"));
			Assert.Single(Engine.Objects, g => g.name == "testMoney");
			Play.Run("send ButtonBack OnClick", "frames 1");
			Assert.Equal("map", Application.loadedLevelName);
			Assert.NotNull(Play.Find("testMoney"));
		}

		[Fact]
		public void ResultsDoubleTheMoneyRestartTheMissionAndHideNextAfterAWorld()
		{
			Play.Start("store");
			// After the paid CoinDBButton purchase, won shows a MoneyState of 50 as 100.
			Play.Paying("send CoinDBButton OnClick");
			Play.Run("set MoneyState 50", "load won", "frames 1");
			Assert.Equal("100", Play.Find("money").GetComponent<UILabel>().text);
			Play.Run("send Map OnClick", "frames 1");    // won has lose's buttons too
			Assert.Equal("map", Host.Loads.Last());

			// Here lose shows money 0 and score 70 and keeps Next, and Restart loads AIMap3.
			Play.Run("set CurrentLv 5", "set nextLv 3", "set scoreState 70", "load lose", "frames 1");
			Assert.Equal("0", Play.Find("money").GetComponent<UILabel>().text);
			Assert.Equal("70", Play.Find("score").GetComponent<UILabel>().text);
			Assert.NotNull(Play.Find("Next"));
			Play.Run("send Restart OnClick", "frames 1");
			Assert.Equal("AIMap3", Application.loadedLevelName);

			// At nextLv 10, lose hides Next.
			Play.Run("set nextLv 10", "load lose", "frames 1");
			Assert.Null(Play.Find("Next"));
			Play.Run("send Shop OnClick", "frames 1");
			Assert.Equal("store", Host.Loads.Last());
		}
	}
}
