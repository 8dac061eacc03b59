/*
 * Same as ZBullet, except that Awake takes Att from the ZROBOT object's Att2 instead of Att1.
 */
using UnityEngine;

public class ZBullet2 : ZBullet {
	void Awake () {
		gameObject.renderer.material.SetTexture("_MainTex", mainTex);		
		zRobot = GameObject.Find("ZROBOT");
		zRobotScript = zRobot.GetComponent<ZRobot>();
		m_Att = zRobotScript.Att2;
	}	
}
