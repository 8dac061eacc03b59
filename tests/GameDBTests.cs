using System.Reflection;
using Xunit;

public class GameDBTests
{
	/// <summary>
	/// Reads a public static field of GameDB by name. GetField returns null for a name that does
	/// not exist, so a misspelt name fails the test with a NullReferenceException.
	/// </summary>
	static object Member(string name)
	{
		return typeof(GameDB).GetField(name, BindingFlags.Public | BindingFlags.Static).GetValue(null);
	}

	// The spawner (Wave.Update) reads scenarioTable[i, second] for i < 18 until a 9, and spawns waveEnemy[i], which only rows < EnemyKindNum hold.
	[Fact]
	public void EveryScenarioEndsInsideItsBoundsAndSpawnsOnlyKindsTheWaveHolds()
	{
		for (int s = 1; s <= 5; s++) {
			for (int w = 1; w <= 10; w++) {
				// Field names take the form "w2_7_Scenario" for stage 2, wave 7.
				string p = "w" + s + "_" + w + "_";
				int[,] scenarioTable = (int[,])Member(p + "Scenario");
				int kinds = (int)Member(p + "EnemyKindNum");
				// A wave's kinds take EnemyKindNum slots from StartEnemyKind on, and these must
				// fit inside the 18 rows.
				Assert.True((int)Member(p + "StartEnemyKind") + kinds <= 18, p);
				Assert.Equal(18, scenarioTable.GetLength(0));
				int spawns = 0;
				bool ended = false;
				// Scanning stops after the first second that holds a 9, so cells past the end are
				// never checked.
				for (int second = 0; second < scenarioTable.GetLength(1) && !ended; second++) {
					for (int i = 0; i < 18; i++) {
						if (scenarioTable[i, second] == 9) {
							ended = true;
						} else if (scenarioTable[i, second] != 0) {
							Assert.True(i < kinds && scenarioTable[i, second] >= 1 && scenarioTable[i, second] <= 4, p + " row " + i + " second " + second);
							spawns++;
						}
					}
				}
				Assert.True(ended, p + " has no end");
				Assert.True(spawns > 0, p + " spawns nothing");
			}
		}
	}

	// Boss wave S picks a table from its range (Wave1, Wave2, Wave3_boss, Wave4_boss, Wave5_boss) at the start and every 30 seconds;
	// the table's rows must be kinds that wave holds, and a 9 there would spawn at x = 9.
	[Fact]
	public void EveryBossTableFitsTheBossWavesThatPickIt()
	{
		// The inclusive range of bossScenario numbers each boss wave may pick. For example, boss
		// wave 4 uses 4 to 7.
		int[][] picks = { new[] { 0, 1 }, new[] { 2, 3 }, new[] { 4, 5 }, new[] { 4, 7 }, new[] { 6, 9 } };
		for (int s = 1; s <= 5; s++) {
			int kinds = (int)Member("w" + s + "_11_EnemyKindNum");
			for (int n = 0; n < 10; n++) {
				if (n < picks[s - 1][0] || n > picks[s - 1][1]) {
					continue;
				}
				int[,] table = (int[,])Member("bossScenario" + n);
				Assert.Equal(18, table.GetLength(0));
				// Picked at the start and again every 30 seconds, so a table needs at least 32
				// columns.
				Assert.True(table.GetLength(1) >= 32);
				for (int i = 0; i < 18; i++) {
					for (int t = 0; t < table.GetLength(1); t++) {
						Assert.NotEqual(9, table[i, t]);
						Assert.True(table[i, t] == 0 || i < kinds, "bossScenario" + n + " row " + i + " in boss wave " + s);
					}
				}
			}
		}
	}
}
