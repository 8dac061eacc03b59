/*
 * Plays the infinity and survival modes from the challenge select. Challenge seeds UserInfo
 * through its action and picks a mode button. Do plays taps, presses and waits, and the asserts
 * read the screen, UserInfo, the saved values and private fields by reflection. Runs end either by
 * firing on the right pad or by a low crrHp left to enemy fire.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The infinity and survival modes, from the challenge select (infinity opens past stage 3, survival past 5).
public class ModeTests : Game
{
	[Fact]
	public void InfinityPlaysOddWavesWithScaledEnemiesAndCountsItsOwnPoints()
	{
		Challenge("UI_1", () => UserInfo.infinityLevel = 3);
		Do("tap UI_Next", "wait 2");
		Assert.Equal("Wave1_1", Screen());
		Assert.Equal(2, UserInfo.gameMode);
		Do("tap UI_Next", "wait 4");
		Assert.Equal(1f, Time.timeScale);
		Enemy enemy = GameObject.FindWithTag("NormalEnemy").GetComponent<Enemy>();
		// At infinityLevel 3 each enemy's HP is the wave-1-1 HP plus the per-kind increase times
		// its s_Kind, all times three; an enemy of kind 2 gets (hp + 2 * add) * 3.
		Assert.Equal((GameDB.w1_1_EnemyHP + GameDB.w1_1_EnemyAddHP * Private(enemy, "s_Kind")) * 3, enemy.Hp);

		Do("press RightPad", "wait 45", "release", "wait 5", "tap UI_CLEAR_NEXT", "wait 2");
		Assert.True(UserInfo.point_Infinity > 0);
		Do("tap UI_Next", "wait 2");
		// After wave 1_1 the shop leads to 1_3, not 1_2.
		Assert.Equal("Wave1_3", Screen());
	}

	// UI_GAMEOVER_Infinity keeps the best score only when it is beaten, shows the stage counted over the levels
	// (level 4 stage 1 is stage 11: two digits, beside the wave's one), then starts infinity over.
	[Theory]
	[InlineData(300, 500)]
	[InlineData(900, 900)]
	public void InfinityGameOverKeepsTheBestScoreAndStartsOver(int best, int kept)
	{
		Challenge("UI_1", () => { UserInfo.crrHp = 60; UserInfo.point_Infinity = 500; UserInfo.point_Infinity_Best = best; UserInfo.infinityWave = 3; UserInfo.infinityLevel = 4; });
		Do("tap UI_Next", "wait 2", "tap UI_Next", "wait 40");
		Assert.NotNull(GameObject.FindWithTag("UI_GAMEOVER_TRYAGAIN"));
		UI_GAMEOVER_Infinity popup = Host.SceneObjects.Select(go => go.GetComponent<UI_GAMEOVER_Infinity>()).First(p => p != null);
		Assert.Equal(3, Host.SceneObjects.Count(go => go.transform.parent == popup.transform && go.name == popup.number.name + "(Clone)"));
		// With 500 points a best of 300 becomes 500 while 900 stays 900; the run's points go to 0
		// and the wave back to 1.
		Assert.Equal(new[] { kept, 0, 1 }, new[] { Saved(POINT_INFINITY_BEST), Saved(POINT_INFINITY), Saved(INFINITYWAVE) });
		Do("tap UI_GAMEOVER_TRYAGAIN", "wait 2");
		Assert.Equal("Wave_shop", Screen());
		Do("tap UI_Next", "wait 2");
		Assert.Equal("Wave1_1", Screen());
	}

	[Fact]
	public void InfinityGameOverMainGoesToTheMenu()
	{
		Challenge("UI_1", () => UserInfo.crrHp = 60);
		Do("tap UI_Next", "wait 2", "tap UI_Next", "wait 40", "tap UI_GAMEOVER_GOMAIN", "wait 2");
		Assert.Equal("MainMenu", Screen());
	}

	static float Timer(Wave_Survival survival, string field)
	{
		// Reads a private float field of the survival wave by reflection; a wrong name gives a
		// null FieldInfo, and GetValue then throws.
		return (float)typeof(Wave_Survival).GetField(field, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(survival);
	}

	[Fact]
	public void SurvivalStartsWithABossRunsItsTimerAndSendsAMiniAtTwentySeconds()
	{
		Challenge("UI_2", () => { });
		Do("tap UI_Next", "wait 2");
		Assert.Equal("Wave_Survival", Screen());
		Assert.Single(GameObject.FindGameObjectsWithTag("BossEnemy"), b => b.GetComponent<BossEnemy>() != null);
		Wave_Survival survival = (Wave_Survival)LiveWave();
		float left = Timer(survival, "bossRespwanTime");
		Do("wait 21");
		// After 21 seconds the boss timer has dropped by 20 to 22, a margin for frame steps, and
		// by then a mini boss is in the scene.
		Assert.InRange(Timer(survival, "bossRespwanTime"), left - 22, left - 20);
		Assert.Contains(Host.SceneObjects, go => go.GetComponent<BossEnemy3Mini>() != null);
	}

	// With every boss dead the score is counted and the next boss comes in 10 s.
	[Fact]
	public void KillingTheBossCountsTheScoreAndTheNextBossComesSoon()
	{
		Challenge("UI_2", () => { UserInfo.weapon_1_Level = 40; UserInfo.attackLevel1 = 2; UserInfo.maxHp = UserInfo.crrHp = 5000; });
		Do("tap UI_Next", "wait 2", "press RightPad 4.0 -1.33");
		// Fire at a fixed aim for at most 18 seconds, stopping at the first survival score.
		for (int second = 0; second < 18 && UserInfo.point_Survival == 0; second++) {
			Do("wait 1");
		}
		Assert.True(UserInfo.point_Survival > 0);
		// The timer restarts at 10 s on the kill, and at most one second of waiting has passed
		// since, hence 8.9 to 10.
		Assert.InRange(Timer((Wave_Survival)LiveWave(), "bossRespwanTime"), 8.9f, 10f);
	}

	// POPUP_Result saves a better score as the best, with the new-record mark; a lower one leaves the best.
	[Theory]
	[InlineData(0, true)]
	[InlineData(100000, false)]
	public void SurvivalGameOverShowsTheScoreAndKeepsTheBest(int best, bool newRecord)
	{
		Challenge("UI_2", () => { UserInfo.crrHp = 60; UserInfo.point_Survival_Best = best; });
		Do("tap UI_Next", "wait 62");
		Assert.NotNull(GameObject.FindWithTag("UI_CLEAR_NEXT"));
		Assert.Equal(newRecord, Host.SceneObjects.Any(go => go.GetComponent<NewRecord>() != null));
		// A new record saves UserInfo.point as the best; otherwise the seeded best stays.
		Assert.Equal(newRecord ? UserInfo.point : best, Saved(POINT_SURVIVAL_BEST));
		Do("tap UI_CLEAR_NEXT", "wait 2", "tap UI_Next", "wait 2");
		Assert.Equal("Wave_Survival", Screen());
	}

	[Fact]
	public void SurvivalResultMainGoesToTheMenu()
	{
		Challenge("UI_2", () => UserInfo.crrHp = 60);
		Do("tap UI_Next", "wait 62", "tap UI_CLEAR_MAIN", "wait 2");
		Assert.Equal("MainMenu", Screen());
	}
}
