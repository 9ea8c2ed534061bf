using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test plays the game through the Player, with its own save folder.</summary>
public abstract class Game : IDisposable
{
	protected readonly List<string> Log = new List<string>();
	readonly string folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

	protected Game()
	{
		Directory.CreateDirectory(folder);
		Environment.SetEnvironmentVariable("ES2_DIR", folder);
		Engine.output = Log.Add;
		Player.Boot();
	}

	public void Dispose()
	{
		Engine.output = Console.WriteLine;
		Directory.Delete(folder, true);
	}

	/// <summary>Types each line into the Player.</summary>
	protected void Type(params string[] lines)
	{
		foreach (var line in lines) Player.Run(line);
	}

	protected string Scene { get { return Engine.activeScene; } }

	/// <summary>Title to the start button: wait for "touch to start", touch, press start.</summary>
	protected void StartFromTitle()
	{
		Type("frames 110", "tap touchtostart", "tap touchtostart/btn/start GameStart_btn");
	}

	/// <summary>A first start, through the opening, to Town.</summary>
	protected void ToTown()
	{
		StartFromTitle();
		Type("tap op_system", "tap op_system", "tap op_system", "tap op_system");
	}

	protected string Shown(string path)
	{
		foreach (var line in Player.Show())
			if (line.StartsWith(path + "  ")) return line.Substring(path.Length + 2).Trim('"');
		return null;
	}
}
