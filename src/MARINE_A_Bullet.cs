/*
 * Tags the bullet with the MARINE_A kind, which is 0, so the per-kind HP term adds nothing.
 */
using UnityEngine;

public class MARINE_A_Bullet : NormalEnemyBullet {
	public override void setAtt() {
		s_Kind = NormalEnemyKind.MARINE_A;
	}
}
