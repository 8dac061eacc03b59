/*
 * Sets its kind, starts a spin tween, and stretches the bullet's lifetime to five seconds.
 */
using UnityEngine;

public class NINJA_B_Bullet : NormalEnemyBullet {
	public override void setAtt() {
		s_Kind = NormalEnemyKind.NINJA_B;
		iTween.RotateTo(gameObject, new Vector3(0, 0, 2000), 5);
		// This holds because the base Awake calls setAtt after the 4-second field initializer has
		// run.
		lifeTime = 5;
	}
}
