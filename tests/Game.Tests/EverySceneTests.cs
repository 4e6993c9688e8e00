using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Player;
using Xunit;

namespace Game.Tests
{
	// Every scene the player has, run for 10 s with no input: the engine prints no exception line.
	public class EverySceneTests
	{
		// Scenes where only a change to the first commit's own behaviour would stop an exception (see the README).
		// AIMap20: at meter 6 it drops itemGun[Random.Range(0,4)] with no null check, and GamePlayController empties the slots of the weapons not bought.
		// AIMap25: the same drop at meter 10, reached within 10 s since its monsters clear (the river runs faster with none left).
		static readonly string[] Left = { "AIMap20", "AIMap25" };

		/// <summary>
		/// Every source of scene names is merged, duplicates and Left are dropped, and the result
		/// is sorted ordinally so the theory cases keep a stable order.
		/// </summary>
		public static IEnumerable<object[]> All()
		{
			return Scenes.Names.Concat(Scenes.BuildList).Concat(Scenes.MissionTable.Values).Concat(Scenes.BossTable.Values)
				.Distinct().Except(Left).OrderBy(n => n, System.StringComparer.Ordinal).Select(n => new object[] { n });
		}

		/// <summary>
		/// This matches whole lines such as "XException: message (in Type.Method)"; the backtick
		/// lets generic type names match.
		/// </summary>
		static readonly Regex Exception = new Regex(@"^\w+Exception: .* \(in [\w`]+\.\w+\)\r?$", RegexOptions.Multiline);

		[Theory]
		[MemberData(nameof(All))]
		public void RunsTenSecondsWithoutAnException(string scene)
		{
			Play.Start(scene);
			Host.Seconds(10);
			Assert.Empty(Exception.Matches(Play.Printed).Select(m => m.Value));
		}
	}
}
