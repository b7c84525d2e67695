/*
 * Boots the shell, runs each input line as a command and prints any output, until input ends or
 * the player quits.
 */
using System;

namespace Host
{
	public static class Program
	{
		public static void Main()
		{
			Shell.Boot();
			string line = null;
			while (!UnityEngine.Player.HasQuit && (line = Console.ReadLine()) != null)
			{
				string output = Shell.Execute(line);
				if (output.Length > 0)
				{
					Console.WriteLine(output);
				}
			}
			if (!UnityEngine.Player.HasQuit)
			{
				UnityEngine.Application.Quit();
			}
		}
	}
}
