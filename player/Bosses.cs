// The boss stages: the map's boss names and the scenes they load.
using System.Collections.Generic;

namespace Player
{
	public static partial class Scenes
	{
		// The map's names for boss stages -> the boss scene that plays them.
		public static readonly Dictionary<string, string> BossTable = new Dictionary<string, string>();
	}
}
