/*
 * On Awake, marks the enemy as BOOSTER_C and sets its start and next attack X to positionX[3],
 * then runs initBooster.
 */
using UnityEngine;

public class BOOSTER_C : BOOSTER
{
	// Use this for initialization
	void Awake()
	{
		s_Kind = NormalEnemyKind.BOOSTER_C;
		startAttPositionX = nextAttPositionX = positionX[3];
				
		this.initBooster();		
	}
}
