/*
 * Integer kind indices used as damage multipliers by the bullets. MARINE_A takes its default 0,
 * and NORMALENEMYKIND_ holds the count 18.
 */
using UnityEngine;

public class NormalEnemyKind : MonoBehaviour {
	public static int
	MARINE_A,
	BOOSTER_A = 1,
	NINJA_A = 2,
	MARINE_B = 3,
	BOOSTER_B = 4,
	NINJA_B = 5,
	SKYROBOT_A = 6,
	MARINE_C = 7,
	BOOSTER_C = 8,
	TERMINATOR_A = 9,
	
	LANDROBOT_A = 10,
	NINJA_C = 11,
	TERMINATOR_B = 12,
	SKYROBOT_B = 13,
	LANDROBOT_B = 14,
	TERMINATOR_C = 15,
	SKYROBOT_C = 16,
	LANDROBOT_C = 17,
	
	NORMALENEMYKIND_ = 18;
}
