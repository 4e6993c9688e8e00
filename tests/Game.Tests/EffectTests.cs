/*
 * Tests the scene effects of the player's code. Each test either builds objects on a bare engine
 * or starts a scene, then steps frames and checks texture offsets, rotations, GUI insets and store
 * tables.
 */
using System.IO;
using Player;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The scene effects, built through the player's Effects methods on a bare scene and run by the frame loop.
	public class EffectTests
	{
		/// <summary>
		/// Clears every object, captures output in a fresh writer shared with Play, and puts a main
		/// camera 10 above the origin.
		/// </summary>
		static void Bare()
		{
			Engine.Reset();
			Engine.Output = Play.Out = new StringWriter();
			Scenes.MainCamera(new Vector3(0, 10, 0));
		}
		/// <summary>
		/// Floats within 0.001 count as equal; the hash is constant so that any two such floats
		/// still meet the comparer's rule that equal items hash alike.
		/// </summary>
		class Near : System.Collections.Generic.IEqualityComparer<float>
		{
			public bool Equals(float a, float b) { return System.Math.Abs(a - b) < 0.001f; }
			public int GetHashCode(float f) { return 0; }
		}
		static void Frames(int n) { for (int i = 0; i < n; i++) Engine.Step(); }
		static float SlideY(string name) { return GameObject.Find(name).renderer.material.GetTextureOffset("_MainTex").y; }

		// The river beside the missions' "SpeedState": its Speed reaches the sliding water (tag "state2") that touches it.
		static GameObject River()
		{
			Bare();
			GameObject speed = Scenes.Obj("SpeedState", null, "SpeedState");
			Scenes.Add<SpeedState>(speed);
			Scenes.Add<SphereCollider>(speed, c => c.isTrigger = true);
			GameObject water = Scenes.Obj("waveslide", speed, "state2");
			Scenes.Add<SphereCollider>(water, c => c.isTrigger = true);
			Scenes.Add<MeshRenderer>(water);
			Scenes.Add<Waveslide>(water);
			Scenes.RiverEffects(speed);
			return speed;
		}

		[Fact]
		public void TheMissionsWaterLayersEachScrollTheirOwnTexture()
		{
			Play.Start("AIMap29");
			Play.Run("frames 10");
			Assert.NotEqual(0, SlideY("water"));
			Assert.NotEqual(0, GameObject.Find("water2").renderer.material.GetTextureOffset("_MainTex").x);
		}

		[Fact]
		public void WaveslideScrollsAtTheRateItsSpeedGivesAndTheSplashGoesAfterItsTime()
		{
			GameObject speed = River();
			Frames(2);
			float a = SlideY("waveslide");
			Frames(60);
			float slow = SlideY("waveslide") - a;
			// Sixty frames at the starting speed scroll the water by -0.5 in y.
			Assert.Equal(-0.5f, slow, 2);

			// Speed 9 sent to SpeedState reaches the water it touches and doubles the rate.
			speed.SendMessage("Speed", 9);
			Frames(2);
			a = SlideY("waveslide");
			Frames(60);
			Assert.Equal(2 * slow, SlideY("waveslide") - a, 2);

			// The splash from the speed change is still up here and is gone sixty frames later.
			Assert.NotNull(GameObject.Find("splash"));
			Frames(60);
			Assert.Null(GameObject.Find("splash"));
		}

		[Fact]
		public void RiverThingsBobTurnAndChangeFrames()
		{
			River();
			Frames(1);
			Texture first = GameObject.Find("rain").renderer.material.mainTexture;
			Quaternion sun = GameObject.Find("sun").transform.rotation;
			Frames(30);
			Assert.NotEqual(0, GameObject.Find("waveUp").transform.position.y);
			Assert.NotEqual(sun, GameObject.Find("sun").transform.rotation);
			Assert.NotEqual(first, GameObject.Find("rain").renderer.material.mainTexture);
			Assert.Equal("Main Camera", GameObject.Find("rain").transform.parent.name);
			Assert.NotEqual(Vector2.zero, GameObject.Find("wavewater").renderer.material.GetTextureOffset("_MainTex"));
		}

		[Fact]
		public void SizeScriptsPlaceTheirGuiTexturesForTheScreen()
		{
			Bare();
			Scenes.TitleEffects();
			Scenes.MapEffects(Scenes.Obj("Loading"));
			Frames(1);
			Rect title = GameObject.Find("size1").guiTexture.pixelInset, map = GameObject.Find("sizeScreen").guiTexture.pixelInset;
			Assert.Equal(new[] { 452, -375.5f, 120, 85 }, new[] { title.x, title.y, title.width, title.height });
			// Near lets 19.7 match the float the scaling gives, which need not be exact.
			Assert.Equal(new[] { 834, 19.7f, 180, 180 }, new[] { map.x, map.y, map.width, map.height }, new Near());
			try
			{
				// Screen is static, so the 960 by 640 size is set back in finally for the tests
				// that follow.
				Screen.width = 960; Screen.height = 640;
				Frames(1);
				Assert.Equal(0.155f, GameObject.Find("sizeScreen").transform.position.y);
			}
			finally { Screen.width = 1024; Screen.height = 768; }
		}

		[Fact]
		public void StoreTablesFillAtStart()
		{
			Bare();
			Scenes.StoreEffects();
			Frames(1);
			// Start fills the tables: entry 15 of priceHp is 22500, and the three level costs are
			// 300, 500 and 800.
			Assert.Equal(22500, GameObject.Find("price").GetComponent<price>().priceHp[15]);
			Assert.Equal(new[] { 300, 500, 800 }, GameObject.Find("lvmoney").GetComponent<lvmoney>().money);
		}
	}
}
