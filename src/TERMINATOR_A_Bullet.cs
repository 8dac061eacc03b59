/*
 * Tags the bullet with the TERMINATOR_A kind, which feeds the base damage formula.
 */
using UnityEngine;

public class TERMINATOR_A_Bullet : NormalEnemyBullet {
	public override void setAtt() {
		s_Kind = NormalEnemyKind.TERMINATOR_A;
	}
}
