using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game boots once per test run, through the host's registration, on a fresh data folder;
/// every test of the "game" collection starts from the main screen it leaves behind.
/// </summary>
public class GameFixture
{
	public readonly string DataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
	private readonly List<string> _log = new List<string>();
	public readonly List<string> BootLog;

	public GameFixture()
	{
		Directory.CreateDirectory(DataPath);
		Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", DataPath);
		Player.Logged += line => { lock (_log) { _log.Add(line); } };
		Shell.Boot();
		Shell.Execute("wait 15");
		lock (_log) { BootLog = new List<string>(_log); }
	}

	/// <summary>
	/// Runs the typed commands and returns the log lines and printed output they produced.
	/// </summary>
	public List<string> Run(params string[] commands)
	{
		int start;
		lock (_log) { start = _log.Count; }
		List<string> output = new List<string>();
		foreach (string command in commands)
		{
			string printed = Shell.Execute(command);
			lock (_log)
			{
				output.AddRange(_log.GetRange(start, _log.Count - start));
				start = _log.Count;
			}
			if (printed.Length > 0)
			{
				output.AddRange(printed.Split('\n'));
			}
		}
		return output;
	}

	public string Tree()
	{
		return Shell.Execute("tree");
	}

	/// <summary>
	/// Starts the game in a process of its own on the given data folder, types the commands and
	/// returns everything it printed: for what only a restart shows.
	/// </summary>
	public static string RunHost(string dataPath, params string[] commands)
	{
		ProcessStartInfo info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Host.dll"))
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			UseShellExecute = false,
			WorkingDirectory = AppContext.BaseDirectory,
		};
		info.Environment["UNITY_PERSISTENT_DATA_PATH"] = dataPath;
		using Process process = Process.Start(info);
		process.StandardInput.Write(string.Join("\n", commands) + "\n");
		process.StandardInput.Close();
		string output = process.StandardOutput.ReadToEnd();
		process.WaitForExit();
		return output;
	}
}

[CollectionDefinition("game")]
public class GameCollection : ICollectionFixture<GameFixture>
{
}
