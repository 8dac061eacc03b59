/*
 * Tags the bullet with the LANDROBOT_A kind, which feeds the base damage formula.
 */
using UnityEngine;

public class LANDROBOT_A_Bullet : NormalEnemyBullet {
	public override void setAtt() {
		s_Kind = NormalEnemyKind.LANDROBOT_A;
	}
}
