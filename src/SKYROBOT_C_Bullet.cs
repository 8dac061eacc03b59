/*
 * Tags the bullet with the SKYROBOT_C kind, which feeds the base damage formula.
 */
using UnityEngine;

public class SKYROBOT_C_Bullet : NormalEnemyBullet {
	public override void setAtt() {
		s_Kind = NormalEnemyKind.SKYROBOT_C;
	}
}
