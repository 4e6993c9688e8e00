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

		static GameObject Slide(string name, GameObject speed)
		{
			GameObject g = Shown(name, speed, Vector3.zero, "state2");
			Add<SphereCollider>(g, c => c.isTrigger = true);
			return g;
		}

		// Missions (and boss stages with a SpeedState): the river under the ship, put where the "SpeedState" object is,
		// so that its Speed (OnTriggerStay on the tag "state2") reaches the sliding water.
		public static void RiverEffects(GameObject speed)
		{
			Add<Wavewater>(Shown("water", speed, Vector3.zero));
			Add<WaveUp>(Shown("waveUp", speed, Vector3.zero));
			Add<Waveslide>(Slide("waveslide", speed));
			Add<Waveslide1>(Slide("waveslide1", speed));
			Add<Waveslide2>(Slide("waveslide2", speed));
			Add<waterspool>(Shown("waterspool", speed, new Vector3(3, 0, 3)));
			Add<sun>(Shown("sun", speed, new Vector3(-8, 0, 8)));
			// Rain frames over the camera; a splash gone after its time.
			Add<animation>(Shown("rain", speed, Vector3.zero), a => { a.FPS = 8; a.Loop = true; a.frames = new Texture[] { Texture("rain1"), Texture("rain2"), Texture("rain3") }; });
			GameObject splash = Shown("splash", speed, new Vector3(0, 0, 2));
			Add<TimeDestroy>(splash, t => t.timer = 3);
			Add<del>(splash, d => d.df = splash);
		}

		// Missions: the ship's paddle wheel (turns with MovementShip's speed and the tilt).
		public static void ShipEffects(GameObject ship)
		{
			Add<wheel>(Obj("wheel", ship));
		}

		// Missions: the "skull" that GamePlayController and shoot tell unlockSkull 1 / 2 (it blinks red while unlocked).
		public static void SkullEffects(GameObject skull)
		{
			UISprite pic = skull.GetComponent<UISprite>() ?? Add<UISprite>(skull);
			Add<scalePicAnim>(skull, s => s.pic = pic);
		}

		// Title: the GUITextures sized to the screen, the font label, the start number and the movie holder.
		public static void TitleEffects()
		{
			Add<sizeScreen1>(GuiTexture("size1", new Rect()).gameObject, s => s.Pos = new Vector2(60, 40));
			Add<sizeScreen2>(GuiTexture("size2", new Rect()).gameObject, s => s.Pos = new Vector2(60, 40));
			Add<UIfont>(Obj("font"), f => f._ff = Label("fontLabel"));
			Add<numberStart>(Obj("numberStart"));
			Add<testmovie>(Obj("movie"));
		}

		// Map: the corner GUITexture sized to the screen, the level chooser and the loading screen holder.
		public static void MapEffects()
		{
			Add<sizeScreen>(GuiTexture("sizeScreen", new Rect()).gameObject);
			Add<chooseLevel>(Obj("chooseLevel"));
			Add<LoadingScreen>(Obj("loadingScreen"), l => l.Loading_Screen = Texture("loading"));
		}

		// Store: the price and money tables (filled at Start).
		public static void StoreEffects()
		{
			Add<price>(Obj("price"), p => { p.priceHp = new int[16]; p.LvHp = new int[16]; });
			Add<lvmoney>(Obj("lvmoney"), m => m.money = new int[3]);
		}
	}
}
