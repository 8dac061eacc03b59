using UnityEngine;

public class Boss2UpDownBullet : BossBullet {
	
	protected override void setEachBullet() {
		m_Att = GameDB.Boss1Att_no;
		if(UserInfo.gameMode == 2) {
			m_Att *= UserInfo.infinityLevel;
		} else if(UserInfo.gameMode == 3) {
			m_Att *= UserInfo.survivalLevel;	
		}
		
		renderer.material.SetTextureScale("_MainTex", new Vector2(0.5f, 1));
	}
	
	// Use this for initialization
	void Start () {
	}
}
