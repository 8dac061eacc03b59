/*
 * Tags the bullet with the BOOSTER_A kind, so the base class can scale its damage.
 */
using UnityEngine;

public class BOOSTER_A_Bullet : NormalEnemyBullet {
	public override void setAtt() {
		s_Kind = NormalEnemyKind.BOOSTER_A;
	}
}
