/*
 * On Awake, tags the enemy as BOOSTER_B and sets both attack X positions from positionX[3] before
 * calling initBooster.
 */
using UnityEngine;

public class BOOSTER_B : BOOSTER
{
	void Awake()
	{
		s_Kind = NormalEnemyKind.BOOSTER_B;
		startAttPositionX = nextAttPositionX = positionX[3];
				
		this.initBooster();		
	}
}
