using UnityEngine;

public class Boss3Bullet : BossBullet {

    protected override void setEachBullet()
    {
		m_Att = GameDB.Boss3Att_no;
		if (UserInfo.gameMode == 2)
		{
			m_Att = m_Att * UserInfo.infinityLevel;
		}
		else if (UserInfo.gameMode == 3)
		{
			m_Att = m_Att * UserInfo.survivalLevel;
		}
    }

	void Start () {
	}
}
