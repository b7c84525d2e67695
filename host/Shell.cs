using System;
using System.Globalization;
using System.IO;
using System.Linq;
using FairyGUI;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Plays the Unity player's part: registers what the editor would hold (the scenes in build
	/// order and the prefabs loaded by name), boots scene 0 and runs the typed commands.
	/// </summary>
	public static class Shell
	{
		private static bool _booted;

		public static void Boot()
		{
			if (_booted)
			{
				return;
			}
			_booted = true;
			Player.RegisterScene("Start", () => new GameObject("StartController").AddComponent<StartController>());
			Player.RegisterScene("Loading", () => new GameObject("LoadingController").AddComponent<LoadingController>());
			Player.RegisterScene("Education", () =>
			{
				GameObject panel = new GameObject("UIPanel");
				panel.AddComponent<UIPanel>();
				panel.AddComponent<EducationController>();
				panel.AddComponent<PretreatEducationController>();
			});
			Player.RegisterScene("Origin", () => new GameObject("TransitionController").AddComponent<TransitionController>());
			Player.RegisterPrefab("TrashManObject.prefab", go => go.AddComponent<TrashMan>());
			Player.RegisterPrefab("AudioController.prefab", go => go.AddComponent<AudioController>());
			Player.Boot();
		}

		/// <summary>
		/// Runs one typed command and returns what it printed (the log goes to standard output as it comes).
		/// </summary>
		public static string Execute(string line)
		{
			string[] parts = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 0)
			{
				return "";
			}
			string argument = parts.Length > 1 ? parts[1].Trim() : "";
			switch (parts[0])
			{
				case "wait":
					Player.Run(float.Parse(argument, CultureInfo.InvariantCulture));
					return "";
				case "tap":
					GObject target = GRoot.inst.FindOnScreen(argument);
					if (target == null)
					{
						return "nothing on screen is named " + argument;
					}
					target.Tap();
					Player.Frame();
					return "";
				case "back":
					Player.PressKey(KeyCode.Escape);
					Player.Frame();
					return "";
				case "pause":
					Player.Pause(true);
					return "";
				case "resume":
					Player.Pause(false);
					Player.Frame();
					return "";
				case "send":
					string[] message = argument.Split(' ', 2);
					Player.SendMessage("Global", message[0], message.Length > 1 ? message[1] : null);
					Player.Frame();
					return "";
				case "tree":
					return GRoot.inst.PrintTree();
				case "quit":
					Application.Quit();
					return "";
				default:
					return "unknown command: " + parts[0];
			}
		}
	}
}
