using UnityEngine;

public class BOOSTER_A : BOOSTER
{
	void Awake()
	{
		s_Kind = NormalEnemyKind.BOOSTER_A;
		//타워랑 처음 부딛히는 거리
		startAttPositionX = nextAttPositionX = positionX[3];
				
		this.initBooster();		
	}
}
