/*
 * Drives a chaining bullet: each hit on an enemy spawns a fresh copy at the hit point that keeps
 * the same heading, until a hit counter runs out. Awake sets the chain length from weapon level,
 * plays a 4x4 spawn animation and copies Att4 from the ZROBOT object. A spawner passes Count,
 * BossCount, Target and Angle down to its clone, each counter one lower. Every hit leaves a
 * boomEffect and destroys the bullet that made it.
 */
using UnityEngine;

public class CrossBullet : MonoBehaviour {
	public GameObject crossBullet;
	public GameObject boomEffect;
	public GameObject BoomObj;
	private GameObject target;
	private GameObject zRobot;
	private ZRobot zRobotScript;
	private Animation temp;
	private int m_Att;
	private int m_Count;
	private int m_BossCount;
	private bool isColl;
	private float angle;
	private UVAnimation bornAni;
	public Texture bornTexture;
	protected bool isFirst = true;
	private float lifeTime = 2f;

	public GameObject Target {
		get {
			return target;
		}
		set {
			target = value;
		}
	}

	public int BossCount {
		get {
			return m_BossCount;
		}
		set {
			m_BossCount = value;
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
	
	public int Count {
		get {
			return m_Count;
		}
		set {
			m_Count = value;
		}
	}

	public bool IsFirst {
		get {
			return isFirst;
		}
		set {
			isFirst = value;
		}
	}

	public float Angle {
		get {
			return angle;
		}
		set {
			angle = value;
		}
	}

	public int Att {
		get {
			return m_Att;
		}
		set {
			m_Att = value;
		}
	}

	// Use this for initialization
	void Awake () {
		// The chain length follows weapon_4_Level in steps of ten: for example, level 25 passes
		// >19 and gives 5, and level 9 or below gives 3. Awake runs inside Instantiate, before a
		// spawner can set IsFirst, so clones compute this too, and the spawner then overwrites
		// Count.
		if(isFirst){
			if(UserInfo.weapon_4_Level>39){
				m_Count = 7;
			}else if(UserInfo.weapon_4_Level>29){
				m_Count = 6;
			}else if(UserInfo.weapon_4_Level>19){
				m_Count = 5;
			}else if(UserInfo.weapon_4_Level>9){
				m_Count = 4;
			}else{
				m_Count = 3;
			}
		}
		// Limits how far a chain goes through boss hits. For clones, the spawner overwrites this
		// value just after Instantiate.
		m_BossCount = 3;

		bornAni = gameObject.AddComponent("UVAnimation") as UVAnimation;
		bornAni.initAnimation(gameObject,bornTexture,4,4,0.4f);
		bornAni.start();
		// The travel angle in degrees is the negated z rotation, and clones are spawned with
		// rotation -angle to match.
		angle = -gameObject.transform.localRotation.eulerAngles.z;
		zRobot = GameObject.Find("ZROBOT");
		zRobotScript = zRobot.GetComponent<ZRobot>();
		// Damage is read once at spawn, so later changes to Att4 do not reach bullets already in
		// flight.
		m_Att = zRobotScript.Att4;
	}
	
	// Update is called once per frame
	void Update () {
		// Removed after 2 s or once it passes x = -4.5.
		if(lifeTime<0|| gameObject.transform.position.x<-4.5 || temp){
			Destroy(gameObject);
		}
		lifeTime-=Time.deltaTime;
	}
	void OnCollisionEnter(Collision collision) {
		if(collision.gameObject.CompareTag("NormalEnemy") || collision.gameObject.CompareTag("PowerStone")){
			// A clone starts at the hit point and inherits Target, so it ignores the object it was
			// spawned inside and only chains on a new one.
			if(target==collision.gameObject){
				return;
			}
			target = collision.gameObject;
			Vector3 collidePosition = gameObject.transform.position;
			collidePosition.z = 6.0f;
			// Each clone gets Count-1. From Count 5 the chain runs 5, 4, 3, 2, 1, and the last
			// bullet spawns no more: five bullets in all.
			if(Count>1){
				GameObject bulletClone = (GameObject)Instantiate(crossBullet,collidePosition,Quaternion.Euler(0,0,-angle));
				// The velocity change is (-10·cos a, 10·sin a). At angle 0 this gives (-10, 0, 0),
				// straight toward negative x.
				bulletClone.rigidbody.AddForce(Mathf.Cos(angle*(Mathf.PI/180.0f))*-10, Mathf.Sin(angle*(Mathf.PI/180.0f))*10, 0,ForceMode.VelocityChange);
				CrossBullet cBullet = bulletClone.GetComponent<CrossBullet>();

				cBullet.IsFirst = false;
				cBullet.Count = m_Count -1;
				cBullet.BossCount = m_BossCount -1;
				cBullet.Target = target;
				cBullet.Angle = angle;
			}
				// The effect and the destruction happen on every qualifying hit, whether or not a
				// clone was spawned.
				Instantiate(boomEffect,collidePosition,Quaternion.Euler(0,0,-angle));
				Destroy(gameObject);
		}

		if(collision.gameObject.CompareTag( "BossEnemy")){
			if(target==collision.gameObject){
				return;
			}
			target = collision.gameObject;
			
			Vector3 collidePosition = gameObject.transform.position;
			collidePosition.z = 6.0f;
			// Boss hits also need BossCount above 1. Starting from 3, at most two clones follow
			// boss hits. Normal hits lower BossCount too, so after two normal hits a boss hit ends
			// the chain.
			if(Count>1 && BossCount > 1){
				GameObject bulletClone = (GameObject)Instantiate(crossBullet,collidePosition,Quaternion.Euler(0,0,-angle));
				bulletClone.rigidbody.AddForce(Mathf.Cos(angle*(Mathf.PI/180.0f))*-10, Mathf.Sin(angle*(Mathf.PI/180.0f))*10, 0,ForceMode.VelocityChange);
				CrossBullet cBullet = bulletClone.GetComponent<CrossBullet>();
				
				cBullet.IsFirst = false;
				cBullet.Count = m_Count -1;
				cBullet.BossCount = m_BossCount -1;
				cBullet.Target = target;
				cBullet.Angle = angle;
			}
				Instantiate(boomEffect,collidePosition,Quaternion.Euler(0,0,-angle));
				Instantiate(BoomObj,collidePosition,Quaternion.Euler(0,0,0));
				Destroy(gameObject);

		}
		// Shield hits skip the Target check and spawn no clone, so the chain always ends here.
		if(collision.gameObject.CompareTag( "BossShield")){
			Vector3 collidePosition = gameObject.transform.position;
			collidePosition.z = 6.0f;
			Instantiate(boomEffect,collidePosition,Quaternion.Euler(0,0,-angle));
			Instantiate(BoomObj,collidePosition,Quaternion.Euler(0,0,0));
			Destroy(gameObject);
		}
	
	}	
}
