// Runs the game as the player does, capturing what it prints. The engine is one per process: tests run one at a time.
using System.IO;
using Player;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	public static class Play
	{
		public static StringWriter Out;

		public static void Start(string scene)
		{
			// Each test gets a new writer, so Printed holds only that test's output.
			Out = new StringWriter();
			Engine.Output = Out;
			Host.Start(scene);
		}
		public static void Run(params string[] lines) { foreach (string l in lines) Host.Run(l); }
		// Runs the lines with the billing paying (a test's own call: in play no purchase is paid).
		public static void Paying(params string[] lines)
		{
			// The finally turns paying off again even when a line throws, so no later test is paid
			// by accident.
			GoogleIAB.pays = true;
			try { Run(lines); }
			finally { GoogleIAB.pays = false; }
		}
		public static GameObject Find(string name) { return GameObject.Find(name); }
		/// <summary>
		/// This throws until Start has set Out.
		/// </summary>
		public static string Printed { get { return Out.ToString(); } }
		/// <summary>
		/// The ship is found by its "player" tag, not by its name.
		/// </summary>
		public static GameObject Ship { get { return GameObject.FindWithTag("player"); } }
		public static StatusShip Status { get { return Ship.GetComponent<StatusShip>(); } }
		public static GameObject Put(GameObject prefab, Vector3 at) { return (GameObject)Object.Instantiate(prefab, at, Quaternion.identity); }
	}
}
