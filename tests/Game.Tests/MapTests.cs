/*
 * Checks the world map scene. It covers which worlds and missions open for a saved SubMission, the
 * panel a double tap opens, the mission loads, the clamped camera drag and the lights for missions
 * won. Most tests pass through logo to set PlayerPrefs, then load map. They read the last entry of
 * Host.Loads to see which scene is current.
 */
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class MapTests
	{
		/// <summary>
		/// Host.Loads keeps the loaded scene names in order, so its last entry is the current
		/// scene.
		/// </summary>
		static string Last { get { return Host.Loads.Last(); } }

		[Fact]
		public void AnOpenMissionLoadsAndBackLeavesTheMap()
		{
			Play.Start("logo");
			// At SubMission 3, 1-4 is still locked, so OnClick finds no active "1-4" and only "1-4
			// locked" exists.
			Play.Run("set SubMission 3", "load map", "send 1-4 OnClick");
			Assert.Contains("no active object 1-4", Play.Printed);
			Assert.NotNull(Play.Find("1-4 locked"));
			Assert.NotNull(Play.Find("1-3"));
			Play.Run("seconds 3");
			Assert.Equal("map", Last);

			// The mission's load waits behind Loading: the map is still current after 2 s, and
			// M1-3 has loaded by 2.2 s.
			Play.Run("send 1-3 OnClick", "seconds 2");
			Assert.Equal("map", Last);
			Assert.NotNull(Play.Find("Loading"));
			Play.Run("seconds 0.2");
			Assert.Equal("M1-3", Last);

			// backmenu returns to title within 1.6 s.
			Play.Run("load map", "frames 1", "send backmenu OnClick", "seconds 1.6");
			Assert.Equal("title", Last);
		}

		/// <summary>
		/// Each row gives how many missions of a world are open at a saved SubMission; for example
		/// world 3 has none open at 10 and its first at 11, while world 6 has all five at 30.
		/// </summary>
		[Theory]
		[InlineData(1, 0, 0)]
		[InlineData(2, 7, 2)]
		[InlineData(3, 10, 0)]
		[InlineData(3, 11, 1)]
		[InlineData(4, 19, 4)]
		[InlineData(6, 30, 5)]
		public void EachWorldOpensAtItsOwnThresholds(int world, int subMission, int open)
		{
			Play.Start("logo");
			Play.Run("set SubMission " + subMission, "load map", "frames 1");
			// Each mission k shows either as "w-k" when k is within the open count or as "w-k
			// locked" after it, never both.
			for (int i = 1; i <= 5; i++)
			{
				Assert.Equal(i <= open, Play.Find(world + "-" + i) != null);
				Assert.Equal(i > open, Play.Find(world + "-" + i + " locked") != null);
			}
		}

		[Fact]
		public void WorldOneIsOpenBeforeAnyMissionWasWon()
		{
			// With no saved progress only 1-1 is open.
			Play.Start("map");
			Play.Run("frames 1");
			Assert.NotNull(Play.Find("1-1"));
			Assert.Null(Play.Find("1-2"));
		}

		[Theory]
		[InlineData(3, "352 384", "387 284", "862 534", "M1-2")]
		[InlineData(20, "672 384", "762 434", "870 520", "boss2")]
		public void ADoubleTapOnAWorldOpensItsPanelToChooseAMission(int subMission, string world, string mission, string go, string loads)
		{
			Play.Start("logo");
			Play.Run("set SubMission " + subMission, "load map", "frames 1");
			// A single tap does not open the panel; a second tap and one frame later the dump
			// shows the ">>>" button.
			Play.Run("tap " + world, "screen");
			Assert.DoesNotContain("\">>>\"", Play.Printed);
			Play.Run("tap " + world, "frames 1", "screen");
			Assert.Contains("\">>>\"", Play.Printed);

			Play.Run("tap " + mission, "tap " + go);
			Assert.Equal(loads, Last);
		}

		[Fact]
		public void ADoubleTapOffTheWorldsHitsNoNguiButton()
		{
			Play.Start("map");
			Play.Run("frames 1", "tap 512 384", "tap 512 384", "frames 1");
			// A double tap away from the worlds must reach no button, which would print that
			// Selected has no receiver.
			Assert.DoesNotContain("Selected has no receiver", Play.Printed);
		}

		[Fact]
		public void ALockedMissionOfThePanelCannotBeChosen()
		{
			Play.Start("logo");
			// At SubMission 1 the panel still lists 1-2, but tapping it leaves State1a on lv1-1.
			Play.Run("set SubMission 1", "load map", "frames 1", "tap 352 384", "tap 352 384", "frames 1", "screen");
			Assert.Contains("box \"1-2\"", Play.Printed);
			Play.Run("tap 387 284", "frames 1");
			Assert.Equal("lv1-1", Play.Find("State1a").GetComponent<State1a>().mission);
		}

		[Fact]
		public void TheMapDragsClampedAndStopsWhileAStatePanelIsOpen()
		{
			Play.Start("map");
			Transform cam = Play.Find("Main Camera").transform;
			// Dragging -100, 50 over 10 steps moves the camera a tenth as far, to x 10 and z 5; a
			// much longer drag is clamped at x 70.94967.
			Play.Run("drag 500 400 -100 50 10");
			Assert.Equal(10, cam.position.x, 3);
			Assert.Equal(5, cam.position.z, 3);
			Play.Run("drag 1000 400 -990 0 2", "frames 1");
			Assert.Equal(70.94967f, cam.position.x, 3);

			// Once state3 is open, a drag leaves the camera where it was.
			Scenes.Obj("state3");
			Play.Run("drag 500 400 200 0 10");
			Assert.Equal(70.94967f, cam.position.x, 3);
		}

		[Fact]
		public void DisscriptStopsAndRestartsTheDrag()
		{
			Play.Start("map");
			Transform cam = Play.Find("Main Camera").transform;
			// After these messages a drag leaves x at 0, and Disscript2 1 sent to locked lets the
			// next drag move it to 10 again.
			Play.Run("send \"Main Camera\" Disscript 2", "send lockeded Disscriptx 2", "drag 500 400 -100 0 10");
			Assert.Equal(0, cam.position.x, 3);
			Play.Run("send locked Disscript2 1", "drag 500 400 -100 0 10");
			Assert.Equal(10, cam.position.x, 3);
		}

		[Fact]
		public void TheMapLightsShowTheMissionsWon()
		{
			Play.Start("logo");
			// At SubMission 7, light6 is on and white, light7 red, light8 yellow and light12 off.
			Play.Run("set SubMission 7", "load map", "frames 1");
			Assert.True(Play.Find("light6").GetComponent<Light>().enabled);
			Assert.False(Play.Find("light12").GetComponent<Light>().enabled);
			Assert.Equal(Color.white, Play.Find("light6").GetComponent<Light>().color);
			Assert.Equal(Color.red, Play.Find("light7").GetComponent<Light>().color);
			Assert.Equal(Color.yellow, Play.Find("light8").GetComponent<Light>().color);
		}
	}
}
