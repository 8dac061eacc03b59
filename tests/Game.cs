// Test helper: a fresh engine and save folder for each test; Boot() starts the game as the player does,
// and Do() runs player commands (tap, press, wait, ...) through the player's own interpreter.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Host and UserInfo are static, so tests run one at a time (the attribute above); each gets its
/// own engine state and save folder.
/// </summary>
public class Game : IDisposable
{
	public readonly string DataDir = Path.Combine(Path.GetTempPath(), "zrobot-test-" + Guid.NewGuid().ToString("N"));
	public readonly List<string> Log = new List<string>();

	public Game()
	{
		Directory.CreateDirectory(DataDir);
		// Reset first, so objects and errors of an earlier test don't reach this one.
		Host.Reset();
		Host.DataPath = DataDir;
		Host.Log = Log.Add;
	}

	public void Boot()
	{
		// The engine is cleared but the save folder is kept, which is how SaveWith's save reaches
		// the game.
		Host.Reset();
		SceneData.Register();
		Host.LoadScene(SceneData.LoadingScene);
		// Gives the loading scene time to open Stage_3_00.
		Do("wait 5");
	}

	/// <summary>Writes the save (defaults, then `change`), boots and opens story stage N from the stage select.</summary>
	public void Story(int stage, Action change)
	{
		SaveWith(change);
		Boot();
		Do("tap MAINMENU_STORY", "wait 2", "tap UI_" + stage, "wait 2");
	}

	/// <summary>Writes the save at stage 6 (both modes open) with `change`, boots and opens the shop of a challenge mode
	/// (UI_1 infinity, UI_2 survival) from the challenge select.</summary>
	public void Challenge(string mode, Action change)
	{
		SaveWith(() => { UserInfo.stage = 6; change(); });
		Boot();
		Do("tap MAINMENU_CHAL", "wait 2", "tap " + mode, "wait 2");
		Assert.Equal("Wave_shop", Screen());
	}

	public void Do(params string[] commands)
	{
		foreach (string command in commands) {
			Commands.Execute(command);
		}
	}

	public Wave LiveWave()
	{
		// Wave_control sits on Main Camera (BuildGame adds it there).
		return GameObject.Find("Main Camera").GetComponent<Wave_control>().WaveScript;
	}

	public string Screen()
	{
		return LiveWave().GetType().Name;
	}

	public static int Private(object script, string field)
	{
		// Throws unless the field exists and holds an int.
		return (int)script.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(script);
	}

	public string[] SaveLines()
	{
		return File.ReadAllLines(Path.Combine(DataDir, "User.ihs"));
	}

	// Lines of User.ihs (HSFile.FileWrite's order).
	public const int MONEY = 0, POINT = 1, POINT_INFINITY = 2, POINT_INFINITY_BEST = 4, POINT_SURVIVAL_BEST = 5, GAMEMODE = 6, STAGE = 7, WAVE = 8, MAXHP = 13, CRRHP = 14, HEALSPEED = 16, WEAPON1 = 17,
		INFINITYWAVE = 12, COOLLING1 = 21, ATTACK1 = 22, COOLLING2 = 23, ISSOUND = 30, ISBGM = 31;

	public int Saved(int line)
	{
		return int.Parse(SaveLines()[line]);
	}

	/// <summary>Writes a save through the game's own code: the defaults, then what `change` sets.</summary>
	public void SaveWith(Action change)
	{
		UserInfo.initUser();
		change();
		HSFile.FileWrite();
	}

	public void Dispose()
	{
		// Fails the test on any game exception reported during it, before Reset clears the list.
		Assert.Empty(Host.Errors);
		Host.Reset();
		// Sends later log lines to the console instead of this test's list.
		Host.Log = Console.WriteLine;
		Directory.Delete(DataDir, true);
	}
}
