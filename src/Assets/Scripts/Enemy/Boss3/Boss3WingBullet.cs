/*
 * Uses the same mode scaling as Boss3Bullet but starts from GameDB.Boss3Att_pa: 10 at survival
 * level 2 gives 20.
 */
using UnityEngine;

public class Boss3WingBullet : BossBullet {

    protected override void setEachBullet()
    {
		m_Att = GameDB.Boss3Att_pa;
		if (UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY)
		{
			m_Att = m_Att * UserInfo.infinityLevel;
		}
		else if (UserInfo.gameMode == GlobalValue.GAME_MODE_SURVIVAL)
		{
			m_Att = m_Att * UserInfo.survivalLevel;
		}
    }

}
