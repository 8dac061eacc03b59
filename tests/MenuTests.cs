/*
 * Drives the main menu and its select screens by tapping named buttons through Do, then checks the
 * shown screen, the static UserInfo fields and the saved lines. Each test calls Boot first, and
 * SaveWith writes a save before Boot so that the boot reads it back.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The main menu and the select screens, driven as the player drives them.
public class MenuTests : Game
{
	[Fact]
	public void BootOpensTheMainMenuWithTheDefaultSaveThenLoadsASavedValue()
	{
		Boot();
		Assert.Equal("MainMenu", Screen());
		Assert.Equal(100, LiveWave().GameState);
		Assert.Equal(60, SaveLines().Length);
		Assert.Equal(1000, Saved(MONEY));

		// The value is saved before the second Boot, so 4321 can only come from loading the save.
		SaveWith(() => UserInfo.money = 4321);
		Boot();
		Assert.Equal(4321, UserInfo.money);
	}

	[Fact]
	public void SettingsFlipBgmAndSoundAndSaveThem()
	{
		Boot();
		Do("tap MAINMENU_SET", "tap UI_1", "tap UI_2");
		Assert.Equal(new[] { 0, 0 }, new[] { UserInfo.isBgm, UserInfo.isSound });
		// Both toggles reach the save at once, not only UserInfo, and the second pair of taps
		// flips each back to 1.
		Assert.Equal(new[] { "0", "0" }, new[] { SaveLines()[ISSOUND], SaveLines()[ISBGM] });
		Do("tap UI_1", "tap UI_2");
		Assert.Equal(new[] { "1", "1" }, new[] { SaveLines()[ISSOUND], SaveLines()[ISBGM] });
	}

	[Fact]
	public void AchievementsAndLeaderboardsReachOpenFeintAndTheMenuStillAnswers()
	{
		Boot();
		Do("tap MAINMENU_ACH", "tap MAINMENU_RANK");
		Assert.Equal(2, Log.Count(line => line.Contains("OpenFeint")));
		Assert.False(UserInfo.isPause);
		Do("tap MAINMENU_SET", "tap UI_2");
		Assert.Equal(0, UserInfo.isSound);
	}

	[Fact]
	public void StorySelectShowsTheLocksOfTheSaveAndGoesBack()
	{
		Boot();
		Do("tap MAINMENU_STORY", "wait 2");
		Assert.Equal("StageSelect", Screen());
		StorySelect select = GameObject.Find("mainMenu").GetComponent<StorySelect>();
		// With the default save stage 1 has kind 0 and stages 2 to 5 are -1, so tapping the locked
		// UI_2 keeps the select screen.
		Assert.Equal(new[] { 0, -1, -1, -1, -1 }, Enumerable.Range(1, 5).Select(n => Private(select, "stage" + n + "kind")));
		Do("tap UI_2", "wait 1");
		Assert.Equal("StageSelect", Screen());
		Do("tap UI_BACK", "wait 1");
		Assert.Equal("MainMenu", Screen());
	}

	[Fact]
	public void ChallengeSelectKeepsBothModesLockedAtStageOneAndGoesBack()
	{
		Boot();
		Do("tap MAINMENU_CHAL", "wait 2");
		Assert.Equal("InfinitySelectWave", Screen());
		Do("tap UI_1", "tap UI_2", "wait 1");
		Assert.Equal("InfinitySelectWave", Screen());
		Assert.Equal(0, UserInfo.gameMode);
		Do("tap UI_BACK", "wait 1");
		Assert.Equal("MainMenu", Screen());
	}

	[Fact]
	public void ResetAsksFirstThenResetsProgressAndKeepsUpgrades()
	{
		SaveWith(() => { UserInfo.money = 200; UserInfo.point = 700; UserInfo.stage = 3; UserInfo.wave = 4; UserInfo.weapon_1_Level = 6; });
		Boot();
		Do("tap MAINMENU_STORY", "wait 2", "tap UI_Button1", "tap Exit_No");
		Assert.Equal(new[] { 3, 4, 700 }, new[] { UserInfo.stage, UserInfo.wave, UserInfo.point });
		Assert.Equal(1f, Time.timeScale);
		Do("tap UI_Button1", "tap Exit_Ok", "wait 2");
		Assert.Equal("MainMenu", Screen());
		// After Exit_No left everything as it was, Exit_Ok puts money back to 1000, points to 0
		// and stage and wave to 1, while the weapon level of 6 stays.
		Assert.Equal(new[] { 1000, 0, 1, 1, 6 }, new[] { Saved(MONEY), Saved(POINT), Saved(STAGE), Saved(WAVE), Saved(WEAPON1) });
	}
}
