// The start on this machine: builds the scene, then plays the engine's and the player's part from
// typed lines on standard input; the end of the input closes the app. `--data DIR` sets where
// saved data is kept (default ./savedata).
using System;
using System.IO;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		string data = Path.Combine(Environment.CurrentDirectory, "savedata");
		for (int i = 0; i + 1 < args.Length; i++) if (args[i] == "--data") data = args[i + 1];
		if (Array.IndexOf(args, "--log") < 0) MasterDebug.setLogs(false, false);

		Scene.start(data);

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			try { Player.run(line); }
			catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
			{
				Console.WriteLine("! " + e.Message);
			}
		}
		Engine.sendToAll("OnApplicationQuit");
		return 0;
	}
}
