/*
 * Sets the kind and next attack x from positionX[4] before calling initSkyRobot.
 */
using UnityEngine;

public class SKYROBOT_C : SKYROBOT {
	void Awake() {
		s_Kind = NormalEnemyKind.SKYROBOT_C;
		
		nextAttPositionX = positionX[4];
		initSkyRobot();
	}
}
