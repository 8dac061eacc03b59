/*
 * Only sets m_Att from GameDB, multiplied by the infinity or survival level when that mode is
 * active; no animation is added.
 */
using UnityEngine;

public class Boss5StoneBullet : BossBullet {
	
	
	protected override void setEachBullet() {
		m_Att = GameDB.Boss5Att_pa;
		
		if(UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY) {
			m_Att *= UserInfo.infinityLevel;
		} else if(UserInfo.gameMode == GlobalValue.GAME_MODE_SURVIVAL) {
			m_Att *= UserInfo.survivalLevel;
		}
	}
}
