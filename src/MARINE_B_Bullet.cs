/*
 * Tags the bullet with the MARINE_B kind, which feeds the base damage formula.
 */
using UnityEngine;

public class MARINE_B_Bullet : NormalEnemyBullet {
	public override void setAtt() {
		s_Kind = NormalEnemyKind.MARINE_B;
	}
}
