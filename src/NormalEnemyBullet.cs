/*
 * Base enemy projectile. In Awake it applies its texture, finds the object named ZROBOT, asks the
 * subclass for its kind, and turns stage and kind into a damage value. Update removes the bullet
 * when its lifetime runs out or once it passes x 4.7. Touching an object tagged ZRobot passes the
 * damage to the robot script, destroys the bullet and spawns boomEffect.
 */
using UnityEngine;

public class NormalEnemyBullet : MonoBehaviour {
	protected GameObject zRobot;
	public GameObject boomEffect;
	public Texture2D bulletTex;
	protected ZRobot zRobotScript;
	protected int m_Att, s_Kind;
	protected float lifeTime = 4f;
	
	void Awake() {
		gameObject.renderer.material.SetTexture("_MainTex", bulletTex);
		
		zRobot = GameObject.Find("ZROBOT");
		zRobotScript = zRobot.GetComponent<ZRobot>();
		// setAtt must run before the switch because s_Kind feeds the damage formula; subclasses
		// may also override lifeTime here.
		setAtt();
		switch (zRobotScript.CrrStage) {
		case 1:
			// Integer division, for example HP 100, add 10, kind 3, ratio 4 gives 130/4 = 32.
			// Stages outside 1 to 5 leave m_Att at 0.
			m_Att = (GameDB.w1_1_EnemyHP + GameDB.w1_1_EnemyAddHP * s_Kind) / GameDB.w1_1_EnemyAttRatio;
			break;
		case 2:
			m_Att = (GameDB.w2_1_EnemyHP + GameDB.w2_1_EnemyAddHP * s_Kind) / GameDB.w2_1_EnemyAttRatio;
			break;
		case 3:
			m_Att = (GameDB.w3_1_EnemyHP + GameDB.w3_1_EnemyAddHP * s_Kind) / GameDB.w3_1_EnemyAttRatio;
			break;
		case 4:
			m_Att = (GameDB.w4_1_EnemyHP + GameDB.w4_1_EnemyAddHP * s_Kind) / GameDB.w4_1_EnemyAttRatio;
			break;
		case 5:
			m_Att = (GameDB.w5_1_EnemyHP + GameDB.w5_1_EnemyAddHP * s_Kind) / GameDB.w5_1_EnemyAttRatio;
			break;
		
		}
		
		// In infinity mode the damage scales by the level, so a level of 0 gives 0 damage.
		if(UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY)
			m_Att = m_Att * UserInfo.infinityLevel;
	}
	
	public virtual void setAtt() {
	}
	
	void Update() {
		lifeTime -= Time.deltaTime;
		if (lifeTime < 0) {
			Destroy(gameObject);
		}
		if (gameObject.transform.position.x > 4.7f) {
			Destroy(gameObject);
		}
	}
	
	void OnCollisionEnter(Collision collision) {
		if (collision.gameObject.tag == "ZRobot") {
			zRobotScript.ZRobotHpControl(m_Att);
			Destroy(gameObject);
			// The bullet's position is still readable here, since Destroy takes effect at the end
			// of the frame.
			Vector3 boomEffectPos = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 5.1f);
			Instantiate(boomEffect, boomEffectPos, Quaternion.Euler(0, 0, 0));
		}
	}
}
