// The start: loads the first scene (or the one named) and plays the commands read from standard input.
using System;

namespace Player
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			Host.Start(args.Length > 0 ? args[0] : Scenes.BuildList[0]);
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				Host.Run(line);
				if (UnityEngine.Application.quitRequested) break;
			}
			return 0;
		}
	}
}
