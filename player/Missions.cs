// The build list and the mission table: the map's mission names and the scenes they load.
using System.Collections.Generic;
using System.Linq;

namespace Player
{
	public static partial class Scenes
	{
		// The mission scenes, one per wave script, in the order of their Lvsubmap (build index 5 on).
		public static readonly string[] MissionOrder = Enumerable.Range(1, 29).Select(i => "AIMap" + i).Concat(new[] { "AIMap2a", "AIMap3a" }).ToArray();

		// The boss stages come after the missions, so that a restart (Application.loadedLevel) reloads them; then the scenes loaded only by name.
		public static readonly string[] BuildList = new[] { "logo", "ChooseLanguage", "title", "map", "store" }.Concat(MissionOrder)
			.Concat(new[] { "Boss3", "Boss4", "Boss5", "Boss6", "won", "lose", "option", "challenge", "tutor", "tutorTitle", "store 1" }).ToArray();

		// The map's names for missions -> the scene that plays them. Mission n (its "SubMission" step) plays MissionOrder[n - 1]:
		// State1 … State6 (001) open "Mw-k" (k 1 … 5) at mission 5 (w - 1) + k; State1a / State2a (002) add "M1-6" … "M1-9"
		// (missions 6 … 9) and "M2-6" … "M2-9" (missions 16 … 19); their tenth missions are boss stages (Bosses.cs).
		public static readonly Dictionary<string, string> MissionTable = MakeMissionTable();

		static Dictionary<string, string> MakeMissionTable()
		{
			Dictionary<string, string> t = new Dictionary<string, string>();
			for (int w = 1; w <= 6; w++)
				for (int k = 1; k <= 5; k++) t["M" + w + "-" + k] = MissionOrder[5 * (w - 1) + k - 1];
			for (int w = 1; w <= 2; w++)
				for (int k = 6; k <= 9; k++) t["M" + w + "-" + k] = MissionOrder[10 * (w - 1) + k - 1];
			return t;
		}

		public static string Alias(string name)
		{
			string s;
			if (MissionTable.TryGetValue(name, out s) || BossTable.TryGetValue(name, out s)) return s;
			return name;
		}
	}
}
