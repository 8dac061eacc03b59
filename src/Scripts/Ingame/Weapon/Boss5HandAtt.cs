/*
 * Damages the ZRobot on contact. The attack strength is read from GameDB in Awake and scaled by
 * the current mode's level. Each contact also spawns an explosion effect at this object's x and y.
 */
using UnityEngine;

public class Boss5HandAtt : MonoBehaviour {

	private GameObject zRobot;
	public GameObject boomEffect;
	
	private int m_Att = 100;
	
	private ZRobot zRobotScript;
	
	// Use this for initialization
	void Awake () {
		
		zRobot = GameObject.Find("ZROBOT");
		zRobotScript = zRobot.GetComponent<ZRobot>();
		
		m_Att = GameDB.Boss5Att_pu;
		
		if(UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY) {
			// Example: a base of 50 at infinity level 3 gives 150; other modes keep the base
			// value.
			m_Att *= UserInfo.infinityLevel;
		} else if(UserInfo.gameMode == GlobalValue.GAME_MODE_SURVIVAL) {
			m_Att *= UserInfo.survivalLevel;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnCollisionEnter(Collision collision) {
		if(collision.gameObject.CompareTag("ZRobot")) {
			zRobotScript.ZRobotHpControl(m_Att);
			
			Vector3 boomPos = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 5.1f);
			Instantiate(boomEffect, boomPos, Quaternion.Euler(0,0,0));
		}
	}
}
