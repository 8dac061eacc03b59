// Test helper: a fresh engine and save folder for each test, with the game's scenes registered.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Game : IDisposable
{
	public readonly string DataDir = Path.Combine(Path.GetTempPath(), "zrobot-test-" + Guid.NewGuid().ToString("N"));

	public Game()
	{
		Directory.CreateDirectory(DataDir);
		Host.Reset();
		Host.DataPath = DataDir;
	}

	public string[] SaveLines()
	{
		return File.ReadAllLines(Path.Combine(DataDir, "User.ihs"));
	}

	public void Dispose()
	{
		Host.Reset();
		Directory.Delete(DataDir, true);
	}
}
