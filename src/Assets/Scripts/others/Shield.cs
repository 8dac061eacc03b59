/*
 * Spawns a temporary shield on the ZROBOT object that destroys whatever collides with it. Awake
 * places the shield 0.5 left of the robot's armJoint and parents it to the robot so it moves
 * along. It then plays a 4x4 creation animation over 0.2 s. The shield lasts 3 s.
 */
using UnityEngine;

public class Shield : MonoBehaviour {
	private float lifeTime;
	private UVAnimation createAni;
	public Texture createTexture;
	private GameObject zRobot;
	private ZRobot zRobotScript;
	private Vector3 position;
	public GameObject boomObject;
	private int m_Att = 100;
	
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
		zRobot = GameObject.Find("ZROBOT");
		zRobotScript = zRobot.GetComponent<ZRobot>();
		position = zRobotScript.armJoint.transform.position;
		position.x-= 0.5f;
		gameObject.transform.position = position;
		// The shield is parented after positioning, so it keeps its world position and then
		// follows the robot.
		gameObject.transform.parent = zRobot.transform;
		lifeTime = 3f;
		createAni = gameObject.AddComponent("UVAnimation") as UVAnimation;
		createAni.initAnimation(gameObject,createTexture,4,4,0.2f);
		createAni.start(1);

	}
	
	// Update is called once per frame
	void Update () {
		if(lifeTime<0){
			Destroy(gameObject);
		}
		lifeTime-=Time.deltaTime;
	}
	void OnCollisionEnter(Collision collision) {
		Vector3 position = collision.transform.position;
		System.Random randomX = new System.Random();
		// Next(5) yields 0 to 4, so the x offset is 0, 0.02, 0.04, 0.06 or 0.08.
		int x = randomX.Next(5);
		float tx = x/50f;
		position.z+=0.2f;
		position.x+=tx;
		GameObject boomObj = (GameObject)Instantiate(boomObject,position,Quaternion.Euler(0,0,0));
		System.Random randomY = new System.Random();
		int y = randomY.Next(10);
		float ty = y/100f;
		// Next(10)/100 shrinks the explosion's x and z scale by 0 to 0.09.
		boomObj.transform.localScale-= new Vector3(ty,0,ty);
		Destroy(collision.gameObject);
	}
}
