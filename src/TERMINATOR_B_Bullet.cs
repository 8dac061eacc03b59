/*
 * Tags the bullet with the TERMINATOR_B kind, which feeds the base damage formula.
 */
using UnityEngine;

public class TERMINATOR_B_Bullet : NormalEnemyBullet {
	public override void setAtt() {
		s_Kind = NormalEnemyKind.TERMINATOR_B;
	}
}
