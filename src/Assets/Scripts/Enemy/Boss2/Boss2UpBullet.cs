using UnityEngine;

public class Boss2UpBullet : BossBullet {
	
	protected override void setEachBullet() {
		m_Att = GameDB.Boss1Att_no;
		if(UserInfo.gameMode == 2) {
			m_Att *= UserInfo.infinityLevel;
		} else if(UserInfo.gameMode == 3) {
			m_Att *= UserInfo.survivalLevel;	
		}
	}
	
	// Use this for initialization
	void Start () {
	}
}
