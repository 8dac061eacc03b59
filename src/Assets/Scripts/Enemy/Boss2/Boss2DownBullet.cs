/*
 * Sets a boss bullet's damage from GameDB.Boss2Att_mi, multiplied by the level in infinity or
 * survival mode. On hitting an object tagged ZRobot it applies that damage to the player and
 * spawns a blast effect at its x and y, with z 5.1.
 */
using UnityEngine;
using System.Collections;

public class Boss2DownBullet : MonoBehaviour {
	
	GameObject zRobot;
	public GameObject boomEffect;
	protected ZRobot zRobotScript;
	protected int m_Att = 10;
	// Use this for initialization
	void Awake () {
		zRobot = GameObject.Find("ZROBOT");
		zRobotScript = (ZRobot)zRobot.GetComponent("ZRobot");
		
		// For example, a base of 10 at infinity level 3 gives 30.
		m_Att = GameDB.Boss2Att_mi;
		if(UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY) {
			m_Att *= UserInfo.infinityLevel;
		} else if(UserInfo.gameMode == GlobalValue.GAME_MODE_SURVIVAL) {
			m_Att *= UserInfo.survivalLevel;	
		}
	}
	
	void OnCollisionEnter(Collision collision) {
		if(collision.gameObject.tag == "ZRobot") {
			zRobotScript.ZRobotHpControl(m_Att);
			
			Vector3 boomEffectPosition = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 5.1f);
			Instantiate(boomEffect, boomEffectPosition, Quaternion.Euler(0, 0, 0));
		}
	}
	
	IEnumerator waitForActiveTure(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		gameObject.active = true;
	}
}
