// The results: "won" (wonText) and "lose" (loseText, and lose: next, restart, map, store).
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		[Scene("won")]
		static void Won()
		{
			MainCamera(Vector3.zero);
			GameObject panel = Obj("Panel");
			UILabel money = Label("money", panel), score = Label("score", panel), kill = Label("kill", panel);
			Add<wonText>(Obj("wonText", panel), w => { w.money = money; w.score = score; w.kill = kill; });
		}

		[Scene("lose")]
		static void Lose()
		{
			MainCamera(Vector3.zero);
			GameObject panel = Obj("Panel");
			UILabel money = Label("money", panel), score = Label("score", panel), kill = Label("kill", panel);
			Add<loseText>(Obj("loseText", panel), l => { l.money = money; l.score = score; l.kill = kill; });
			GameObject lose = Obj("lose", panel);
			GameObject next = Button("Next", lose, "next", panel);
			Add<lose>(lose, l => l._next = next);
			Button("Restart", lose, "OnRestart", panel);
			Button("Map", lose, "map", panel);
			Button("Shop", lose, "shopOpen", panel);
		}
	}
}
