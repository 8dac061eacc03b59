/*
 * Sets the pattern attack, scaled by infinity or survival level, then adds and starts a
 * UVAnimation built from a texture loaded by path from Resources.
 */
using UnityEngine;

public class Boss1SpecialBullet3 : BossBullet
{
	protected override void setEachBullet()
	{
		m_Att = GameDB.Boss1Att_pa;
		
		if (UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY)
		{
			m_Att *= UserInfo.infinityLevel;
		}
		else if (UserInfo.gameMode == GlobalValue.GAME_MODE_SURVIVAL)
		{
			m_Att *= UserInfo.survivalLevel;
		}
		
		UVAnimation ani;
		
		// Resources.Load yields null if this path is absent; the animation is still created with
		// that texture.
		Texture2D aniTexture =
			Resources.Load("NormalEnemy/NINJA_A.fbm/NINJA_A_re") as Texture2D;
		
		ani = gameObject.AddComponent("UVAnimation") as UVAnimation;
		ani.initAnimation(gameObject, aniTexture, 2, 2, 0.4f);
		ani.start();
	}
}
