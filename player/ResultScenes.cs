// The results: "won" (wonText) and "lose" (loseText), each with lose: next, restart, map, store.
using UnityEngine;

namespace Player
{
	public static partial class Scenes
	{
		/// <summary>
		/// Both result scenes share this panel: a camera, the money, score and kill labels handed
		/// back through out for the scene's own text script, and the four buttons.
		/// </summary>
		static GameObject ResultPanel(out UILabel money, out UILabel score, out UILabel kill)
		{
			MainCamera(Vector3.zero);
			GameObject panel = Obj("Panel");
			money = Label("money", panel); score = Label("score", panel); kill = Label("kill", panel);
			// lose.cs serves both screens: Next, Restart, Map, Shop
			GameObject lose = Obj("lose", panel);
			GameObject next = Button("Next", lose, "next", panel);
			// lose keeps the Next button in _next.
			Add<lose>(lose, l => l._next = next);
			Button("Restart", lose, "OnRestart", panel);
			Button("Map", lose, "map", panel);
			Button("Shop", lose, "shopOpen", panel);
			return panel;
		}

		[Scene("won")]
		static void Won()
		{
			UILabel money, score, kill;
			GameObject panel = ResultPanel(out money, out score, out kill);
			// wonText gets the three labels from ResultPanel.
			Add<wonText>(Obj("wonText", panel), w => { w.money = money; w.score = score; w.kill = kill; });
		}

		[Scene("lose")]
		static void Lose()
		{
			UILabel money, score, kill;
			GameObject panel = ResultPanel(out money, out score, out kill);
			Add<loseText>(Obj("loseText", panel), l => { l.money = money; l.score = score; l.kill = kill; });
		}
	}
}
