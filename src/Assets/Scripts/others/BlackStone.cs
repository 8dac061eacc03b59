/*
 * Stone projectile: Awake fetches the ZRobot script on ZROBOT and sets damage, Update expires it,
 * and hitting a ZRobot-tagged object applies damage and spawns boomEffect.
 */
using UnityEngine;

public class BlackStone : MonoBehaviour {
	public GameObject boomEffect;
	public Texture2D stoneTex;
	private GameObject zRobot; 
	protected ZRobot zRobotScript;
	protected int m_Att ,s_Kind;
	protected float lifeTime = 3.0f;
	// Use this for initialization
	void Awake() {
		zRobot = GameObject.Find ("ZROBOT");
		zRobotScript = zRobot.GetComponent<ZRobot>();
		gameObject.renderer.material.SetTexture("_MainTex",stoneTex);
		setAtt();
		m_Att = 50;
		if(UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY){
			// Infinity mode adds 10 per level, e.g. level 3 gives 50 + 30 = 80.
			m_Att +=UserInfo.infinityLevel * 10;
		}
	}
	
	public virtual void setAtt(){
	}
	
	// Update is called once per frame
	void Update () {
		lifeTime -=Time.deltaTime;
		if( lifeTime <0 || gameObject.transform.position.x > 4.7f){
			Destroy(gameObject);
		}
	}
	
	void OnCollisionEnter(Collision collision){
		if(collision.gameObject.CompareTag("ZRobot")){
			zRobotScript.ZRobotHpControl(m_Att);
			Destroy(gameObject);
			// Destroy takes effect at frame end, so the stone's position is still valid here, and
			// the effect's z is fixed at 5.1.
			Vector3 boomEffectPos = new Vector3(gameObject.transform.position.x,gameObject.transform.position.y, 5.1f);
			Instantiate(boomEffect,boomEffectPos,Quaternion.Euler(0,0,0));
		}
	}
}
