// The engine host's part: starts the engine stand-in on the main menu, then runs one command a line
// from standard input (see Commands) and prints what the game logs as it happens.
using System;
using UnityEngine.Hosting;

namespace Example
{
	public static class Program
	{
		public static void Main()
		{
			Engine.Start("sceneMainMenu");
			string line;
			while ((line = Console.ReadLine()) != null) Commands.Run(line);
		}
	}
}
