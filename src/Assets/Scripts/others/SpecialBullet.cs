/*
 * Flies as a short-lived bullet that turns into an area blast on impact. Awake plays a 2x2 UV
 * animation of the material's texture and sets a 2 s lifetime. Any collision except with
 * ZSpeedBullet, ZRobot or BackGround objects spawns range and rangeBg at the impact point and
 * destroys the bullet.
 */
using UnityEngine;

public class SpecialBullet : MonoBehaviour {
	public GameObject range;
	public GameObject rangeBg;
	private float lifeTime;
	private UVAnimation bornAni;
	private Texture bornTexture;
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
		lifeTime = 2f;
		bornTexture = gameObject.renderer.material.GetTexture("_MainTex");
		bornAni = gameObject.AddComponent("UVAnimation") as UVAnimation;
		bornAni.initAnimation(gameObject,bornTexture,2,2,0.4f);
		bornAni.start();
	}
	// Update is called once per frame
	void Update () {
		if(lifeTime<0){
			Destroy(gameObject);
		}
		lifeTime-=Time.deltaTime;
	}
	
	void OnCollisionEnter(Collision collision) {
		if(!collision.gameObject.CompareTag("ZSpeedBullet") && !collision.gameObject.CompareTag("ZRobot")
		    && !collision.gameObject.CompareTag("BackGround")){
			Instantiate(range,gameObject.transform.position,Quaternion.Euler(0,0,0));
			Vector3 position = gameObject.transform.position;
			// The background copy is spawned 0.01 lower in z than the range object.
			position.z-=0.01f;
			Instantiate(rangeBg,position,Quaternion.Euler(0,0,0));
			Destroy(gameObject);
		}	

	}	

}
