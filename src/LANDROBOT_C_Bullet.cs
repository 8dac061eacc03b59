/*
 * Tags the bullet with the LANDROBOT_C kind, which feeds the base damage formula.
 */
using UnityEngine;

public class LANDROBOT_C_Bullet : NormalEnemyBullet {
	public override void setAtt() {
		s_Kind = NormalEnemyKind.LANDROBOT_C;
	}
}
