// The scene effects: small scripts (scrolling water, bobbing, turning, frames, sizes, timed destroys) added beside their neighbours.
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		static GameObject Shown(string name, GameObject parent, Vector3 local, string tag = null)
		{
			GameObject g = Obj(name, parent, tag);
			g.transform.localPosition = local;
			Add<MeshRenderer>(g);
			return g;
		}

		// Missions: beside the river (put under the "SpeedState" object, so they go where it goes): the water whose texture
		// scrolls, the wave (WaveUp: its PingPong of length -0.5 holds it still), the whirlpool, the turning sun, rain frames over the camera, a splash gone after its time.
		// (The sliding water, Waveslide/1/2, is the missions' own: it takes SpeedState's Speed on the tag "state2".)
		public static void RiverEffects(GameObject speed)
		{
			Add<Wavewater>(Shown("wavewater", speed, Vector3.zero));
			Add<WaveUp>(Shown("waveUp", speed, Vector3.zero));
			Add<waterspool>(Shown("waterspool", speed, new Vector3(3, 0, 3)));
			Add<sun>(Shown("sun", speed, new Vector3(-8, 0, 8)));
			Add<animation>(Shown("rain", speed, Vector3.zero), a => { a.FPS = 8; a.Loop = true; a.frames = new Texture[] { Texture("rain1"), Texture("rain2"), Texture("rain3") }; });
			// Nothing of the game is tagged "del": del waits on the splash for one.
			GameObject splash = Shown("splash", speed, new Vector3(0, 0, 2));
			Add<TimeDestroy>(splash, t => t.timer = 3);
			Add<del>(splash, d => d.df = splash);
		}

		// Title: the GUITextures sized to the screen (they read the "MainCamera"'s aspect), the font label, the movie holder.
		public static void TitleEffects()
		{
			if (GameObject.FindWithTag("MainCamera") == null) MainCamera(Vector3.zero);
			Add<sizeScreen1>(GuiTexture("size1", new Rect()).gameObject, s => s.Pos = new Vector2(60, 40));
			Add<sizeScreen2>(GuiTexture("size2", new Rect()).gameObject, s => s.Pos = new Vector2(60, 40));
			Add<UIfont>(Obj("font"), f => f._ff = Label("fontLabel"));
			Add<testmovie>(Obj("movie"));
		}

		// Map: the corner GUITexture sized to the screen, the level chooser, and the loading screen's texture on MapCode's "Loading".
		public static void MapEffects(GameObject loading)
		{
			Add<sizeScreen>(GuiTexture("sizeScreen", new Rect()).gameObject);
			Add<chooseLevel>(Obj("chooseLevel"));
			Add<LoadingScreen>(loading, l => l.Loading_Screen = Texture("loading"));
		}

		// Store: the price and money tables (filled at Start).
		public static void StoreEffects()
		{
			Add<price>(Obj("price"), p => { p.priceHp = new int[16]; p.LvHp = new int[16]; });
			Add<lvmoney>(Obj("lvmoney"), m => m.money = new int[3]);
		}
	}
}
