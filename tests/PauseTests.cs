/*
 * Checks the three ways a running story wave stops: the pause button, the application pause and
 * the back key, each opened at stage 2 wave 3 after a short wait. Stopping is judged by
 * Time.timeScale and by enemy positions that must not change.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Pause in a wave, the system pause and the back key.
public class PauseTests : Game
{
	static float[] EnemiesX()
	{
		return GameObject.FindGameObjectsWithTag("NormalEnemy").Select(e => e.transform.position.x).ToArray();
	}

	[Fact]
	public void PauseStopsTimeTogglesAreSavedResumeGoesOnAndMainMenuLeaves()
	{
		Story(2, () => { UserInfo.stage = 2; UserInfo.wave = 3; });
		Assert.Equal("Wave2_3", Screen());   // the current stage goes on at its saved wave
		Do("wait 3", "tap UI_GAME_PAUSE", "tap UI_GAME_PAUSE");   // a second tap changes nothing
		Assert.Equal(0f, Time.timeScale);
		float[] before = EnemiesX();
		Assert.NotEmpty(before);
		Do("wait 2");
		// With the time scale at 0, two seconds of waiting leave every enemy x unchanged; after
		// resume they differ.
		Assert.Equal(before, EnemiesX());
		Do("tap UI_PAUSED_BGM", "tap UI_PAUSED_SOUND");
		Assert.Equal(new[] { 0, 0 }, new[] { Saved(ISBGM), Saved(ISSOUND) });
		Do("tap UI_PAUSED_RESUME", "wait 1");
		Assert.Equal(1f, Time.timeScale);
		Assert.NotEqual(before, EnemiesX());

		Do("tap UI_GAME_PAUSE", "tap UI_PAUSED_MAINMENU", "wait 2");
		Assert.Equal("MainMenu", Screen());
		// Leaving through the main menu also restores the time scale to 1.
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void TheSystemPauseOpensMainPauseUntilItIsTapped()
	{
		Story(2, () => { UserInfo.stage = 2; UserInfo.wave = 3; });
		Do("wait 3", "pause-app", "wait 1");
		Assert.Equal(0f, Time.timeScale);
		Do("tap MainPause");
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void TheBackKeyAsksAndNoGoesOn()
	{
		Story(2, () => { UserInfo.stage = 2; UserInfo.wave = 3; });
		Do("wait 3", "key Escape");
		Assert.Equal(0f, Time.timeScale);
		Do("tap Exit_No");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("Wave2_3", Screen());
	}

	// Exit_Ok ends the process, so the player runs in a child process.
	[Fact]
	public void TheBackKeyAndOkEndThePlayer()
	{
		// The player runs from the test assembly's folder with the same data directory.
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "Player.dll --data " + DataDir) {
			RedirectStandardInput = true, RedirectStandardOutput = true, WorkingDirectory = Path.GetDirectoryName(typeof(Commands).Assembly.Location)
		};
		using (Process player = Process.Start(start)) {
			// Closing stdin ends the script; state would print a wave: line only if the player
			// were still running after Exit_Ok.
			player.StandardInput.Write("wait 5\nkey Escape\ntap Exit_Ok\nstate\n");
			player.StandardInput.Close();
			string output = player.StandardOutput.ReadToEnd();
			player.WaitForExit();
			Assert.Contains("> tap Exit_Ok", output);
			Assert.DoesNotContain("wave:", output);
			Assert.NotEqual(0, player.ExitCode);
		}
	}
}
