using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class EngineLoopTests
	{
		[Fact]
		public void MapCodeShowsLoadingThenLoadsTheStore()
		{
			Engine.Reset();
			Engine.Output = new StringWriter();
			List<string> built = new List<string>();
			Engine.SceneBuilder = built.Add;
			GameObject loading = new GameObject("Loading");
			MapCode map = new GameObject("map").AddComponent<MapCode>();
			map.Loading = loading;
			Engine.Step();
			Assert.False(loading.activeSelf);

			map.SendMessage("OnShop");
			Assert.True(loading.activeSelf);
			for (int i = 0; i < 80; i++) Engine.Step();
			Assert.Empty(built);
			for (int i = 0; i < 20; i++) Engine.Step();
			Assert.Equal(new[] { "store" }, built);
			Assert.Equal("store", Application.loadedLevelName);
		}
	}
}
