/*
 * Checks engine behaviour the game relies on: a scene load delayed behind a loading object, loads
 * refused for names outside the build list, messages refused when their method needs a value,
 * water layers moving together and a tap going to the first button drawn. The first test sets up
 * the engine by hand with Engine.Reset and its own writer, scene builder and build list. The
 * others start a scene through Play. Each then advances frames, with Engine.Step or with Play.Run
 * scripts.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class EngineLoopTests
	{
		[Fact]
		public void MapCodeShowsLoadingThenLoadsTheStore()
		{
			// Reset clears the engine before the hooks are set, and SceneBuilder then receives
			// each scene name actually built, so the list shows whether and when the load
			// happened.
			Engine.Reset();
			Engine.Output = new StringWriter();
			List<string> built = new List<string>();
			Engine.SceneBuilder = built.Add;
			// Only names in BuildList can be loaded, so "store" must be listed for the delayed
			// load to finish.
			Engine.BuildList = new[] { "store" };
			GameObject loading = new GameObject("Loading");
			MapCode map = new GameObject("map").AddComponent<MapCode>();
			map.Loading = loading;
			// One step lets MapCode start, which hides the loading object before the message is
			// sent.
			Engine.Step();
			Assert.False(loading.activeSelf);

			map.SendMessage("OnShop");
			Assert.True(loading.activeSelf);
			for (int i = 0; i < 80; i++) Engine.Step();
			Assert.Empty(built);
			// Nothing is built after 80 steps and the store is built by 100, so the load lands
			// between 81 and 100 frames after OnShop.
			for (int i = 0; i < 20; i++) Engine.Step();
			Assert.Equal(new[] { "store" }, built);
			Assert.Equal("store", Application.loadedLevelName);
		}

		[Fact]
		public void ANameNotInTheBuildIsNotLoaded()
		{
			Play.Start("logo");
			Play.Run("set SubMission 3", "load map", "frames 1", "tap 352 384", "tap 352 384", "frames 1", "tap 862 534", "frames 2");
			// The refused load prints the build-settings message with index -1, and the map stays
			// the last scene loaded, its State1a panel still there.
			Assert.Contains("Level 'lv1-1' (-1) couldn't be loaded because it has not been added to the build settings.", Play.Printed);
			Assert.Equal("map", Host.Loads.Last());
			Assert.NotNull(Play.Find("State1a"));
		}

		[Fact]
		public void AMessageWithoutTheValueItsMethodNeedsIsNotCalled()
		{
			Play.Start("logo");
			Play.Run("set Weaponnumber 2", "load AIMap3a", "frames 2");
			Play.Put(Engine.Prefabs["Weas/item3way"], new Vector3(0, 0, 1.5f));
			Play.Run("frames 2");
			// Weaponnumber arrives without its argument, so the parameter-count line is printed
			// and typeWeapons keeps the 2 set before.
			Assert.Contains("Calling function Weaponnumber with no parameters but the function requires 1.", Play.Printed);
			Assert.Equal(2, Play.Ship.GetComponent<shoot>().typeWeapons);
		}

		[Fact]
		public void TheWaterLayersBobUpAndDown()
		{
			Play.Start("AIMap29");
			Transform water = Play.Find("water1").transform, wave = Play.Find("waveUp").transform;
			Play.Run("seconds 0.5");
			float low = water.position.y;
			Play.Run("seconds 0.7");
			// At 0.5 s the water sits between 0 and 0.75; by 1.2 s it has risen, and waveUp stands
			// at exactly the same height.
			Assert.InRange(low, 0f, 0.75f);
			Assert.True(water.position.y > low);
			Assert.Equal(water.position.y, wave.position.y);
		}

		[Fact]
		public void ATapIsTakenByTheFirstButtonDrawnUnderIt()
		{
			Play.Start("AIMap29");
			Play.Run("frames 2", "send player ApplyDamage 3", "tap 225 125");
			Assert.Equal(2f, Play.Status.hpship);
		}
	}
}
