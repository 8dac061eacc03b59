// GameDB: the game's balance data, read by the waves, the enemies and the bosses.
// - Per wave wS_W_ (stage S 1-5, wave W 1-10, W 11 = boss wave): the enemy kinds it uses
//   (GlobalEnemy.enemyArray[StartEnemyKind + row]), the power-stone carrier interval (seconds) and, for
//   W 1-10, the spawn scenario. Enemy HP and bullet strength are per stage, in wS_1_ only.
// - Per enemy kind (NormalEnemyKind 0-17): walk speed, attack interval and bullet force.
// - Boss HP and bullet attack, the boss-wave spawn tables, and the robot's bullet and move speed.
// Scenario table: [18 rows = enemy slot, one column per second of the wave]. 0 = nothing, 9 = end of the
// scenario, any other v spawns that row's enemy with path code v (1-4 suit every family).
public static class GameDB {
	// Robot
	public static float NormalBulletSpeed = 8f;		// impulse on a normal player bullet
	public static float ZRobotMoveSpeed = 3f;
	
	// Normal enemies by kind: MARINE_A, BOOSTER_A, NINJA_A, MARINE_B, BOOSTER_B, NINJA_B, SKYROBOT_A, MARINE_C, BOOSTER_C,
	// TERMINATOR_A, LANDROBOT_A, NINJA_C, TERMINATOR_B, SKYROBOT_B, LANDROBOT_B, TERMINATOR_C, SKYROBOT_C, LANDROBOT_C.
	public static readonly float[] EnemyMoveSpeed =
	{0.6f, 0.6f, 0.6f, 0.6f, 0.6f, 0.6f, 0.6f, 0.6f, 0.6f, 0.6f, 0.6f, 0.6f, 0.6f, 0.6f, 0.6f, 0.6f, 0.6f, 0.6f};
	/// <summary>
	/// Like EnemyMoveSpeed, one entry per kind 0-17 in the order named above, so the kind is the
	/// index and 18 or more throws IndexOutOfRangeException; all kinds share a 0.6 walk speed and a
	/// 2 s attack interval.
	/// </summary>
	public static readonly float[] EnemyAttInterval =
	{2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f, 2f};
	// Bullet force: an impulse for most families; boosters (1, 4, 8) fire with ForceMode.Acceleration and
	// terminators (9, 12, 15) with ForceMode.Force, so theirs is 50 times larger for the same speed over a 0.02 s step.
	public static readonly float[] EnemyAttSpeed =
	{3f, 150f, 3f, 3f, 150f, 3f, 3f, 3f, 150f, 150f, 3f, 3f, 150f, 3f, 3f, 150f, 3f, 3f};
	public static float BlackStoneSpeed = 10f;
	
	// Bosses (a hit on the body does 1 + Att/10, a weak point Att - Armor). With guns at level 20 held at the boss,
	// each falls in about 30-90 s and the robot (1000 HP) keeps about half; ignored, boss and escorts take 250-650 HP a minute.
	public static int Boss1HP = 800, Boss1Att_no = 5, Boss1Att_pa = 8;	// Att_* also used by Boss2's bullets
	/// <summary>
	/// Boss2 has the most HP, 2400, three times Boss1's 800, and one attack value of its own,
	/// Att_mi.
	/// </summary>
	public static int Boss2HP = 2400, Boss2Att_mi = 10;
	public static int Boss3HP = 700, Boss3Att_no = 3, Boss3Att_pa = 5;
	public static int Boss4HP = 1400, Boss4Att_no = 4, Boss4Att_pa = 6;	// no: per touch of a head (about 5 a second)
	/// <summary>
	/// Boss5 alone has three attack values; Att_pu at 15 is the largest attack among the bosses.
	/// </summary>
	public static int Boss5HP = 2000, Boss5Att_no = 5, Boss5Att_pa = 6, Boss5Att_pu = 15;
	
	// Boss-wave spawn tables. Boss N picks one of: 1: 0-1, 2: 2-3, 3: 4-5, 4: 4-7, 5: 6-9, at the start and again
	// every 30 s, so a table uses only rows below the smallest wS_11_EnemyKindNum of the waves that can pick it
	// (kinds 4 / 7 / 10 / 14 / 18 for boss 1-5).
	public static readonly int[,] bossScenario0 = BossScenario(4, 1);
	/// <summary>
	/// Odd-numbered tables are the firstSecond 2 variant: escorts one second later and with path
	/// codes 3, 4 instead of 2, 3.
	/// </summary>
	public static readonly int[,] bossScenario1 = BossScenario(4, 2);
	public static readonly int[,] bossScenario2 = BossScenario(7, 1);
	public static readonly int[,] bossScenario3 = BossScenario(7, 2);
	public static readonly int[,] bossScenario4 = BossScenario(10, 1);
	public static readonly int[,] bossScenario5 = BossScenario(10, 2);
	public static readonly int[,] bossScenario6 = BossScenario(14, 1);
	public static readonly int[,] bossScenario7 = BossScenario(14, 2);
	public static readonly int[,] bossScenario8 = BossScenario(18, 1);
	public static readonly int[,] bossScenario9 = BossScenario(18, 2);
	
	// Waves: wave 1-5 spawn every 3 s, wave 6-10 every 2 s, for 30 s. hottime, EnemyRespawnTime,
	// EnemyAddRespawnTime, DivideRespawnTime and ZRobotAtt are copied by the waves but not used further.
	
	// Stage 1: kinds 0-3 (MARINE_A .. MARINE_B)
	public static int w1_1_EnemyHP = 15, w1_1_EnemyAddHP = 2, w1_1_EnemyAttRatio = 10;
	/// <summary>
	/// StartEnemyKind is 0 in every wave of every stage, so scenario row r spawns kind r; stage 1
	/// waves 1 and 2 alone declare no ZRobotAtt.
	/// </summary>
	public static int w1_1_StartEnemyKind = 0, w1_1_EnemyKindNum = 4;
	public static float w1_1_hottime = 30f, w1_1_PowerStoneRespawnTime = 5f;
	public static float w1_1_EnemyRespawnTime = 3f, w1_1_EnemyAddRespawnTime = 0.5f, w1_1_DivideRespawnTime = 1f;
	/// <summary>
	/// Static initializers run in text order, so each EnemyKindNum must stay above its Scenario;
	/// read earlier it is still 0 and Scenario's % kinds throws DivideByZeroException during type
	/// initialization. The table is built once, so changing EnemyKindNum at run time leaves it as
	/// is. Trace (kinds 4, interval 3, row 0): 10 enemies at seconds 2, 5, ... 29, rows 0, 1, 2, 3,
	/// 0, 1, 2, 3, 0, 1, path codes 1, 2, 3, 4, 2, 3, 4, 1, 3, 4.
	/// </summary>
	public static readonly int[,] w1_1_Scenario = Scenario(w1_1_EnemyKindNum, 3, 0);
	public static int w1_2_StartEnemyKind = 0, w1_2_EnemyKindNum = 4;
	public static float w1_2_hottime = 30f, w1_2_PowerStoneRespawnTime = 5f;
	public static float w1_2_EnemyRespawnTime = 3f, w1_2_EnemyAddRespawnTime = 0.5f, w1_2_DivideRespawnTime = 1f;
	/// <summary>
	/// Same times and path codes as wave 1, with rows starting at 1: 1, 2, 3, 0, 1, ... so rows 1
	/// and 2 get three enemies, rows 3 and 0 two.
	/// </summary>
	public static readonly int[,] w1_2_Scenario = Scenario(w1_2_EnemyKindNum, 3, 1);
	public static int w1_3_StartEnemyKind = 0, w1_3_EnemyKindNum = 4, w1_3_ZRobotAtt = 5;
	public static float w1_3_hottime = 30f, w1_3_PowerStoneRespawnTime = 5f;
	public static float w1_3_EnemyRespawnTime = 3f, w1_3_EnemyAddRespawnTime = 0.5f, w1_3_DivideRespawnTime = 1f;
	/// <summary>
	/// Rows start at 2, so rows 2 and 3 get three enemies this wave.
	/// </summary>
	public static readonly int[,] w1_3_Scenario = Scenario(w1_3_EnemyKindNum, 3, 2);
	public static int w1_4_StartEnemyKind = 0, w1_4_EnemyKindNum = 4, w1_4_ZRobotAtt = 5;
	public static float w1_4_hottime = 30f, w1_4_PowerStoneRespawnTime = 5f;
	public static float w1_4_EnemyRespawnTime = 3f, w1_4_EnemyAddRespawnTime = 0.5f, w1_4_DivideRespawnTime = 1f;
	/// <summary>
	/// Rows start at 3, so rows 3 and 0 get three enemies.
	/// </summary>
	public static readonly int[,] w1_4_Scenario = Scenario(w1_4_EnemyKindNum, 3, 3);
	public static int w1_5_StartEnemyKind = 0, w1_5_EnemyKindNum = 4, w1_5_ZRobotAtt = 5;
	public static float w1_5_hottime = 30f, w1_5_PowerStoneRespawnTime = 5f;
	public static float w1_5_EnemyRespawnTime = 3f, w1_5_EnemyAddRespawnTime = 0.5f, w1_5_DivideRespawnTime = 1f;
	/// <summary>
	/// Built with the same arguments as wave 1, so equal contents but a separate array.
	/// </summary>
	public static readonly int[,] w1_5_Scenario = Scenario(w1_5_EnemyKindNum, 3, 0);
	public static int w1_6_StartEnemyKind = 0, w1_6_EnemyKindNum = 4, w1_6_ZRobotAtt = 5;
	public static float w1_6_hottime = 30f, w1_6_PowerStoneRespawnTime = 5f;
	public static float w1_6_EnemyRespawnTime = 2f, w1_6_EnemyAddRespawnTime = 0.5f, w1_6_DivideRespawnTime = 1f;
	/// <summary>
	/// From wave 6 the interval is 2: 14 enemies at seconds 2, 4, ... 28, the last 2 s before the
	/// end marker at 30. Rows 1 and 2 get four each and rows 3 and 0 three; path codes run 1, 2, 3,
	/// 4, 2, 3, 4, 1, 3, 4, 1, 2, 4, 1.
	/// </summary>
	public static readonly int[,] w1_6_Scenario = Scenario(w1_6_EnemyKindNum, 2, 1);
	public static int w1_7_StartEnemyKind = 0, w1_7_EnemyKindNum = 4, w1_7_ZRobotAtt = 5;
	public static float w1_7_hottime = 30f, w1_7_PowerStoneRespawnTime = 5f;
	public static float w1_7_EnemyRespawnTime = 2f, w1_7_EnemyAddRespawnTime = 0.5f, w1_7_DivideRespawnTime = 1f;
	/// <summary>
	/// Rows start at 2, so rows 2 and 3 get four enemies.
	/// </summary>
	public static readonly int[,] w1_7_Scenario = Scenario(w1_7_EnemyKindNum, 2, 2);
	public static int w1_8_StartEnemyKind = 0, w1_8_EnemyKindNum = 4, w1_8_ZRobotAtt = 5;
	public static float w1_8_hottime = 30f, w1_8_PowerStoneRespawnTime = 5f;
	public static float w1_8_EnemyRespawnTime = 2f, w1_8_EnemyAddRespawnTime = 0.5f, w1_8_DivideRespawnTime = 1f;
	/// <summary>
	/// Rows start at 3: rows 3 and 0 get four.
	/// </summary>
	public static readonly int[,] w1_8_Scenario = Scenario(w1_8_EnemyKindNum, 2, 3);
	public static int w1_9_StartEnemyKind = 0, w1_9_EnemyKindNum = 4, w1_9_ZRobotAtt = 5;
	public static float w1_9_hottime = 30f, w1_9_PowerStoneRespawnTime = 5f;
	public static float w1_9_EnemyRespawnTime = 2f, w1_9_EnemyAddRespawnTime = 0.5f, w1_9_DivideRespawnTime = 1f;
	/// <summary>
	/// Rows start at 0: rows 0 and 1 get four, rows 2 and 3 three.
	/// </summary>
	public static readonly int[,] w1_9_Scenario = Scenario(w1_9_EnemyKindNum, 2, 0);
	public static int w1_10_StartEnemyKind = 0, w1_10_EnemyKindNum = 4, w1_10_ZRobotAtt = 5;
	public static float w1_10_hottime = 30f, w1_10_PowerStoneRespawnTime = 5f;
	public static float w1_10_EnemyRespawnTime = 2f, w1_10_EnemyAddRespawnTime = 0.5f, w1_10_DivideRespawnTime = 1f;
	/// <summary>
	/// Same arguments as wave 6, so the same contents.
	/// </summary>
	public static readonly int[,] w1_10_Scenario = Scenario(w1_10_EnemyKindNum, 2, 1);
	// boss wave
	public static int w1_11_StartEnemyKind = 0, w1_11_EnemyKindNum = 4, w1_11_ZRobotAtt = 5;
	/// <summary>
	/// A boss wave has no wS_11_Scenario; its spawns come from the bossScenario tables.
	/// PowerStoneRespawnTime is 12 s here against 5 s in waves 1-10, in every stage.
	/// </summary>
	public static float w1_11_hottime = 30f, w1_11_PowerStoneRespawnTime = 12f;
	public static float w1_11_EnemyRespawnTime = 3f, w1_11_EnemyAddRespawnTime = 0.5f, w1_11_DivideRespawnTime = 1f;
	
	// Stage 2: kinds 0-6 (MARINE_A .. SKYROBOT_A)
	public static int w2_1_EnemyHP = 20, w2_1_EnemyAddHP = 2, w2_1_EnemyAttRatio = 10;
	/// <summary>
	/// Seven kinds. With interval 3 the ten spawns cover the seven rows once and then three rows
	/// again: w2_1 spawns rows 0-6, then 0, 1, 2.
	/// </summary>
	public static int w2_1_StartEnemyKind = 0, w2_1_EnemyKindNum = 7, w2_1_ZRobotAtt = 5;
	public static float w2_1_hottime = 30f, w2_1_PowerStoneRespawnTime = 5f;
	public static float w2_1_EnemyRespawnTime = 3f, w2_1_EnemyAddRespawnTime = 0.5f, w2_1_DivideRespawnTime = 1f;
	/// <summary>
	/// Path codes for kinds 7: n 0-6 give 1, 2, 3, 4, 1, 2, 3 and n 7-9, shifted one by n / 7, give
	/// 1, 2, 3; so each repeated row gets the same code twice.
	/// </summary>
	public static readonly int[,] w2_1_Scenario = Scenario(w2_1_EnemyKindNum, 3, 0);
	public static int w2_2_StartEnemyKind = 0, w2_2_EnemyKindNum = 7, w2_2_ZRobotAtt = 5;
	public static float w2_2_hottime = 30f, w2_2_PowerStoneRespawnTime = 5f;
	public static float w2_2_EnemyRespawnTime = 3f, w2_2_EnemyAddRespawnTime = 0.5f, w2_2_DivideRespawnTime = 1f;
	public static readonly int[,] w2_2_Scenario = Scenario(w2_2_EnemyKindNum, 3, 1);
	public static int w2_3_StartEnemyKind = 0, w2_3_EnemyKindNum = 7, w2_3_ZRobotAtt = 5;
	public static float w2_3_hottime = 30f, w2_3_PowerStoneRespawnTime = 5f;
	public static float w2_3_EnemyRespawnTime = 3f, w2_3_EnemyAddRespawnTime = 0.5f, w2_3_DivideRespawnTime = 1f;
	public static readonly int[,] w2_3_Scenario = Scenario(w2_3_EnemyKindNum, 3, 2);
	public static int w2_4_StartEnemyKind = 0, w2_4_EnemyKindNum = 7, w2_4_ZRobotAtt = 5;
	public static float w2_4_hottime = 30f, w2_4_PowerStoneRespawnTime = 5f;
	public static float w2_4_EnemyRespawnTime = 3f, w2_4_EnemyAddRespawnTime = 0.5f, w2_4_DivideRespawnTime = 1f;
	public static readonly int[,] w2_4_Scenario = Scenario(w2_4_EnemyKindNum, 3, 3);
	public static int w2_5_StartEnemyKind = 0, w2_5_EnemyKindNum = 7, w2_5_ZRobotAtt = 5;
	public static float w2_5_hottime = 30f, w2_5_PowerStoneRespawnTime = 5f;
	public static float w2_5_EnemyRespawnTime = 3f, w2_5_EnemyAddRespawnTime = 0.5f, w2_5_DivideRespawnTime = 1f;
	/// <summary>
	/// firstRow 4: rows 4, 5 and 6 get two enemies.
	/// </summary>
	public static readonly int[,] w2_5_Scenario = Scenario(w2_5_EnemyKindNum, 3, 4);
	public static int w2_6_StartEnemyKind = 0, w2_6_EnemyKindNum = 7, w2_6_ZRobotAtt = 5;
	public static float w2_6_hottime = 30f, w2_6_PowerStoneRespawnTime = 5f;
	public static float w2_6_EnemyRespawnTime = 2f, w2_6_EnemyAddRespawnTime = 0.5f, w2_6_DivideRespawnTime = 1f;
	/// <summary>
	/// Interval 2 with kinds 7: 14 spawns, so each row gets exactly two, starting at row 5 and
	/// wrapping to 0 after row 6.
	/// </summary>
	public static readonly int[,] w2_6_Scenario = Scenario(w2_6_EnemyKindNum, 2, 5);
	public static int w2_7_StartEnemyKind = 0, w2_7_EnemyKindNum = 7, w2_7_ZRobotAtt = 5;
	public static float w2_7_hottime = 30f, w2_7_PowerStoneRespawnTime = 5f;
	public static float w2_7_EnemyRespawnTime = 2f, w2_7_EnemyAddRespawnTime = 0.5f, w2_7_DivideRespawnTime = 1f;
	/// <summary>
	/// Rows start at 6: 6, 0, 1, ... 5, twice round.
	/// </summary>
	public static readonly int[,] w2_7_Scenario = Scenario(w2_7_EnemyKindNum, 2, 6);
	public static int w2_8_StartEnemyKind = 0, w2_8_EnemyKindNum = 7, w2_8_ZRobotAtt = 5;
	public static float w2_8_hottime = 30f, w2_8_PowerStoneRespawnTime = 5f;
	public static float w2_8_EnemyRespawnTime = 2f, w2_8_EnemyAddRespawnTime = 0.5f, w2_8_DivideRespawnTime = 1f;
	/// <summary>
	/// From wave 8 firstRow starts over at 0, 1, 2; each row still gets two enemies.
	/// </summary>
	public static readonly int[,] w2_8_Scenario = Scenario(w2_8_EnemyKindNum, 2, 0);
	public static int w2_9_StartEnemyKind = 0, w2_9_EnemyKindNum = 7, w2_9_ZRobotAtt = 5;
	public static float w2_9_hottime = 30f, w2_9_PowerStoneRespawnTime = 5f;
	public static float w2_9_EnemyRespawnTime = 2f, w2_9_EnemyAddRespawnTime = 0.5f, w2_9_DivideRespawnTime = 1f;
	/// <summary>
	/// Rows from 1: 1-6, then 0, twice round.
	/// </summary>
	public static readonly int[,] w2_9_Scenario = Scenario(w2_9_EnemyKindNum, 2, 1);
	public static int w2_10_StartEnemyKind = 0, w2_10_EnemyKindNum = 7, w2_10_ZRobotAtt = 5;
	public static float w2_10_hottime = 30f, w2_10_PowerStoneRespawnTime = 5f;
	public static float w2_10_EnemyRespawnTime = 2f, w2_10_EnemyAddRespawnTime = 0.5f, w2_10_DivideRespawnTime = 1f;
	/// <summary>
	/// Last normal wave of stage 2: rows from 2, two enemies each, end marker at second 30.
	/// </summary>
	public static readonly int[,] w2_10_Scenario = Scenario(w2_10_EnemyKindNum, 2, 2);
	// boss wave
	public static int w2_11_StartEnemyKind = 0, w2_11_EnemyKindNum = 7, w2_11_ZRobotAtt = 5;
	public static float w2_11_hottime = 30f, w2_11_PowerStoneRespawnTime = 12f;
	public static float w2_11_EnemyRespawnTime = 3f, w2_11_EnemyAddRespawnTime = 0.5f, w2_11_DivideRespawnTime = 1f;
	
	// Stage 3: kinds 0-9 (MARINE_A .. TERMINATOR_A)
	public static int w3_1_EnemyHP = 25, w3_1_EnemyAddHP = 2, w3_1_EnemyAttRatio = 10;
	/// <summary>
	/// Ten kinds: with interval 3 the ten spawns put exactly one enemy on each row, so every kind
	/// appears once per wave in waves 1-5.
	/// </summary>
	public static int w3_1_StartEnemyKind = 0, w3_1_EnemyKindNum = 10, w3_1_ZRobotAtt = 5;
	public static float w3_1_hottime = 30f, w3_1_PowerStoneRespawnTime = 5f;
	public static float w3_1_EnemyRespawnTime = 3f, w3_1_EnemyAddRespawnTime = 0.5f, w3_1_DivideRespawnTime = 1f;
	/// <summary>
	/// Path codes 1, 2, 3, 4, 1, 2, 3, 4, 1, 2 for rows 0-9; n / 10 stays 0 until n reaches 10.
	/// </summary>
	public static readonly int[,] w3_1_Scenario = Scenario(w3_1_EnemyKindNum, 3, 0);
	public static int w3_2_StartEnemyKind = 0, w3_2_EnemyKindNum = 10, w3_2_ZRobotAtt = 5;
	public static float w3_2_hottime = 30f, w3_2_PowerStoneRespawnTime = 5f;
	public static float w3_2_EnemyRespawnTime = 3f, w3_2_EnemyAddRespawnTime = 0.5f, w3_2_DivideRespawnTime = 1f;
	public static readonly int[,] w3_2_Scenario = Scenario(w3_2_EnemyKindNum, 3, 1);
	public static int w3_3_StartEnemyKind = 0, w3_3_EnemyKindNum = 10, w3_3_ZRobotAtt = 5;
	public static float w3_3_hottime = 30f, w3_3_PowerStoneRespawnTime = 5f;
	public static float w3_3_EnemyRespawnTime = 3f, w3_3_EnemyAddRespawnTime = 0.5f, w3_3_DivideRespawnTime = 1f;
	/// <summary>
	/// Rows 2-9 then 0-1, one enemy each.
	/// </summary>
	public static readonly int[,] w3_3_Scenario = Scenario(w3_3_EnemyKindNum, 3, 2);
	public static int w3_4_StartEnemyKind = 0, w3_4_EnemyKindNum = 10, w3_4_ZRobotAtt = 5;
	public static float w3_4_hottime = 30f, w3_4_PowerStoneRespawnTime = 5f;
	public static float w3_4_EnemyRespawnTime = 3f, w3_4_EnemyAddRespawnTime = 0.5f, w3_4_DivideRespawnTime = 1f;
	public static readonly int[,] w3_4_Scenario = Scenario(w3_4_EnemyKindNum, 3, 3);
	public static int w3_5_StartEnemyKind = 0, w3_5_EnemyKindNum = 10, w3_5_ZRobotAtt = 5;
	public static float w3_5_hottime = 30f, w3_5_PowerStoneRespawnTime = 5f;
	public static float w3_5_EnemyRespawnTime = 3f, w3_5_EnemyAddRespawnTime = 0.5f, w3_5_DivideRespawnTime = 1f;
	/// <summary>
	/// Rows 4-9 then 0-3, one enemy each.
	/// </summary>
	public static readonly int[,] w3_5_Scenario = Scenario(w3_5_EnemyKindNum, 3, 4);
	public static int w3_6_StartEnemyKind = 0, w3_6_EnemyKindNum = 10, w3_6_ZRobotAtt = 5;
	public static float w3_6_hottime = 30f, w3_6_PowerStoneRespawnTime = 5f;
	public static float w3_6_EnemyRespawnTime = 2f, w3_6_EnemyAddRespawnTime = 0.5f, w3_6_DivideRespawnTime = 1f;
	/// <summary>
	/// Interval 2: 14 spawns, so the first four rows of the cycle, 5-8 here, get a second enemy; n
	/// 10-13 use codes 4, 1, 2, 3 after the n / 10 shift.
	/// </summary>
	public static readonly int[,] w3_6_Scenario = Scenario(w3_6_EnemyKindNum, 2, 5);
	public static int w3_7_StartEnemyKind = 0, w3_7_EnemyKindNum = 10, w3_7_ZRobotAtt = 5;
	public static float w3_7_hottime = 30f, w3_7_PowerStoneRespawnTime = 5f;
	public static float w3_7_EnemyRespawnTime = 2f, w3_7_EnemyAddRespawnTime = 0.5f, w3_7_DivideRespawnTime = 1f;
	public static readonly int[,] w3_7_Scenario = Scenario(w3_7_EnemyKindNum, 2, 6);
	public static int w3_8_StartEnemyKind = 0, w3_8_EnemyKindNum = 10, w3_8_ZRobotAtt = 5;
	public static float w3_8_hottime = 30f, w3_8_PowerStoneRespawnTime = 5f;
	public static float w3_8_EnemyRespawnTime = 2f, w3_8_EnemyAddRespawnTime = 0.5f, w3_8_DivideRespawnTime = 1f;
	public static readonly int[,] w3_8_Scenario = Scenario(w3_8_EnemyKindNum, 2, 7);
	public static int w3_9_StartEnemyKind = 0, w3_9_EnemyKindNum = 10, w3_9_ZRobotAtt = 5;
	public static float w3_9_hottime = 30f, w3_9_PowerStoneRespawnTime = 5f;
	public static float w3_9_EnemyRespawnTime = 2f, w3_9_EnemyAddRespawnTime = 0.5f, w3_9_DivideRespawnTime = 1f;
	public static readonly int[,] w3_9_Scenario = Scenario(w3_9_EnemyKindNum, 2, 8);
	public static int w3_10_StartEnemyKind = 0, w3_10_EnemyKindNum = 10, w3_10_ZRobotAtt = 5;
	public static float w3_10_hottime = 30f, w3_10_PowerStoneRespawnTime = 5f;
	public static float w3_10_EnemyRespawnTime = 2f, w3_10_EnemyAddRespawnTime = 0.5f, w3_10_DivideRespawnTime = 1f;
	/// <summary>
	/// firstRow 9: rows 9, 0, 1 and 2 get the second enemy.
	/// </summary>
	public static readonly int[,] w3_10_Scenario = Scenario(w3_10_EnemyKindNum, 2, 9);
	// boss wave
	public static int w3_11_StartEnemyKind = 0, w3_11_EnemyKindNum = 10, w3_11_ZRobotAtt = 5;
	public static float w3_11_hottime = 30f, w3_11_PowerStoneRespawnTime = 12f;
	public static float w3_11_EnemyRespawnTime = 3f, w3_11_EnemyAddRespawnTime = 0.5f;
	
	// Stage 4: kinds 0-13 (MARINE_A .. SKYROBOT_B)
	public static int w4_1_EnemyHP = 30, w4_1_EnemyAddHP = 2, w4_1_EnemyAttRatio = 10;
	/// <summary>
	/// Fourteen kinds: from here a wave no longer reaches every row. With interval 3 only ten rows
	/// spawn, so w4_1 never spawns kinds 10-13.
	/// </summary>
	public static int w4_1_StartEnemyKind = 0, w4_1_EnemyKindNum = 14, w4_1_ZRobotAtt = 5;
	public static float w4_1_hottime = 30f, w4_1_PowerStoneRespawnTime = 5f;
	public static float w4_1_EnemyRespawnTime = 3f, w4_1_EnemyAddRespawnTime = 0.5f, w4_1_DivideRespawnTime = 1f;
	/// <summary>
	/// Rows 0-9, path codes 1, 2, 3, 4 repeating: 1, 2, 3, 4, 1, 2, 3, 4, 1, 2.
	/// </summary>
	public static readonly int[,] w4_1_Scenario = Scenario(w4_1_EnemyKindNum, 3, 0);
	public static int w4_2_StartEnemyKind = 0, w4_2_EnemyKindNum = 14, w4_2_ZRobotAtt = 5;
	public static float w4_2_hottime = 30f, w4_2_PowerStoneRespawnTime = 5f;
	public static float w4_2_EnemyRespawnTime = 3f, w4_2_EnemyAddRespawnTime = 0.5f, w4_2_DivideRespawnTime = 1f;
	public static readonly int[,] w4_2_Scenario = Scenario(w4_2_EnemyKindNum, 3, 1);
	public static int w4_3_StartEnemyKind = 0, w4_3_EnemyKindNum = 14, w4_3_ZRobotAtt = 5;
	public static float w4_3_hottime = 30f, w4_3_PowerStoneRespawnTime = 5f;
	public static float w4_3_EnemyRespawnTime = 3f, w4_3_EnemyAddRespawnTime = 0.5f, w4_3_DivideRespawnTime = 1f;
	public static readonly int[,] w4_3_Scenario = Scenario(w4_3_EnemyKindNum, 3, 2);
	public static int w4_4_StartEnemyKind = 0, w4_4_EnemyKindNum = 14, w4_4_ZRobotAtt = 5;
	public static float w4_4_hottime = 30f, w4_4_PowerStoneRespawnTime = 5f;
	public static float w4_4_EnemyRespawnTime = 3f, w4_4_EnemyAddRespawnTime = 0.5f, w4_4_DivideRespawnTime = 1f;
	public static readonly int[,] w4_4_Scenario = Scenario(w4_4_EnemyKindNum, 3, 3);
	public static int w4_5_StartEnemyKind = 0, w4_5_EnemyKindNum = 14, w4_5_ZRobotAtt = 5;
	public static float w4_5_hottime = 30f, w4_5_PowerStoneRespawnTime = 5f;
	public static float w4_5_EnemyRespawnTime = 3f, w4_5_EnemyAddRespawnTime = 0.5f, w4_5_DivideRespawnTime = 1f;
	/// <summary>
	/// Rows 4-13; rows 0-3 stay empty this wave.
	/// </summary>
	public static readonly int[,] w4_5_Scenario = Scenario(w4_5_EnemyKindNum, 3, 4);
	public static int w4_6_StartEnemyKind = 0, w4_6_EnemyKindNum = 14, w4_6_ZRobotAtt = 5;
	public static float w4_6_hottime = 30f, w4_6_PowerStoneRespawnTime = 5f;
	public static float w4_6_EnemyRespawnTime = 2f, w4_6_EnemyAddRespawnTime = 0.5f, w4_6_DivideRespawnTime = 1f;
	/// <summary>
	/// Interval 2: 14 spawns, one per row, all 14 kinds once, rows 5-13 then 0-4; n / 14 stays 0,
	/// so codes cycle 1-4 plainly.
	/// </summary>
	public static readonly int[,] w4_6_Scenario = Scenario(w4_6_EnemyKindNum, 2, 5);
	public static int w4_7_StartEnemyKind = 0, w4_7_EnemyKindNum = 14, w4_7_ZRobotAtt = 5;
	public static float w4_7_hottime = 30f, w4_7_PowerStoneRespawnTime = 5f;
	public static float w4_7_EnemyRespawnTime = 2f, w4_7_EnemyAddRespawnTime = 0.5f, w4_7_DivideRespawnTime = 1f;
	/// <summary>
	/// Rows 6-13 then 0-5, one each.
	/// </summary>
	public static readonly int[,] w4_7_Scenario = Scenario(w4_7_EnemyKindNum, 2, 6);
	public static int w4_8_StartEnemyKind = 0, w4_8_EnemyKindNum = 14, w4_8_ZRobotAtt = 5;
	public static float w4_8_hottime = 30f, w4_8_PowerStoneRespawnTime = 5f;
	public static float w4_8_EnemyRespawnTime = 2f, w4_8_EnemyAddRespawnTime = 0.5f, w4_8_DivideRespawnTime = 1f;
	public static readonly int[,] w4_8_Scenario = Scenario(w4_8_EnemyKindNum, 2, 7);
	public static int w4_9_StartEnemyKind = 0, w4_9_EnemyKindNum = 14, w4_9_ZRobotAtt = 5;
	public static float w4_9_hottime = 30f, w4_9_PowerStoneRespawnTime = 5f;
	public static float w4_9_EnemyRespawnTime = 2f, w4_9_EnemyAddRespawnTime = 0.5f, w4_9_DivideRespawnTime = 1f;
	public static readonly int[,] w4_9_Scenario = Scenario(w4_9_EnemyKindNum, 2, 8);
	public static int w4_10_StartEnemyKind = 0, w4_10_EnemyKindNum = 14, w4_10_ZRobotAtt = 5;
	public static float w4_10_hottime = 30f, w4_10_PowerStoneRespawnTime = 5f;
	public static float w4_10_EnemyRespawnTime = 2f, w4_10_EnemyAddRespawnTime = 0.5f, w4_10_DivideRespawnTime = 1f;
	/// <summary>
	/// Rows 9-13 then 0-8, one each.
	/// </summary>
	public static readonly int[,] w4_10_Scenario = Scenario(w4_10_EnemyKindNum, 2, 9);
	// boss wave
	public static int w4_11_StartEnemyKind = 0, w4_11_EnemyKindNum = 14, w4_11_ZRobotAtt = 5;
	public static float w4_11_hottime = 30f, w4_11_PowerStoneRespawnTime = 12f;
	public static float w4_11_EnemyRespawnTime = 3f, w4_11_EnemyAddRespawnTime = 0.5f;
	
	// Stage 5: kinds 0-17 (MARINE_A .. LANDROBOT_C)
	public static int w5_1_EnemyHP = 35, w5_1_EnemyAddHP = 2, w5_1_EnemyAttRatio = 10;
	/// <summary>
	/// Eighteen kinds, every normal enemy: interval 3 spawns reach 10 rows and interval 2 spawns
	/// 14, so each wave of stage 5 leaves 8 or 4 kinds out.
	/// </summary>
	public static int w5_1_StartEnemyKind = 0, w5_1_EnemyKindNum = 18, w5_1_ZRobotAtt = 5;
	public static float w5_1_hottime = 30f, w5_1_PowerStoneRespawnTime = 5f;
	public static float w5_1_EnemyRespawnTime = 3f, w5_1_EnemyAddRespawnTime = 0.5f, w5_1_DivideRespawnTime = 1f;
	/// <summary>
	/// Rows 0-9; kinds 10-17 never spawn in wave 1.
	/// </summary>
	public static readonly int[,] w5_1_Scenario = Scenario(w5_1_EnemyKindNum, 3, 0);
	public static int w5_2_StartEnemyKind = 0, w5_2_EnemyKindNum = 18, w5_2_ZRobotAtt = 5;
	public static float w5_2_hottime = 30f, w5_2_PowerStoneRespawnTime = 5f;
	public static float w5_2_EnemyRespawnTime = 3f, w5_2_EnemyAddRespawnTime = 0.5f, w5_2_DivideRespawnTime = 1f;
	public static readonly int[,] w5_2_Scenario = Scenario(w5_2_EnemyKindNum, 3, 1);
	public static int w5_3_StartEnemyKind = 0, w5_3_EnemyKindNum = 18, w5_3_ZRobotAtt = 5;
	public static float w5_3_hottime = 30f, w5_3_PowerStoneRespawnTime = 5f;
	public static float w5_3_EnemyRespawnTime = 3f, w5_3_EnemyAddRespawnTime = 0.5f, w5_3_DivideRespawnTime = 1f;
	public static readonly int[,] w5_3_Scenario = Scenario(w5_3_EnemyKindNum, 3, 2);
	public static int w5_4_StartEnemyKind = 0, w5_4_EnemyKindNum = 18, w5_4_ZRobotAtt = 5;
	public static float w5_4_hottime = 30f, w5_4_PowerStoneRespawnTime = 5f;
	public static float w5_4_EnemyRespawnTime = 3f, w5_4_EnemyAddRespawnTime = 0.5f, w5_4_DivideRespawnTime = 1f;
	public static readonly int[,] w5_4_Scenario = Scenario(w5_4_EnemyKindNum, 3, 3);
	public static int w5_5_StartEnemyKind = 0, w5_5_EnemyKindNum = 18, w5_5_ZRobotAtt = 5;
	public static float w5_5_hottime = 30f, w5_5_PowerStoneRespawnTime = 5f;
	public static float w5_5_EnemyRespawnTime = 3f, w5_5_EnemyAddRespawnTime = 0.5f, w5_5_DivideRespawnTime = 1f;
	/// <summary>
	/// Rows 4-13; rows 0-3 and 14-17 stay empty.
	/// </summary>
	public static readonly int[,] w5_5_Scenario = Scenario(w5_5_EnemyKindNum, 3, 4);
	public static int w5_6_StartEnemyKind = 0, w5_6_EnemyKindNum = 18, w5_6_ZRobotAtt = 5;
	public static float w5_6_hottime = 30f, w5_6_PowerStoneRespawnTime = 5f;
	public static float w5_6_EnemyRespawnTime = 2f, w5_6_EnemyAddRespawnTime = 0.5f, w5_6_DivideRespawnTime = 1f;
	/// <summary>
	/// Rows 5-17 then 0, 14 enemies; rows 1-4 stay empty.
	/// </summary>
	public static readonly int[,] w5_6_Scenario = Scenario(w5_6_EnemyKindNum, 2, 5);
	public static int w5_7_StartEnemyKind = 0, w5_7_EnemyKindNum = 18, w5_7_ZRobotAtt = 5;
	public static float w5_7_hottime = 30f, w5_7_PowerStoneRespawnTime = 5f;
	public static float w5_7_EnemyRespawnTime = 2f, w5_7_EnemyAddRespawnTime = 0.5f, w5_7_DivideRespawnTime = 1f;
	public static readonly int[,] w5_7_Scenario = Scenario(w5_7_EnemyKindNum, 2, 6);
	public static int w5_8_StartEnemyKind = 0, w5_8_EnemyKindNum = 18, w5_8_ZRobotAtt = 5;
	public static float w5_8_hottime = 30f, w5_8_PowerStoneRespawnTime = 5f;
	public static float w5_8_EnemyRespawnTime = 2f, w5_8_EnemyAddRespawnTime = 0.5f, w5_8_DivideRespawnTime = 1f;
	public static readonly int[,] w5_8_Scenario = Scenario(w5_8_EnemyKindNum, 2, 7);
	public static int w5_9_StartEnemyKind = 0, w5_9_EnemyKindNum = 18, w5_9_ZRobotAtt = 5;
	public static float w5_9_hottime = 30f, w5_9_PowerStoneRespawnTime = 5f;
	public static float w5_9_EnemyRespawnTime = 2f, w5_9_EnemyAddRespawnTime = 0.5f, w5_9_DivideRespawnTime = 1f;
	public static readonly int[,] w5_9_Scenario = Scenario(w5_9_EnemyKindNum, 2, 8);
	public static int w5_10_StartEnemyKind = 0, w5_10_EnemyKindNum = 18, w5_10_ZRobotAtt = 5;
	public static float w5_10_hottime = 30f, w5_10_PowerStoneRespawnTime = 5f;
	public static float w5_10_EnemyRespawnTime = 2f, w5_10_EnemyAddRespawnTime = 0.5f, w5_10_DivideRespawnTime = 1f;
	/// <summary>
	/// Rows 9-17 then 0-4; rows 5-8 stay empty.
	/// </summary>
	public static readonly int[,] w5_10_Scenario = Scenario(w5_10_EnemyKindNum, 2, 9);
	// boss wave
	public static int w5_11_StartEnemyKind = 0, w5_11_EnemyKindNum = 18, w5_11_ZRobotAtt = 5;
	/// <summary>
	/// The stage 5 boss wave keeps all 18 kinds; PowerStoneRespawnTime is 12, as in every boss
	/// wave.
	/// </summary>
	public static float w5_11_hottime = 30f, w5_11_PowerStoneRespawnTime = 12f;
	public static float w5_11_EnemyRespawnTime = 3f, w5_11_EnemyAddRespawnTime = 0.5f;
	
	/// <summary>
	/// Also the first column of the end marker: spawns stop at second 28 or 29, depending on
	/// interval, and 9 follows at 30.
	/// </summary>
	const int WAVE_LENGTH = 30;		// seconds of spawning in a normal wave
	const int END_COLUMNS = 10;		// 9 in this many trailing columns, in case a second is skipped
	
	// Normal wave: from second 2 one enemy every `interval` s, rows cycling from firstRow through the
	// wave's kinds, path codes cycling 1-4; then the end marker.
	static int[,] Scenario(int kinds, int interval, int firstRow) {
		// Rows come from GlobalEnemy.ENEMYMAX_, which must be at least kinds or row indexing
		// throws; 40 columns, seconds 0-39. Every cell starts at 0, so seconds 0 and 1 and rows at
		// or past kinds stay empty.
		int[,] table = new int[GlobalEnemy.ENEMYMAX_, WAVE_LENGTH + END_COLUMNS];
		// n counts spawns: interval 3 gives n 0-9 (seconds 2-29), interval 2 gives n 0-13 (seconds
		// 2-28).
		for(int t = 2, n = 0; t < WAVE_LENGTH; t += interval, n++) {
			// The row wraps by % kinds, so kinds 0 would throw DivideByZeroException. The n /
			// kinds term bumps the path code by one after each full pass over the rows: with kinds
			// 4, row 0 gets n 0, 4, 8 and codes 1, 2, 3 instead of 1, 1, 1.
			table[(firstRow + n) % kinds, t] = 1 + (n + n / kinds) % 4;
		}
		for(int t = WAVE_LENGTH; t < WAVE_LENGTH + END_COLUMNS; t++) {
			// Only row 0 carries the 9s, in all ten columns 30-39.
			table[0, t] = 9;
		}
		return table;
	}
	
	// Boss wave: read for seconds 0-29, then swapped; no end marker. One enemy every 15 s from firstSecond
	// (the boss is the fight; the few escorts still reach the wall if ignored).
	static int[,] BossScenario(int kinds, int firstSecond) {
		// 32 columns; the loop stops at t < 30, so columns 30 and 31 always stay 0.
		int[,] table = new int[GlobalEnemy.ENEMYMAX_, 32];
		// t steps by 15: firstSecond 1 gives seconds 1 and 16, firstSecond 2 gives 2 and 17; at
		// most two spawns, n 0 and 1.
		for(int t = firstSecond, n = 0; t < 30; t += 15, n++) {
			// n % kinds keeps rows 0 and 1 for any kinds of 2 or more; for firstSecond 2, n 0
			// gives 1 + 2 = 3 and n 1 gives 1 + 3 = 4.
			table[n % kinds, t] = 1 + (n + firstSecond) % 4;
		}
		return table;
	}
}
