/*
 * Runs a basic bullet: applies mainTex, takes Att1 from the ZROBOT object, and spawns BoomObj at
 * depth 6 on qualifying hits. The bullet itself is not destroyed on a hit. It lives 1 s at most.
 * ZBullet2 reuses all of this with a different Att source.
 */
using UnityEngine;

public class ZBullet : MonoBehaviour {
	public GameObject BoomObj;
	protected GameObject BoomObjInstance;
	protected GameObject zRobot;
	protected ZRobot zRobotScript;
	public Texture2D mainTex;
	protected bool isColl;
	protected int m_Att;
	public int Att {
		get {
			return m_Att;
		}
		set {
			m_Att = value;
		}
	}
	
	public bool IsColl {
		get {
			return isColl;
		}
		set {
			isColl = value;
		}
	}
	protected float lifeTime = 1f;
	void Awake () {
		gameObject.renderer.material.SetTexture("_MainTex", mainTex);		
		zRobot = GameObject.Find("ZROBOT");
		zRobotScript = zRobot.GetComponent<ZRobot>();
		m_Att = zRobotScript.Att1;
	}
	void Update () {
		// Once x falls between -4.5 and -4.38, the box collider is removed, so the bullet stops
		// hitting things just before it is destroyed at -4.5.
		if(lifeTime<0){
			Destroy(gameObject);
		}else if(gameObject.transform.position.x < -4.5f){
			Destroy(gameObject);
		}else if(gameObject.transform.position.x < -4.38f){
			BoxCollider boxColl = gameObject.GetComponent<BoxCollider>();
			Destroy (boxColl);
		}
		lifeTime-=Time.deltaTime;
	}
	void OnCollisionEnter(Collision collision) {
		// isColl can be set through IsColl to block explosions. The tags exclude the robot, its
		// speed bullets and the background.
		if(!collision.gameObject.CompareTag("ZSpeedBullet") && !collision.gameObject.CompareTag("ZRobot") 
		   	&& !isColl && !collision.gameObject.CompareTag("BackGround")){
			Vector3 poses = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 6f);
			Instantiate (BoomObj, poses, Quaternion.Euler(0,0,0));
		}
	}
}
