/*
 * Sets the kind, and both start and next attack x to positionX[5], then calls initTerminator.
 */
using UnityEngine;

public class TERMINATOR_C : TERMINATOR {
	void Awake() {
		s_Kind = NormalEnemyKind.TERMINATOR_C;
		
		startAttPositionX = nextAttPositionX = positionX[5];
		initTerminator();
	}
}
