/*
 * Tags the bullet with the LANDROBOT_B kind, which feeds the base damage formula.
 */
using UnityEngine;

public class LANDROBOT_B_Bullet : NormalEnemyBullet {
	public override void setAtt() {
		s_Kind = NormalEnemyKind.LANDROBOT_B;
	}
}
