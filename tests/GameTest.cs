using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does, in a data folder of its own, and plays typed lines.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly string data = Directory.CreateTempSubdirectory("carparking").FullName;
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		Console.SetOut(output);
		Debug.enabled = false;
		MasterDebug.setLogs(false, false);
		Scene.start(data);
	}

	protected void run(params string[] lines)
	{
		foreach (string line in lines) Player.run(line);
	}

	/// <summary>The screen as `show` prints it.</summary>
	protected string screen()
	{
		var text = new StringWriter();
		Console.SetOut(text);
		Player.show();
		Console.SetOut(output);
		return text.ToString();
	}

	/// <summary>What the stand-ins printed since the last call.</summary>
	protected string printed()
	{
		string text = output.ToString();
		output.GetStringBuilder().Clear();
		return text;
	}

	protected void restart() { Scene.start(data); }

	protected static GameDataObject gameData { get { return DataCenter.Instance.gameData; } }

	public void Dispose()
	{
		Engine.unloadAll();
		Console.SetOut(console);
		Directory.Delete(data, true);
	}
}
