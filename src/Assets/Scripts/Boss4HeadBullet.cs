/*
 * Damages the ZRobot on contact, using an attack value scaled by the level of the current game
 * mode, while a coroutine that restarts itself pulses the sphere collider on and off. On a hit it
 * spawns an explosion, and if the robot's head is firing it halts the tweens on the four head
 * objects.
 */
using UnityEngine;
using System.Collections;

public class Boss4HeadBullet : MonoBehaviour
{
	GameObject zRobot;
	ZRobot zRobotScript;
	
	public GameObject boomEffect;
	
	int m_Att = 100;
	
	float intaval = 0.1f;
	bool flag = true;
	
	SphereCollider coll;

    public GameObject head1;
    public GameObject head2;
    public GameObject head3;
    public GameObject head4;
	
	void Awake()
	{
		zRobot = GameObject.Find("ZROBOT");
		zRobotScript = zRobot.GetComponent<ZRobot>();
		m_Att = GameDB.Boss4Att_no;
		
		if(UserInfo.gameMode==GlobalValue.GAME_MODE_INFINITY)
		{
			m_Att =  m_Att*UserInfo.infinityLevel;	
		}
		else if(UserInfo.gameMode==GlobalValue.GAME_MODE_SURVIVAL)
		{
			m_Att =  m_Att*UserInfo.survivalLevel;
		}
		
		coll = gameObject.GetComponent<SphereCollider>();
		
		// Starts the pulse. Every 0.1 s the radius flips, so it is 13 at 0.1 s, 0 at 0.2 s, 13 at
		// 0.3 s, and so on for as long as the object lives.
		StartCoroutine(waitForCollSizeChange(intaval));
	
	}
	
	protected IEnumerator waitForCollSizeChange(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		if (flag)
		{
			coll.radius = 13.0f;
		}
		else
		{
			coll.radius = 0.0f;
		}
		
		flag = !flag;
		
		StartCoroutine(waitForCollSizeChange(intaval));
		
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
	
	void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.CompareTag("ZRobot"))
		{
			zRobotScript.ZRobotHpControl(m_Att);
			Vector3 boomPosition = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 5.1f);
			Instantiate(boomEffect, boomPosition, Quaternion.Euler(0, 0, 0));

			if(zRobotScript.IsHeadFire)
			{
				iTween.Stop(head1);
				iTween.Stop(head2);
				iTween.Stop(head3);
				iTween.Stop(head4);
			}
		}
	}
}
