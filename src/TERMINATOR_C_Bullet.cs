/*
 * Tags the bullet with the TERMINATOR_C kind, which feeds the base damage formula.
 */
using UnityEngine;

public class TERMINATOR_C_Bullet : NormalEnemyBullet {
	public override void setAtt() {
		s_Kind = NormalEnemyKind.TERMINATOR_C;
	}
}
