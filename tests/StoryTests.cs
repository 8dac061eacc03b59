/*
 * Plays story mode from the stage select. Story seeds UserInfo and opens a wave, StartStageOne
 * also steps past the start popup, cut scene and tutorial, and Do drives taps, pad presses and
 * waits. Tests then read ZRobot, the live wave's state and counters, enemy fields by reflection
 * and the saved values. Some tests set UserInfo.gameMode or the robot's stage and wave directly
 * and call GoToShop or PopUpGameOver to reach each mode's branch.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Story play from the stage select, and the rules it rests on.
public class StoryTests : Game
{
	ZRobot Robot()
	{
		return GameObject.Find("ZROBOT").GetComponent<ZRobot>();
	}

	static Enemy[] Enemies()
	{
		return GameObject.FindGameObjectsWithTag("NormalEnemy").Select(go => go.GetComponent<Enemy>()).Where(e => e != null).ToArray();
	}

	// Stage 1 wave 1: the start popup, the cut scene (two UI_Next) and the tutorial (one more).
	void StartStageOne(Action change)
	{
		Story(1, change);
		Assert.Equal("Wave1_1", Screen());
		Do("tap UI_Next", "wait 1", "tap UI_Next", "wait 3", "tap UI_Next", "wait 1");
	}

	[Fact]
	public void StageOneShowsTheStartPopupTheCutSceneThenTheTutorial()
	{
		Story(1, () => { });
		Assert.Equal("Wave1_1", Screen());
		Assert.NotNull(GameObject.Find("Main Camera").GetComponent<MainUI>().startPopUp);
		Assert.NotNull(GameObject.FindWithTag("UI_Next"));
		Do("tap UI_Next", "wait 1", "tap UI_Next", "wait 3");
		// The time scale is 0 while the tutorial shows and back at 1 once its UI_Next is tapped.
		Assert.Equal(0f, Time.timeScale);
		Do("tap UI_Next", "wait 1");
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(GameObject.FindWithTag("UI_Next"));
	}

	[Fact]
	public void HoldingFireKillsTheScenariosEnemiesCollectsACarriersStoneAndClearsTheWave()
	{
		StartStageOne(() => { });
		Do("press RightPad");
		// A killed enemy (HP below 0) stays dead (-1) until it is removed: no pending move brings it back.
		for (int i = 0; i < 200; i++) {
			Do("wait 0.1");
			foreach (Enemy enemy in Enemies()) {
				Assert.True(enemy.Hp >= 0 || Private(enemy, "m_crrState") == -1);
			}
		}
		Assert.True(LiveWave().GetPoint > 0);
		Assert.True(LiveWave().GetPowerStone + LiveWave().GetJewelStone > 0);
		Do("wait 25", "release", "wait 5");
		// After release and five more seconds the wave reaches state 3 with the clear popup,
		// whereas NoClearWhileEnemiesAreLeft keeps state 1.
		Assert.Equal(3, LiveWave().GameState);
		Assert.NotNull(GameObject.FindWithTag("UI_CLEAR_NEXT"));
	}

	// Three stones of a colour arm the special of that colour: strike (0), black hole (1), blaster (2).
	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	[InlineData(2)]
	public void ThreeStonesOfAColourFireTheirSpecialWhichKills(int kind)
	{
		StartStageOne(() => { });
		Do("wait 12");
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag("NormalEnemy"));
		for (int i = 0; i < 3; i++) {
			// Giving three stones directly skips collecting them; points are still 0, so any later
			// point comes from the special.
			Robot().getPowerStone(kind);
		}
		Assert.Equal(0, LiveWave().GetPoint);
		Do("tap UI_GAME_SPECIAL", "wait 4");
		Assert.True(LiveWave().GetPoint > 0);
	}

	[Fact]
	public void NoClearWhileEnemiesAreLeft()
	{
		StartStageOne(() => { });
		Do("wait 40");
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag("NormalEnemy"));
		Assert.Equal(1, LiveWave().GameState);
		Assert.Null(GameObject.FindWithTag("UI_CLEAR_NEXT"));
	}

	[Fact]
	public void ControlsMoveDefendPushAndGunTwoOverheatsThenCools()
	{
		Story(2, () => { UserInfo.stage = 2; UserInfo.wave = 3; });
		ZRobot robot = Robot();
		float y = robot.transform.position.y;
		Do("press UpDown -4 -0.4", "wait 1", "release");
		Assert.NotEqual(y, robot.transform.position.y);
		Do("tap Left");
		Assert.True(robot.IsDefense);
		float x = robot.transform.position.x;
		Do("wait 2", "tap Right", "wait 0.1");
		// Tapping Right moves the robot to a smaller x.
		Assert.True(robot.transform.position.x < x);
		Do("wait 2", "tap UI_GAME_GUN2", "press RightPad", "wait 10");
		// The second gun reports GunType 1; ten seconds of fire show the overheat message, and ten
		// without fire clear it.
		Assert.Equal(1, robot.GunType);
		Assert.NotNull(GameObject.Find("/UI_down/message_overheat"));
		Do("release", "wait 10");
		Assert.Null(GameObject.Find("/UI_down/message_overheat"));
	}

	// A marine pushed back from the wall and struck while it flies back stays dead, and goes once the push is over.
	[Fact]
	public void AnEnemyKilledWhilePushedBackStaysDeadAndIsRemoved()
	{
		StartStageOne(() => { });
		Enemy pushed = null;
		// Wait up to 60 s for a marine at x of 2 or more, then push with Right and strike it with
		// special 0.
		for (int i = 0; i < 600 && pushed == null; i++) {
			Do("wait 0.1");
			pushed = Enemies().FirstOrDefault(e => e is MARINE && e.transform.position.x >= 2f);
		}
		Do("tap Right", "wait 0.1");
		for (int i = 0; i < 3; i++) {
			Robot().getPowerStone(0);
		}
		Do("tap UI_GAME_SPECIAL", "wait 0.5");
		Assert.Equal(-1, Private(pushed, "m_crrState"));
		// Unity's null check on a destroyed object makes pushed false, so the loop stops once it
		// is removed, within 3 s.
		for (int i = 0; i < 30 && pushed; i++) {
			Do("wait 0.1");
			Assert.True(!pushed || Private(pushed, "m_crrState") == -1);
		}
		Assert.False(pushed);
	}

	[Fact]
	public void EnemyFireEndsTheGameAndTryAgainGoesThroughTheShopToTheSameWave()
	{
		Story(1, () => { UserInfo.stage = 1; UserInfo.wave = 2; UserInfo.crrHp = 60; });
		// With crrHp at 60, 38 seconds of enemy fire end the game.
		Do("wait 38");
		Assert.NotNull(GameObject.FindWithTag("UI_GAMEOVER_TRYAGAIN"));
		Do("tap UI_GAMEOVER_TRYAGAIN", "wait 2");
		Assert.Equal("Wave_shop", Screen());
		Do("tap UI_Next", "wait 2");
		Assert.Equal("Wave1_2", Screen());
	}

	[Fact]
	public void GameOverMainGoesToTheMenu()
	{
		Story(1, () => { UserInfo.stage = 1; UserInfo.wave = 2; UserInfo.crrHp = 60; });
		Do("wait 38", "tap UI_GAMEOVER_GOMAIN", "wait 2");
		Assert.Equal("MainMenu", Screen());
	}

	[Fact]
	public void ClearNextSavesTheWaveAndGoesThroughTheShopToTheNextWave()
	{
		StartStageOne(() => { });
		Do("press RightPad", "wait 45", "release", "wait 5", "tap UI_CLEAR_NEXT", "wait 2");
		Assert.NotNull(GameObject.Find("Shop"));
		Assert.Equal(new[] { 1, 2 }, new[] { Saved(STAGE), Saved(WAVE) });
		Assert.True(Saved(POINT) > 0 && Saved(MONEY) > 1000);
		Do("tap UI_Next", "wait 2");
		Assert.Equal("Wave1_2", Screen());
	}

	[Fact]
	public void ClearMainGoesToTheMenuWithoutSavingTheWave()
	{
		StartStageOne(() => { });
		Do("press RightPad", "wait 45", "release", "wait 5", "tap UI_CLEAR_MAIN", "wait 2");
		Assert.Equal("MainMenu", Screen());
		// Main from the clear popup leaves the defaults: stage 1, wave 1, 0 points, 1000 money.
		Assert.Equal(new[] { 1, 1, 0, 1000 }, new[] { Saved(STAGE), Saved(WAVE), Saved(POINT), Saved(MONEY) });
	}

	// Wave.GoToShop moves on by the game mode: arcade stage/wave, story storyStage/storyWave, infinity two waves at a time.
	[Theory]
	[InlineData(0, 1, 10, 1, 11, 2)]
	[InlineData(0, 1, 11, 2, 1, 2)]
	[InlineData(0, 5, 11, 6, 11, 2)]
	[InlineData(1, 2, 11, 3, 1, 2)]
	[InlineData(2, 2, 9, 2, 11, 2)]
	[InlineData(2, 2, 11, 3, 1, 2)]
	[InlineData(2, 5, 11, 1, 1, 3)]
	public void GoToShopAdvancesByTheGameMode(int mode, int stage, int wave, int nextStage, int nextWave, int level)
	{
		StartStageOne(() => { });
		UserInfo.gameMode = mode;
		Robot().CrrStage = stage;
		Robot().CrrWave = wave;
		LiveWave().GoToShop();
		// Each mode keeps its progress in its own pair of fields, indexed here by the mode number.
		int[][] saved = { new[] { UserInfo.stage, UserInfo.wave }, new[] { UserInfo.storyStage, UserInfo.storyWave }, new[] { UserInfo.infinityStage, UserInfo.infinityWave } };
		// Trace: arcade 1/10 goes to 1/11 and 1/11 to 2/1; infinity 2/9 goes to 2/11, and 5/11
		// wraps to 1/1 with infinityLevel 3 instead of 2.
		Assert.Equal(new[] { nextStage, nextWave }, saved[mode]);
		Assert.Equal(level, UserInfo.infinityLevel);
	}

	// MainUI.PopUpGameOver picks the game-over popup by the game mode.
	[Theory]
	[InlineData(0, typeof(UI_GAMEOVER))]
	[InlineData(2, typeof(UI_GAMEOVER_Infinity))]
	[InlineData(3, typeof(POPUP_Result))]
	public void GameOverPopupFollowsTheGameMode(int mode, Type popup)
	{
		StartStageOne(() => { });
		UserInfo.gameMode = mode;
		// PopUpGameOver is called directly, without the robot dying, so only the mode decides
		// which popup appears.
		GameObject.Find("Main Camera").GetComponent<MainUI>().PopUpGameOver();
		Assert.Contains(Host.SceneObjects, go => go.GetComponent(popup) != null);
	}
}
