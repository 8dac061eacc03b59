/*
 * Tags the bullet with the SKYROBOT_B kind, which feeds the base damage formula.
 */
using UnityEngine;

public class SKYROBOT_B_Bullet : NormalEnemyBullet {
	public override void setAtt() {
		s_Kind = NormalEnemyKind.SKYROBOT_B;
	}
}
