// The boss stages: the map's boss names and the scenes they load.
using System.Collections.Generic;

namespace Player
{
	public static partial class Scenes
	{
		// The map's names for boss stages -> the boss scene that plays them. Only the 002 panels name their tenth
		// mission: "M1-10" (State1a's "Boss1" button) and "boss2" (State2a's "Boss2"); the 001 panels (State1 … State6)
		// hold five missions each and name no tenth one. Boss5 and Boss6 are reached by their scene names.
		public static readonly Dictionary<string, string> BossTable = new Dictionary<string, string>
		{
			{ "M1-10", "Boss3" },
			{ "boss2", "Boss4" },
		};
	}
}
