using UnityEngine;

public class Boss5StoneBullet : BossBullet {
	
	
	protected override void setEachBullet() {
		m_Att = GameDB.Boss5Att_pa;
		
		if(UserInfo.gameMode == 2) {
			m_Att *= UserInfo.infinityLevel;
		} else if(UserInfo.gameMode == 3) {
			m_Att *= UserInfo.survivalLevel;
		}
	}
}
