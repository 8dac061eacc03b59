using UnityEngine;

public class Boss5SpecialBullet2 : BossBullet {

	protected override void setEachBullet() {
		m_Att = GameDB.Boss5Att_pa;
		
		if(UserInfo.gameMode == 2) {
			m_Att *= UserInfo.infinityLevel;
		} else if(UserInfo.gameMode == 3) {
			m_Att *= UserInfo.survivalLevel;
		}
		UVAnimation ani;
		Texture2D explo = Resources.Load("NormalEnemy/MARINE_A.fbm/MARINE_A_walk") as Texture2D;
		ani = gameObject.AddComponent("UVAnimation") as UVAnimation;
		ani.initAnimation(gameObject , explo , 2 , 2 , 0.4f);
		ani.start();
	}
}
