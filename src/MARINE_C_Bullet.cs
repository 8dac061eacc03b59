/*
 * Tags the bullet with the MARINE_C kind, which feeds the base damage formula.
 */
using UnityEngine;

public class MARINE_C_Bullet : NormalEnemyBullet {
	public override void setAtt() {
		s_Kind = NormalEnemyKind.MARINE_C;
	}
}
