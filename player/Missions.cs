// The build list and the mission table: the map's mission names and the scenes they load.
using System.Collections.Generic;
using System.Linq;

namespace Player
{
	public static partial class Scenes
	{
		// The mission scenes, one per wave script, in the order of their Lvsubmap (build index 5 on).
		public static readonly string[] MissionOrder = new string[0];

		public static readonly string[] BuildList = new[] { "logo", "ChooseLanguage", "title", "map", "store" }.Concat(MissionOrder).ToArray();

		// The map's names for missions -> the scene that plays them.
		public static readonly Dictionary<string, string> MissionTable = new Dictionary<string, string>();

		public static string Alias(string name)
		{
			string s;
			if (MissionTable.TryGetValue(name, out s) || BossTable.TryGetValue(name, out s)) return s;
			return name;
		}
	}
}
