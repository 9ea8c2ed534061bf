using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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

	/// <summary>Ends the test; no script may have thrown along the way.</summary>
	public void Dispose()
	{
		Engine.output = Console.WriteLine;
		Directory.Delete(folder, true);
		Assert.DoesNotContain(Log, l => l.StartsWith("Exception"));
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

	/// <summary>Town, the first two members into the party, and into the tower (the start room).</summary>
	protected void IntoTower()
	{
		ToTown();
		Type("tap menu/party ChangeScene scene_name=CharaSelectParty", "tap f0 CharaFrame_Party", "tap f1 CharaFrame_Party",
			"tap party_to_town ChangeScene scene_name=Town", "tap menu/tansaku TansakuBtn", "tap YesNo_Popup/yes YesClick");
		Idle();
		ReadEvents();
	}

	/// <summary>Taps every story event or tip on screen through to its end.</summary>
	protected void ReadEvents()
	{
		for (int n = 0; n < 100 && Engine.Roots().Any(g => g.name == "event_pop_up"); n++)
			Type("tap event_pop_up");
	}

	/// <summary>Lets the room's log play out (auto mode ends).</summary>
	protected void Idle()
	{
		for (int n = 0; n < 100 && RoomSystem.AutoMode; n++) Type("frames 20");
	}

	/// <summary>Makes a room next to the party (through an arrow that is shown) of the given kind and walks into it.</summary>
	protected void WalkInto(int kind, int subType = 0)
	{
		var t = GameSystem.Tower;
		string[] arrows = { "east", "west", "north", "south" };
		int[] dx = { 1, -1, 0, 0 }, dy = { 0, 0, -1, 1 };
		for (int d = 0; d < 4; d++)
		{
			int x = t.Now_X + dx[d], y = t.Now_Y + dy[d];
			if (!GameObject.Find("RoomSystem/commandArea/move_cursor/" + arrows[d]).activeSelf || !t.move(x, y, true)) continue;
			t.room[x, y].RoomObjectType = kind;
			t.room[x, y].SubType = subType;
			if (kind == 2) t.room[x, y].BoxRank = 1;
			Type("tap RoomSystem/commandArea/move_cursor/" + arrows[d]);
			Idle();
			return;
		}
	}

	/// <summary>The lines the room's log has shown (its history, as the log viewer keeps it).</summary>
	protected string[] Logged()
	{
		return LogViewer.logstore.Where(l => !string.IsNullOrEmpty(l)).ToArray();
	}

	protected string Shown(string path)
	{
		foreach (var line in Player.Show())
			if (line.StartsWith(path + "  ")) return line.Substring(path.Length + 2).Trim('"');
		return null;
	}
}
