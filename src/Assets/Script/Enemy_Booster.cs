/*
 * Controls a booster enemy that follows one of six preset paths toward positionX[0] and fires at
 * the robot's arm joint each time it passes nextAttPositionX. It then parks, and after 3 s it
 * launches a black stone and removes itself. Update drives the attack trigger, the clamp at
 * positionX[0] and the explode countdown. Attact, Move, waitForMove and waitForAtt pass control
 * back and forth through nextAttPositionX, isAttacked and m_crrState. isBack, set by a push from
 * the robot, pauses these steps until the base coroutine clears it. Dead plays a fall-and-fade
 * before base.Dead awards points.
 */
using UnityEngine;
using System.Collections;

public class BOOSTER : Enemy
{
	private int id;
	private bool isAttacked;
	private bool isPush;
	/// <summary>
	/// Must run from the subclass Awake after s_Kind and the start attack positions are set,
	/// because initEnemy reads s_Kind and the path tween starts immediately.
	/// </summary>
	protected void initBooster()
	{
		initEnemy();
		
		name = "BOOSTER";
			
		// The prefab's x position picks the pattern before it is overwritten; for example, x 3.0
		// gives id 2 and patternC. An x outside 1 to 6 keeps the empty path and the current
		// position.
		id = (int)gameObject.transform.position.x - 1;
		
		Vector3[] path = new Vector3[]{};
		
		
		switch(id)
		{
			case 0:
				path = EnemyPattern.patternA;	
				gameObject.transform.position = EnemyPattern.patternStartA;
				break;
			
			case 1:
				path = EnemyPattern.patternB;	
				gameObject.transform.position = EnemyPattern.patternStartB;
				break;
			
			case 2:
				path = EnemyPattern.patternC;
				gameObject.transform.position = EnemyPattern.patternStartC;
				break;
			
			case 3:
				path = EnemyPattern.patternD;
				gameObject.transform.position = EnemyPattern.patternStartD;
				break;
			
			case 4:
				path = EnemyPattern.patternE;
				gameObject.transform.position = EnemyPattern.patternStartE;
				break;
			
			case 5:
				path = EnemyPattern.patternF;
				gameObject.transform.position = EnemyPattern.patternStartF;
				break;
		}	
		
		
		
		Hashtable option = new Hashtable();
		
		
		// Tween time comes from HSFunc.MoveTime, using the start x, positionX[0] and m_MoveSpeed.
		option.Add("time", HSFunc.MoveTime(gameObject.transform.position.x, positionX[0], m_MoveSpeed));
		option.Add("easetype", "linear");
		option.Add("path",path);
		
	    iTween.MoveTo(gameObject, option);

		setAnimation();
		// Reconfigures the die animation set up by setAnimation to a 2 by 2 sheet over 0.4 s.
		uvAnimation_Die.initAnimation(gameObject, dieTexture, 2, 2, 0.4f);

		// Kind 0 pays 10 and kind 2 pays 30.
		m_EnemyMoney=(s_Kind+1)*10;
	}
	void Update()
	{
		if(m_crrState == -1)
		{
			return;
		}
		
		// isAttacked blocks repeat shots while the enemy stays past the threshold. waitForMove
		// clears it 0.4 s later, after Move has computed a new threshold.
		if((gameObject.transform.position.x > nextAttPositionX)&&!isAttacked&&m_crrState != -1&&!isBack)
		{
			isAttacked = true;
			Attact();
			StartCoroutine(waitForMove(0.4f));	
		}	
		
		// Enemies advance toward larger x, so positionX[0] (2.0) is the end of the path. Crossing
		// it pins the enemy there and arms the explode countdown.
		if((gameObject.transform.position.x > positionX[0])&&m_crrState != -1&&!isBack)
		{
			m_crrWaittingForBoom = true;

			gameObject.transform.position = new Vector3(positionX[0], gameObject.transform.position.y, 																		gameObject.transform.position.z);
		}
		
		if(m_crrWaittingForBoom&&!isBack)
		{	
			// m_LifeTime is exactly 3 only on the first waiting frame, because initEnemy and a
			// push set it to 3 and it is decremented just below. This setup therefore runs once
			// per wait: it stops movement and animations, loops a 0.01 shake, switches the shader
			// and plays the warning sound.
			if(m_LifeTime == 3.0f&&gameObject)
			{
				iTween.Stop(gameObject);
				uvAnimation_Walk.stop();
				uvAnimation_Attack.stop();
				uvAnimation_Die.stop();
				uvAnimation_Reaction.stop();
				
				Vector3[] path = new Vector3[]
				  {
					new Vector3(gameObject.transform.position.x,gameObject.transform.position.y+0.01f,gameObject.transform.position.z),
					new Vector3(gameObject.transform.position.x,gameObject.transform.position.y-0.01f,gameObject.transform.position.z),
				  };
				
				Hashtable option = new Hashtable();
		
				option.Add("time", 0.1f);
				option.Add("easetype", "linear");
				option.Add("path", path);
				option.Add("looptype", "loop");
				iTween.MoveTo(gameObject, option);

				gameObject.renderer.material.shader = Shader.Find("Transparent/Diffuse");
				
				Instantiate(blackStoneSound);

				
			}
			m_LifeTime = m_LifeTime - Time.deltaTime;
			
			Color origColor = gameObject.renderer.material.GetColor("_Color");
			
			// Each second adds 0.5 to red and 0.1 to green and blue, so the enemy reddens over the
			// 3 s countdown.
			float r = origColor.r + 0.5f * Time.deltaTime;
			float g = origColor.g + 0.1f * Time.deltaTime;
			float b = origColor.b + 0.1f * Time.deltaTime;
			float a = origColor.a;
			
			Color destColor = new Color(r,g,b,a);
			
			gameObject.renderer.material.SetColor("_Color", destColor);
			
			// After 3 s the stone is fired along the unit vector toward the robot's arm joint,
			// scaled by GameDB.BlackStoneSpeed. The enemy then leaves via BoomDead, which gives no
			// points.
			if(m_LifeTime < 0&&!isBack)
			{
				Vector3 normalVec = new Vector3(zRobotScript.armJoint.transform.position.x - gameObject.transform.position.x,						
					zRobotScript.armJoint.transform.position.y - gameObject.transform.position.y,
					zRobotScript.armJoint.transform.position.z - gameObject.transform.position.z);
			
				normalVec = HSFunc.NormalVector(normalVec);
				
				GameObject bStone = (GameObject)Instantiate(blackStone, gameObject.transform.position, Quaternion.Euler(0,0,0));
				bStone.rigidbody.AddForce(normalVec.x * GameDB.BlackStoneSpeed, 
					normalVec.y * GameDB.BlackStoneSpeed, 
					0, 
					ForceMode.Acceleration);
					
				BoomDead();
			}
		}		
	}
	
	public override void Attact ()
	{
		if(m_crrState != -1)
		{
			// 공격할 포인트로 날아오기 때문에 화살표 방향과 일치하지 않음
			uvAnimation_Walk.stop();
			uvAnimation_Attack.start(1);			
			
			// Aims from the spawn point, where the bullet appears, not from the enemy's centre.
			Vector3 normalVec = new Vector3(zRobotScript.armJoint.transform.position.x - spawnPoint.transform.position.x,						
					zRobotScript.armJoint.transform.position.y - spawnPoint.transform.position.y,
					zRobotScript.armJoint.transform.position.z - spawnPoint.transform.position.z);
			
			normalVec = HSFunc.NormalVector(normalVec);
			
			float arrowGetAngle = Mathf.Atan((-normalVec.y) / (-normalVec.x)) * Mathf.Rad2Deg;
	
		
			GameObject enemyBulletObj;
			enemyBulletObj = (GameObject)Instantiate(normalEnemyBullet, spawnPoint.transform.position, Quaternion.Euler(0,0,0));
			// ForceMode.Acceleration makes the bullet's speed change independent of its mass.
			enemyBulletObj.rigidbody.AddForce(normalVec.x * m_AttSpeed, normalVec.y * m_AttSpeed, 0, ForceMode.Acceleration);
			
			m_crrState = (int)MonstarState.Attact;
		}
	}
	
	public override void Move ()
	{
		// Before the enemy reaches positionX[0], the next attack threshold is recomputed by
		// HSFunc.TimeToDistance from the current x, m_AttInterval and m_MoveSpeed, capped at
		// positionX[0]. Once the enemy is parked, waitForAtt resets the threshold after the
		// interval instead.
		if(gameObject.transform.position.x < positionX[0]&&m_crrState != -1)
		{
			uvAnimation_Walk.start();
			
			nextAttPositionX = HSFunc.TimeToDistance(gameObject.transform.position.x, m_AttInterval, m_MoveSpeed, 1);
			if(nextAttPositionX > positionX[0])
			{
				nextAttPositionX = positionX[0];
			}		
			
			// A push stops the path tween, so after one the enemy gets a straight x tween to just
			// past positionX[0]. This lets the strict greater-than clamp in Update fire and re-arm
			// the countdown.
			if(isPush)
			{
				Hashtable option = new Hashtable();
				
				
				option.Add("time", HSFunc.MoveTime(gameObject.transform.position.x, positionX[0], m_MoveSpeed));
				option.Add("easetype", "linear");
				option.Add("x", positionX[0] + 0.01f);
					
			    iTween.MoveTo(gameObject, option);
			}
		}
		else if(m_crrState != -1)
		{			
			StartCoroutine(waitForAtt(m_AttInterval));
		}
		
		if(m_crrState != -1)
			m_crrState = (int)MonstarState.MoveOn;
	}
	
	public override void Dead()
	{
		// A Rigidbody is added only once, so the dying body is handed to physics.
		if(!rigid)
		{
			rigid = gameObject.AddComponent("Rigidbody") as Rigidbody;
		}
		uvAnimation_Walk.stop();
		uvAnimation_Attack.stop();
		uvAnimation_Die.start(1);
		
		// isPowerStone is cleared after the drop, so a second Dead call cannot spawn another
		// stone.
		if(isPowerStone)
		{
			Instantiate(powerStone, spawnPoint.transform.position, Quaternion.Euler(0,0,0));
			isPowerStone = false;
		}

		iTween.Stop(gameObject);
		iTween.RotateTo(gameObject, new Vector3(0, 0, 45), 0.2f);
		
		gameObject.renderer.material.shader = Shader.Find("Transparent/Diffuse");
		
		iTween.FadeTo(gameObject, 0f, 0.8f);
		if(UserInfo.ach_booster_kill_count<1010)
		{
			UserInfo.ach_booster_kill_count++;
		}
		// base.Dead, which awards points and destroys the object, runs after the 0.8 s fade.
		StartCoroutine(waitForDead(0.8f));
	}
	
	IEnumerator waitForMove(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		if(!isBack)
		{
			Move();
			isAttacked = false;
		}
	}
	
	IEnumerator waitForAtt(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		if(!isBack)
		{
			nextAttPositionX = gameObject.transform.position.x;
		}
	}
	
	/// <summary>
	/// Holds the final removal while a push is in progress, waiting one frame at a time until
	/// isBack is false.
	/// </summary>
	IEnumerator waitForDead(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		while(isBack)
			yield return null;
		if(!isBack)
		{
			base.Dead();
		}
	}
	
	IEnumerator waitForIdle(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		if(!isBack)
		{
			gameObject.transform.position = new Vector3(positionX[0], gameObject.transform.position.y, gameObject.transform.position.z);
		}
	}
	
	/// <summary>
	/// Used by the black-hole branch so the enemy is removed, with points, once the 3 s pull has
	/// ended.
	/// </summary>
	public override void WaitDead(float time)
	{
		StartCoroutine(waitForDead(time));
	}
	
	/// <summary>
	/// Differs from the base handler by also setting isPush. Its bullet reaction neither stops the
	/// current tween nor calls Reaction, so the path tween is left running while the reaction
	/// animation plays.
	/// </summary>
	void OnCollisionEnter(Collision collision)
	{
		if(collision.gameObject.CompareTag("ZRobotFoot")||collision.gameObject.CompareTag("ZRobot"))
		{
			if(m_crrWaittingForBoom)
			{
				isBack = true;
				isPush = true;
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
			
			if(zBullet.IsColl)
			{
				return;
			}
			zBullet.IsColl = true;
			
			Destroy(collision.gameObject);
		
			m_Hp=m_Hp-(zBullet.Att - m_Armor);
			
			if(m_crrState != 3 && m_crrState != -1)
			{				
				m_crrState = 3;
				uvAnimation_Walk.stop();
				uvAnimation_Attack.stop();
				uvAnimation_Reaction.start(1);
				
				StartCoroutine(waitForAction(0.2f));
			}
			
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
		
		// Unlike the base, this branch leaves m_crrWaittingForBoom and m_LifeTime as they are.
		// Update returns early once m_crrState is -1, so the countdown stops anyway.
		if(collision.gameObject.CompareTag("BlackHole")&&m_crrState != -1)
		{
			m_crrState = -1;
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
}
