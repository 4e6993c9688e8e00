// The world map: the NGUI map (MapCode, the panels State1 … State6) and the OnGUI map (map, State1a, State2a, touchmap).
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		[Scene("map")]
		static void Map()
		{
			// The map camera: dragged by touch; the OnGUI worlds raycast from it and send it Disscript.
			GameObject cam = MainCamera(new Vector3(0, 10, 0));
			Add<touchmap>(cam, t =>
			{
				t.lights = Add<Light>(Obj("Sun")).gameObject;
				t.State1GUI = GuiTexture("State1GUI", new Rect(0, 0, 1024, 768));
			});
			Add<map>(Obj("map"));
			Add<State1a>(Obj("State1a", new Vector3(-8, 0, 0)), s => { s.cam = cam; Add<SphereCollider>(s.gameObject, c => c.radius = 2); });
			Add<State2a>(Obj("State2a", new Vector3(8, 0, 0)), s => { s.cam = cam; Add<SphereCollider>(s.gameObject, c => c.radius = 2); });
			Add<locked>(Obj("locked"), l => l.map = cam);
			Add<lockeded>(Obj("lockeded"), l => l.map = cam);
			Add<lightflash>(Obj("lightflash"), f =>
			{
				f.submission1 = new int[30];
				f.l1 = new Light[30];
				for (int i = 0; i < 30; i++) f.l1[i] = Add<Light>(Obj("light" + (i + 1), f.gameObject));
			});

			// The NGUI map: its camera lays out "shop", "backmenu" and the "back" panels by aspect; they hang on it, placed far
			// from the map world (out of the worlds' raycasts), as the mission HUD is.
			GameObject ui = Obj("UI Camera map");
			Add<Camera>(ui);
			Add<UIMap>(ui);
			GameObject loading = Obj("Loading");
			MapEffects(loading);
			MapCode code = Add<MapCode>(Obj("MapCode"), m => { m.cam = ui; m.Loading = loading; });
			code.shop = Button("shop", code.gameObject, "OnShop", ui);
			Button("backmenu", code.gameObject, "OnBack", ui);
			code.state = new[] { Panel<State1>(1, ui, loading), Panel<State2>(2, ui, loading), Panel<State3>(3, ui, loading),
				Panel<State4>(4, ui, loading), Panel<State5>(5, ui, loading), Panel<State6>(6, ui, loading) };
			Far(ui);
		}

		// A world's panel: mission buttons m1 … m5 (CanState), their locks (LockState), ten flags (SelState).
		static GameObject Panel<T>(int world, GameObject cam, GameObject loading) where T : MonoBehaviour, new()
		{
			GameObject p = Obj("State" + world, cam);
			GameObject[] can = new GameObject[5], locks = new GameObject[5], sel = new GameObject[10];
			for (int i = 0; i < 5; i++)
			{
				can[i] = Button(world + "-" + (i + 1), p, "m" + (i + 1), p);
				locks[i] = Obj(world + "-" + (i + 1) + " locked", p);
			}
			for (int i = 0; i < 10; i++) sel[i] = Obj(world + "-" + (i + 1) + " flag", p);
			dynamic s = Add<T>(p); // State1 … State6 have the same fields, no common base
			s.loading = loading; s.cam = cam; s.BGState = Obj("State" + world + " back", p, "back");
			s.CanState = can; s.LockState = locks; s.SelState = sel;
			return p;
		}
	}
}
