/*
 * Sets a boss normal bullet's attack from GameDB, multiplied by the infinity or survival level,
 * and shows only half of its texture horizontally.
 */
using UnityEngine;

public class Boss1NormalBullet : BossBullet
{
	protected override void setEachBullet()
	{
		m_Att = GameDB.Boss1Att_no;
		
		// Other modes keep the base value; for example, a base of 5 at level 3 gives 15.
		if (UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY)
		{
			m_Att *= UserInfo.infinityLevel;
		}
		else if (UserInfo.gameMode == GlobalValue.GAME_MODE_SURVIVAL)
		{
			m_Att *= UserInfo.survivalLevel;
		}
		
		gameObject.renderer.material.SetTextureScale("_MainTex", new Vector2(0.5f, 1.0f));
	}
    // Use this for initialization
    void Start ()
    {
		
	}
}
