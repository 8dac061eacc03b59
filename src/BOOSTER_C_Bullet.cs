/*
 * Tags the bullet with the BOOSTER_C kind, which feeds the base damage formula.
 */
using UnityEngine;

public class BOOSTER_C_Bullet : NormalEnemyBullet {
	public override void setAtt() {
		s_Kind = NormalEnemyKind.BOOSTER_C;
	}
}
