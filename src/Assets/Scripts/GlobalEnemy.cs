/*
 * Builds two static lookup tables for normal enemies from prefabs assigned in the inspector. When
 * the component wakes, each of its eighteen fields goes into enemyArray at the slot named by the
 * matching NormalEnemyKind constant. The same slot in enemyStringArray gets that constant's name
 * as text, so one index gives both the prefab and its label. Both tables are static, so they can
 * be read without a reference to this component, but only after this Awake has run.
 */
using UnityEngine;

// 普通敵のIDA
public class GlobalEnemy : MonoBehaviour {
	/// <summary>
	/// Six kinds times three variants. This count sets the length of both static tables, so adding
	/// a kind means raising it.
	/// </summary>
	public const int ENEMYMAX_ = 18;
	
	public GameObject booster_A;
	public GameObject booster_B;
	public GameObject booster_C;
	
	public GameObject landrobot_A;
	public GameObject landrobot_B;
	public GameObject landrobot_C;
	
	public GameObject marine_A;
	public GameObject marine_B;
	public GameObject marine_C;
	
	public GameObject ninja_A;
	public GameObject ninja_B;
	public GameObject ninja_C;
	
	public GameObject skyrobot_A;
	public GameObject skyrobot_B;
	public GameObject skyrobot_C;
	
	public GameObject terminator_A;
	public GameObject terminator_B;
	public GameObject terminator_C;
	
	/// <summary>
	/// Shared by all instances. Each slot is null until Awake runs, and a second GlobalEnemy would
	/// overwrite the slots with its own fields.
	/// </summary>
	public static GameObject[] enemyArray = new GameObject[ENEMYMAX_];
	
	// 追加グローバル系
	public static string[] enemyStringArray = new string[ENEMYMAX_];
	
	/// <summary>
	/// Every NormalEnemyKind index used here must be below ENEMYMAX_, or the write throws
	/// IndexOutOfRangeException.
	/// </summary>
	void Awake()
	{
		enemyArray[NormalEnemyKind.BOOSTER_A] = booster_A;
		enemyArray[NormalEnemyKind.BOOSTER_B] = booster_B;
		enemyArray[NormalEnemyKind.BOOSTER_C] = booster_C;
		
		enemyArray[NormalEnemyKind.LANDROBOT_A] = landrobot_A;
		enemyArray[NormalEnemyKind.LANDROBOT_B] = landrobot_B;
		enemyArray[NormalEnemyKind.LANDROBOT_C] = landrobot_C;
		
		enemyArray[NormalEnemyKind.MARINE_A] = marine_A;
		enemyArray[NormalEnemyKind.MARINE_B] = marine_B;
		enemyArray[NormalEnemyKind.MARINE_C] = marine_C;
		
		enemyArray[NormalEnemyKind.NINJA_A] = ninja_A;
		enemyArray[NormalEnemyKind.NINJA_B] = ninja_B;
		enemyArray[NormalEnemyKind.NINJA_C] = ninja_C;
		
		enemyArray[NormalEnemyKind.SKYROBOT_A] = skyrobot_A;
		enemyArray[NormalEnemyKind.SKYROBOT_B] = skyrobot_B;
		enemyArray[NormalEnemyKind.SKYROBOT_C] = skyrobot_C;
		
		enemyArray[NormalEnemyKind.TERMINATOR_A] = terminator_A;
		enemyArray[NormalEnemyKind.TERMINATOR_B] = terminator_B;
		enemyArray[NormalEnemyKind.TERMINATOR_C] = terminator_C;
		
		// Global 系の追加 文字形
		enemyStringArray[NormalEnemyKind.BOOSTER_A] = "BOOSTER_A";
		enemyStringArray[NormalEnemyKind.BOOSTER_B] = "BOOSTER_B";
		enemyStringArray[NormalEnemyKind.BOOSTER_C] = "BOOSTER_C";
		
		enemyStringArray[NormalEnemyKind.LANDROBOT_A] = "LANDROBOT_A";
		enemyStringArray[NormalEnemyKind.LANDROBOT_B] = "LANDROBOT_B";
		enemyStringArray[NormalEnemyKind.LANDROBOT_C] = "LANDROBOT_C";
		
		enemyStringArray[NormalEnemyKind.MARINE_A] = "MARINE_A";
		enemyStringArray[NormalEnemyKind.MARINE_B] = "MARINE_B";
		enemyStringArray[NormalEnemyKind.MARINE_C] = "MARINE_C";
		
		enemyStringArray[NormalEnemyKind.NINJA_A] = "NINJA_A";
		enemyStringArray[NormalEnemyKind.NINJA_B] = "NINJA_B";
		enemyStringArray[NormalEnemyKind.NINJA_C] = "NINJA_C";
		
		enemyStringArray[NormalEnemyKind.SKYROBOT_A] = "SKYROBOT_A";
		enemyStringArray[NormalEnemyKind.SKYROBOT_B] = "SKYROBOT_B";
		enemyStringArray[NormalEnemyKind.SKYROBOT_C] = "SKYROBOT_C";
		
		enemyStringArray[NormalEnemyKind.TERMINATOR_A] = "TERMINATOR_A";
		enemyStringArray[NormalEnemyKind.TERMINATOR_B] = "TERMINATOR_B";
		enemyStringArray[NormalEnemyKind.TERMINATOR_C] = "TERMINATOR_C";
	}
}
