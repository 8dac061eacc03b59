/*
 * Tags the bullet with the BOOSTER_B kind, which feeds the base damage formula.
 */
using UnityEngine;

public class BOOSTER_B_Bullet : NormalEnemyBullet {
	public override void setAtt() {
		s_Kind = NormalEnemyKind.BOOSTER_B;
	}
}
