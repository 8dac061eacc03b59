/*
 * Tags the bullet with the SKYROBOT_A kind, which feeds the base damage formula.
 */
using UnityEngine;

public class SKYROBOT_A_Bullet : NormalEnemyBullet {
	public override void setAtt() {
		s_Kind = NormalEnemyKind.SKYROBOT_A;
	}
}
