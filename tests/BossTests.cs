using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The boss wave of each stage, from a save at stage N wave 11 with upgraded guns, and the ending.
public class BossTests : Game
{
	/// <summary>
	/// Wave 11 is the boss wave (WireWaveControl maps wave 11 to wave{S}_boss), so this opens
	/// straight on the boss.
	/// </summary>
	void BossWave(int stage)
	{
		Story(stage, () => {
			UserInfo.stage = stage;
			UserInfo.wave = 11;
			UserInfo.weapon_1_Level = UserInfo.weapon_2_Level = UserInfo.weapon_3_Level = UserInfo.weapon_4_Level = 30;
			UserInfo.maxHp = UserInfo.crrHp = 5000;
		});
		Do("wait 0.5");
	}

	static BossEnemy Boss()
	{
		// The go check skips destroyed objects; gives null when no live boss is in the scene.
		return Host.SceneObjects.Where(go => go && go.CompareTag("BossEnemy")).Select(go => go.GetComponent<BossEnemy>()).FirstOrDefault(b => b != null);
	}

	static bool Alive()
	{
		// An HP of 0 still counts as alive; only below 0 is the state the clear waits for.
		return Boss() != null && Boss().Hp >= 0;
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	public void TheBossPlaysItsCutSceneHurtsTheRobotAndDiesUnderFireClearingTheStageAndTheLastOneEndsTheGame(int stage)
	{
		BossWave(stage);
		// Time runs slowed while the boss cut scene plays; after 15 s it must be back to 1.
		Assert.True(Time.timeScale < 1f);
		ZRobot robot = GameObject.Find("ZROBOT").GetComponent<ZRobot>();
		int hp = robot.Hp;
		Do("wait 15");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(robot.Hp < hp);
		int bossHp = Boss().Hp;
		// Holds the right pad at its centre (RightPad row: 4.0, -1.33); fire stays held until the
		// release below.
		Do("press RightPad 4.0 -1.33", "wait 5");
		Assert.True(!Alive() || Boss().Hp < bossHp);
		// Held fire: a weak point can take the HP below 0; the boss dies (Dead: points, money, BossCount--) only at a body hit,
		// and the wave clears 8 s after the HP fell below 0 (Wave*_boss checks boss.Hp), with or without that hit.
		for (int second = 0; second < 300 && GameObject.FindWithTag("UI_CLEAR_NEXT") == null; second += 5) {
			Do("wait 5");
		}
		Assert.False(Alive());
		Do("release");
		Assert.NotNull(GameObject.FindWithTag("UI_CLEAR_NEXT"));
		Do("tap UI_CLEAR_NEXT", "wait 2");
		// Stage 2 cleared saves stage 3 wave 1; the last stage saves 6, 11.
		Assert.Equal(stage < 5 ? new[] { stage + 1, 1 } : new[] { 6, 11 }, new[] { Saved(STAGE), Saved(WAVE) });
		// Only checked when Dead ran (BossCount below 0); stage 3 must then have saved at least
		// 8500.
		if (robot.BossCount < 0) Assert.True(Saved(MONEY) >= 1000 + 2500 * stage);
		if (stage == 5) {
			// In arcade progress the shop's next shows the ending, then the menu.
			Do("tap UI_Next", "wait 2");
			Assert.Contains(Host.SceneObjects, go => go.GetComponent<CutSceneEnding>() != null);
			Do("tap UI_Next", "wait 2");
			Assert.Equal("MainMenu", Screen());
			Assert.Equal(1f, Time.timeScale);
		}
	}

	// Gun 4 (open from stage 4): a cross bullet that splits on the boss sends its child on at the angle it was fired at.
	[Fact]
	public void ACrossBulletSplittingOnTheBossKeepsItsAngle()
	{
		BossWave(4);
		Do("wait 15", "tap UI_GAME_GUN4", "press RightPad 4.0 -1.1");
		ZRobot robot = GameObject.Find("ZROBOT").GetComponent<ZRobot>();
		int children = 0;
		for (int i = 0; i < 100; i++) {
			Do("wait 0.05");
			// Read every 0.05 s, so each child is compared with the angle of that moment.
			float angle = (float)typeof(ZRobot).GetField("angle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(robot);
			foreach (CrossBullet child in Host.SceneObjects.Where(go => go).Select(go => go.GetComponent<CrossBullet>()).Where(b => b != null && !b.IsFirst)) {
				children++;
				// IEEERemainder folds whole turns away: a child at 370 with the robot at 10 gives
				// 0.
				Assert.Equal(0, System.Math.IEEERemainder(child.Angle - angle, 360), 3);
			}
		}
		Assert.True(children > 0);
	}

	// Bosses in infinity mode have their HP times infinityLevel, and their first phase at 3/4 to 5/6 of that HP.
	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	public void InfinityScalesTheBossHp(int stage)
	{
		SaveWith(() => { UserInfo.stage = 6; UserInfo.infinityStage = stage; UserInfo.infinityWave = 11; UserInfo.infinityLevel = 3; });
		Boot();
		Do("tap MAINMENU_CHAL", "wait 2", "tap UI_1", "wait 2", "tap UI_Next", "wait 1");
		BossEnemy boss = Boss();
		Assert.Equal((int)typeof(GameDB).GetField("Boss" + stage + "HP").GetValue(null) * 3, boss.Hp);
		// With a scaled HP of 1200, m_Hp1 must lie from 900 to 1000 (integer division).
		Assert.InRange(Private(boss, "m_Hp1"), boss.Hp * 3 / 4, boss.Hp * 5 / 6);
	}

	// Boss 1 turns to its hit patterns 11, 12, 13 when its HP falls under 3/4, 2/4 and 1/4 of the start, once each.
	[Fact]
	public void BossOnePassesItsPhasesAtAQuarterOfItsHpEach()
	{
		BossWave(1);
		Do("wait 5");
		BossEnemy1 boss = (BossEnemy1)Boss();
		int start = GameDB.Boss1HP;
		for (int phase = 1; phase <= 3; phase++) {
			// One below each quarter: a start of 1000 gives 749, 499, 249, expecting patterns 11,
			// 12, 13.
			boss.Hp = start * (4 - phase) / 4 - 1;
			Do("wait 0.1");
			Assert.Equal(10 + phase, Private(boss, "pattern"));
		}
	}

	// The weak points open by the pattern the boss moves in: never all three at once, and none before it starts.
	[Fact]
	public void BossOneOpensOnlyThePatternsWeakPoints()
	{
		BossWave(1);
		BossEnemy1 boss = (BossEnemy1)Boss();
		Assert.False(boss.weakPoint1.active || boss.weakPoint2.active || boss.weakPoint3.active);
		bool opened = false;
		for (int i = 0; i < 40; i++) {
			Do("wait 0.5");
			int open = new[] { boss.weakPoint1.active, boss.weakPoint2.active, boss.weakPoint3.active }.Count(a => a);
			Assert.True(open < 3);
			opened |= open > 0;
		}
		Assert.True(opened);
	}
}
