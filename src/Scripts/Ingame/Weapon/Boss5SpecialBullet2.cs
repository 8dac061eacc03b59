/*
 * Scales a GameDB attack value by the active mode's level, then starts a UVAnimation component,
 * added by type name and driven by a texture loaded from Resources.
 */
using UnityEngine;

public class Boss5SpecialBullet2 : BossBullet {

	protected override void setEachBullet() {
		m_Att = GameDB.Boss5Att_pa;
		
		if(UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY) {
			m_Att *= UserInfo.infinityLevel;
		} else if(UserInfo.gameMode == GlobalValue.GAME_MODE_SURVIVAL) {
			m_Att *= UserInfo.survivalLevel;
		}
		UVAnimation ani;
		Texture2D aniTexture = Resources.Load("NormalEnemy/MARINE_A.fbm/MARINE_A_walk") as Texture2D;
		ani = gameObject.AddComponent("UVAnimation") as UVAnimation;
		ani.initAnimation(gameObject , aniTexture , 2 , 2 , 0.4f);
		ani.start();
	}
}
