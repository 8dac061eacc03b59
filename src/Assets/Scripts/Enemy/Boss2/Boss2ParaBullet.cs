using UnityEngine;

public class Boss2ParaBullet : BossBullet {
	
	protected override void setEachBullet() {
		m_Att = GameDB.Boss1Att_pa;
		if(UserInfo.gameMode == 2) {
			m_Att *= UserInfo.infinityLevel;
		} else if(UserInfo.gameMode == 3) {
			m_Att *= UserInfo.survivalLevel;	
		}
	}
}
