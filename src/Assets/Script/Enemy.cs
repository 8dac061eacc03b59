/*
 * Base behaviour shared by ground enemies. initEnemy reads HP and movement stats for the current
 * stage and enemy kind from GameDB, setAnimation adds four UVAnimation components, and
 * OnCollisionEnter turns each kind of hit into HP loss, a hit reaction or death. m_crrState is the
 * shared state flag that every killing branch checks, so death starts only once. Subclasses run
 * setAnimation and initEnemy in their own setup before Start plays the walk animation, and they
 * override Move, Dead and WaitDead. Dead and BoomDead both decrement the robot's CrrEnemyNum, but
 * only Dead pays out points and money.
 */
using UnityEngine;
using System.Collections;

public class Enemy:Character
{
	//돌아오는 시간
	protected float s_RespwanTime = 4.0f;
	
	protected int m_EnemyPoint;
	protected int m_EnemyMoney;
	
	protected ZRobot zRobotScript;
	protected Wave wave;
	protected GameObject zRobot;
	
	public GameObject normalEnemyBullet;
	public GameObject spawnPoint;	
	public GameObject Target;
	
	public GameObject blackStone;
	public GameObject powerStone;
	public GameObject blackStoneSound;
	public GameObject boomObject;
		
	protected bool isTarget;
	protected bool isPowerStone;
	
	protected int m_crrState = 0; // 1: 이동, 2: 공격, 3: 리액션, -1: 데드	
	protected bool m_crrWaittingForBoom;
	protected bool isBack;
	
	protected int s_Kind;
	protected float nextAttPositionX;
	protected float startAttPositionX;
		
	// texture 설정하는 부분
	public Texture walkTexture;
	public Texture attackTexture;
	public Texture dieTexture;
	public Texture reTexture;
	
	protected UVAnimation uvAnimation_Walk;
	protected UVAnimation uvAnimation_Attack;
	protected UVAnimation uvAnimation_Die;
	protected UVAnimation uvAnimation_Reaction;
	
	protected BoxCollider box;
	protected Rigidbody rigid;
	protected Animation lens;
	
	/// <summary>
	/// Horizontal stop positions, largest first. Subclasses treat positionX[0] as the furthest
	/// point an enemy advances to, and a push sends enemies back to positionX[2], which is 0.
	/// </summary>
	protected float[] positionX = {2.0f, 1.0f, 0f, -1.0f, -2.0f, -3.0f};
	protected float[] positionY = {1.63f, 0.14f, -1.686f};
	
	public bool IsTarget
	{
		get
		{
			return isTarget;
		}
		set
		{
			isTarget = value;
		}
	}
	public float RespwanTime
	{
		get
		{
			return s_RespwanTime;
		}
		set
		{
			s_RespwanTime = value;
		}
	}
	public int EnemyPoint
	{		
		get
		{
			return m_EnemyPoint;
		}
		set
		{
			m_EnemyPoint = value;
		}
	}
	public int EnemyMoney
	{		
		get
		{
			return m_EnemyMoney;
		}
		set
		{
			m_EnemyMoney = value;
		}
	}
	/// <summary>
	/// Each call adds four new UVAnimation components rather than reusing existing ones. The die
	/// sheet uses a 4 by 4 grid over 0.8 s; the others use 2 by 2.
	/// </summary>
	protected void setAnimation()
	{		
		uvAnimation_Walk = gameObject.AddComponent("UVAnimation") as UVAnimation;
		uvAnimation_Walk.initAnimation(gameObject, walkTexture, 2, 2, 0.4f);
		
		uvAnimation_Attack = gameObject.AddComponent("UVAnimation") as UVAnimation;
		uvAnimation_Attack.initAnimation(gameObject, attackTexture, 2, 2, 0.4f);
		
		uvAnimation_Die = gameObject.AddComponent("UVAnimation") as UVAnimation;
		uvAnimation_Die.initAnimation(gameObject, dieTexture, 4, 4, 0.8f);
		
		uvAnimation_Reaction = gameObject.AddComponent("UVAnimation") as UVAnimation;
		uvAnimation_Reaction.initAnimation(gameObject, reTexture, 2, 2, 0.2f);
	}	
	
	protected void initEnemy()
	{
		m_LifeTime = 3.0f;
		
		zRobot = GameObject.Find("ZROBOT");		
		
		zRobotScript = zRobot.GetComponent<ZRobot>();
		
		
		// HP is the stage base plus a per-kind increment. For example, a base of 10 and an
		// increment of 5 give kind 2 an HP of 20. A stage outside 1 to 5 leaves m_Hp unchanged.
		switch(zRobotScript.CrrStage)
		{
			case 1:
				m_Hp = GameDB.w1_1_EnemyHP + GameDB.w1_1_EnemyAddHP * s_Kind;
				break;
			
			case 2:
				m_Hp = GameDB.w2_1_EnemyHP + GameDB.w2_1_EnemyAddHP * s_Kind;
				break;
			
			case 3:
				m_Hp = GameDB.w3_1_EnemyHP + GameDB.w3_1_EnemyAddHP * s_Kind;
				break;
			
			case 4:
				m_Hp = GameDB.w4_1_EnemyHP + GameDB.w4_1_EnemyAddHP * s_Kind;
				break;
			
			case 5:
				m_Hp = GameDB.w5_1_EnemyHP + GameDB.w5_1_EnemyAddHP * s_Kind;
				break;				
		}
		if(UserInfo.gameMode==GlobalValue.GAME_MODE_INFINITY)
		{
			// 무한 스테이지
			m_Hp=m_Hp*UserInfo.infinityLevel;
		}
		
		// s_Kind must already be set by the subclass, since it indexes these GameDB arrays and the
		// HP formula above.
		m_AttInterval = GameDB.EnemyAttInterval[s_Kind];
		m_MoveSpeed = GameDB.EnemyMoveSpeed[s_Kind];
		m_AttSpeed = GameDB.EnemyAttSpeed[s_Kind];
		// Points awarded on death equal the final HP, including the infinity-mode multiplier.
		m_EnemyPoint = m_Hp;
		wave = zRobotScript.WaveScript;
		
		spawnPoint.renderer.enabled = false;
		
		box = (BoxCollider)gameObject.GetComponent(typeof(BoxCollider));
		
		// Only an enemy placed at exactly y 1 carries a power stone.
		if(gameObject.transform.position.y == 1)
		{
			isPowerStone = true;
		}
	}
	
	void Start()
	{
		uvAnimation_Walk.start();
	}
		
	public override void Attact ()
	{
	}
	
	public override void Dead ()
	{
		if(gameObject)
		{
			// The Animation component acts as a once-only marker: the first call adds it and pays
			// out, and any later call returns without counting the enemy again.
			if(!lens)
			{
				lens = gameObject.AddComponent("Animation") as Animation;
			}
			else return;
			
			zRobotScript.CrrEnemyNum--;
			zRobotScript.GetPoint(m_EnemyPoint);
			zRobotScript.GetMoney(m_EnemyMoney);
			Destroy(gameObject);
		}
	}
	
	/// <summary>
	/// Removes the enemy and lowers the live enemy count without awarding points or money.
	/// </summary>
	public virtual void BoomDead ()
	{
		if(gameObject)
		{
			zRobotScript.CrrEnemyNum--;
			Destroy(gameObject);
		}
	}
	
	public virtual void WaitDead(float time)
	{
	}
	
	protected virtual void Reaction()
	{		
	}
	protected IEnumerator waitIsBackFalse(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		isBack = false;
	}
	void OnCollisionEnter(Collision collision)
	{
		// Touching the robot only matters while the enemy waits to explode. The enemy is then
		// greyed out and sent back to x 0 over one second, and isBack holds other logic until
		// waitIsBackFalse clears it one second later.
		if(collision.gameObject.CompareTag("ZRobotFoot")||collision.gameObject.CompareTag("ZRobot"))
		{
			if(m_crrWaittingForBoom)
			{
				isBack = true;
				if(UserInfo.ach_push_enemy_count<110)
				{
					UserInfo.ach_push_enemy_count++;
				}
				Color reactColor = new Color(150f/255f, 150f/255f, 150f/255f, 1);
				gameObject.renderer.material.SetColor("_Color", reactColor);
				gameObject.renderer.material.shader = Shader.Find("Unlit/Transparent");
					
				iTween.Stop(gameObject);
	
				m_crrWaittingForBoom = false;
							
				m_LifeTime = 3f;
		
				Hashtable option = new Hashtable();
			        option.Add("time", 1.0f);
			        option.Add("x", 0f);
			        option.Add("easetype", "linear");
		      	  	iTween.MoveTo(gameObject, option); 
				
				startAttPositionX = nextAttPositionX = positionX[2];
				
				StartCoroutine(waitForAction(1.0f));
				
				StartCoroutine(waitIsBackFalse(1));
			}
		}
		
		if(collision.gameObject.CompareTag("Bullet")||collision.gameObject.CompareTag("Bullet2"))
		{
			ZBullet zBullet;
			if(collision.gameObject.CompareTag("Bullet"))
			{
				zBullet = collision.gameObject.GetComponent<ZBullet>();
			}
			else
			{
				zBullet = collision.gameObject.GetComponent<ZBullet2>();			
			}
			
			// IsColl marks a bullet as already spent, so one bullet touching several colliders
			// deals damage only once.
			if(zBullet.IsColl)
			{
				return;
			}
			zBullet.IsColl = true;
			
			Destroy(collision.gameObject);
		
			// Damage is attack minus armor; for example, Att 10 against m_Armor 3 removes 7 HP.
			m_Hp=m_Hp-(zBullet.Att - m_Armor);
			
			// A hit on an enemy that is already reacting or dead skips the reaction, so a second
			// 0.2 s waitForAction is not started.
			if(m_crrState != 3 && m_crrState != -1)
			{				
				m_crrState = 3;
				
				iTween.Stop(gameObject);
				
				uvAnimation_Walk.stop();
				uvAnimation_Attack.stop();
				uvAnimation_Reaction.start(1);
				Reaction();

				StartCoroutine(waitForAction(0.2f));
			}
			
			// Death needs HP strictly below zero; an HP of exactly 0 keeps the enemy alive.
			if(m_Hp<0&&m_crrState != -1)
			{		
				Destroy(box);
			
				m_crrState = -1;
				
				iTween.Stop(gameObject);
				
				Dead();
			}
		}
		
		if(collision.gameObject.CompareTag("Boom"))
		{
			Boom boom = (Boom)collision.gameObject.GetComponent("Boom");
			
			
			m_Hp=m_Hp-(boom.Att - m_Armor);
			
			if(m_Hp<0&&m_crrState != -1)
			{			
				m_crrState = -1;
				iTween.Stop(gameObject);
				Destroy(box);

				Dead();
			}
		}
		
		if(collision.gameObject.CompareTag("ZSpeedBullet"))
		{
			ZSpeedBullet bullet = (ZSpeedBullet)collision.gameObject.GetComponent("ZSpeedBullet");
		
			m_Hp=m_Hp-(bullet.Att - m_Armor);
			
			if(m_Hp<0&&m_crrState != -1)
			{			
				m_crrState = -1;
				iTween.Stop(gameObject);
				Destroy(box);

				Dead();
			}
		}
		
		if(collision.gameObject.CompareTag("SpecialBulletRange"))
		{
			SpecialBulletRange bullet = (SpecialBulletRange)collision.gameObject.GetComponent("SpecialBulletRange");
			
			
			m_Hp=m_Hp-(bullet.Att- m_Armor);
			
			if(m_Hp<0&&m_crrState != -1)
			{			
				m_crrState = -1;
				if(UserInfo.ach_gun3_kill_count<110)
				{
					UserInfo.ach_gun3_kill_count++;
				}
				iTween.Stop(gameObject);
				Destroy(box);

				Dead();
			}
		}
		
		// A black hole kills without touching HP: the enemy is pulled to the hole's position and
		// shrunk over 3 s. WaitDead(3), which is empty here, lets a subclass finish the death
		// afterwards.
		if(collision.gameObject.CompareTag("BlackHole")&&m_crrState != -1)
		{
			m_crrState = -1;
			m_crrWaittingForBoom = false;			
			m_LifeTime = 3f;
			iTween.Stop(gameObject);	
			
			Hashtable option = new Hashtable();
		
			option.Add("time", 3f);
		    option.Add("x", collision.gameObject.transform.position.x);
		    option.Add("y", collision.gameObject.transform.position.y);
		    option.Add("easetype", "easeInQuad");
      	  	iTween.MoveTo(gameObject, option); 
			
			option.Remove("position");
			option.Add("scale", new Vector3(0.1f, 0.1f, 1));
			iTween.ScaleTo(gameObject, option);
			
			WaitDead(3);
		}
		
		if(collision.gameObject.CompareTag("ZolraBeam")&&m_crrState != -1)
		{
			ZolraBeam bullet = (ZolraBeam)collision.gameObject.GetComponent("ZolraBeam");

			
			m_Hp=m_Hp-(bullet.Att - m_Armor);			
			
			// The effect spawns on every beam hit, not only on the killing one.
			Instantiate(boomObject, gameObject.transform.position, Quaternion.Euler(0,0,0));
			if(m_Hp<0&&m_crrState != -1)
			{					
				m_crrState = -1;
				iTween.Stop(gameObject);
				Destroy(box);

				Dead();				
			}
		}
		
		if(collision.gameObject.CompareTag("ZolraPower")&&m_crrState != -1)
		{
			ZolraPower bullet = (ZolraPower)collision.gameObject.GetComponent("ZolraPower");

			
			// Sets HP straight to -5, so the check below always kills.
			m_Hp=-5;			
			
			if(m_Hp<0&&m_crrState != -1)
			{					
				m_crrState = -1;
				iTween.Stop(gameObject);
				Destroy(box);

				Dead();				
			}
		}
		
		if(collision.gameObject.CompareTag("CrossBullet")&&m_crrState != -1)
		{
			CrossBullet bullet = (CrossBullet)collision.gameObject.GetComponent("CrossBullet");
			
			if(bullet.IsColl)
			{
				return;
			}
			bullet.IsColl = true;
		
			m_Hp=m_Hp-(bullet.Att - m_Armor);
			
			if(m_Hp<0&&m_crrState != -1)
			{			
				m_crrState = -1;
				iTween.Stop(gameObject);
				Destroy(box);

				Dead();
			}
		}
	}
	
	/// <summary>
	/// Delayed return to movement after a hit reaction or a push.
	/// </summary>
	protected IEnumerator waitForAction(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Move();
	}
}
