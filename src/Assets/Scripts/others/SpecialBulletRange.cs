/*
 * Plays an 8x4 blast animation over 0.8 s and spawns BoomObj at each qualifying contact. Its scale
 * grows with weapon_3_Level. Att comes from the ZROBOT object's Att3. The capsule collider is
 * removed after a few frames, so only contacts early in the blast count.
 */
using UnityEngine;

public class SpecialBulletRange : MonoBehaviour {
	public GameObject BoomObj;
	private int m_Att;
	
	public int Att {
		get {
			return m_Att;
		}
		set {
			m_Att = value;
		}
	}	
	public Texture boomAniTexture;
	private int frame;
	private UVAnimation boomAni;
	private GameObject zRobot;
	private ZRobot zRobotScript;
	private float lifeTime = 0.8f;
	// Use this for initialization
	void Awake () {
		boomAni = gameObject.AddComponent("UVAnimation") as UVAnimation;
		boomAni.initAnimation(gameObject,boomAniTexture,8,4,0.8f);
		boomAni.start();
		
		// Levels 9 and below keep the prefab scale. For example, level 32 passes >29 and scales x
		// and y to 2.6.
		if(UserInfo.weapon_3_Level>39){
			gameObject.transform.localScale = new Vector3(3,3,1);
		}else if(UserInfo.weapon_3_Level>29){
			gameObject.transform.localScale = new Vector3(2.6f,2.6f,1);
		}else if(UserInfo.weapon_3_Level>19){
			gameObject.transform.localScale = new Vector3(2.2f,2.2f,1);
		}else if(UserInfo.weapon_3_Level>9){
			gameObject.transform.localScale = new Vector3(1.8f,1.8f,1);
		}
		zRobot = GameObject.Find("ZROBOT");
		zRobotScript = zRobot.GetComponent<ZRobot>();
		m_Att = zRobotScript.Att3;
	}
	void Start() {
		gameObject.transform.position = new Vector3(gameObject.transform.position.x,gameObject.transform.position.y,10.5f);
	}
	// Update is called once per frame
	void Update () {
		lifeTime-=Time.deltaTime;
		if(lifeTime < 0f){
			Destroy(gameObject);
		}
		// frame starts at 0 and is incremented after this check, so the collider is removed during
		// the fourth Update.
		if(frame == 3){
			CapsuleCollider coll = gameObject.GetComponent<CapsuleCollider>();
			Destroy(coll);
		}
		frame ++;
	}
	/// <summary>
	/// Uses the same tag exclusions as SpecialBullet. Each contact spawns its own BoomObj at depth
	/// 6.
	/// </summary>
	void OnCollisionEnter(Collision collision) {
		if(!collision.gameObject.CompareTag("ZSpeedBullet") && !collision.gameObject.CompareTag("ZRobot")
		    && !collision.gameObject.CompareTag("BackGround")){
			Vector3 poses = new Vector3(gameObject.transform.position.x,gameObject.transform.position.y,6f);
			Instantiate(BoomObj,poses,Quaternion.Euler(0,0,0));
		}
	}
}
