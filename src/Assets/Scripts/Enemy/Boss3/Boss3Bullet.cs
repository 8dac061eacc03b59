/*
 * Sets m_Att from GameDB.Boss3Att_no and multiplies it by infinityLevel or survivalLevel in those
 * modes; other modes keep the base value.
 */
using UnityEngine;

public class Boss3Bullet : BossBullet {

    protected override void setEachBullet()
    {
		m_Att = GameDB.Boss3Att_no;
		if (UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY)
		{
			m_Att = m_Att * UserInfo.infinityLevel;
		}
		else if (UserInfo.gameMode == GlobalValue.GAME_MODE_SURVIVAL)
		{
			m_Att = m_Att * UserInfo.survivalLevel;
		}
    }

	void Start () {
	}
}
