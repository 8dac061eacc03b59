/*
 * Boss behaviour shared by boss subclasses. OnCollisionEnter matches each projectile by tag and
 * subtracts its damage from globalBody.Hp; once Hp drops below zero it sets the state to -1, stops
 * iTween, destroys box and calls Dead. Dead awards point and money through zRobotScript, lowers
 * BossCount, plays a sound and starts two delayed coroutines: one clears the weak-point notices,
 * and the other is a self-rescheduling explosion chain driven by deadBoomCount. The attack methods
 * are empty virtual hooks. This class dereferences globalBody, zRobotScript, box and the
 * weak-point clones but never assigns them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BossEnemy : Character
{
	public Wave wave;
	
	protected GameObject zRobot;
	
	public GameObject body;
	
	public GameObject spawnPoint;
	
	public GameObject globalBoss;
	
	public GameObject deadBoom;
	
	public GameObject weakPoint;
	
	/// <summary>
	/// A value of -1 marks the boss as dying; the collision blocks check it so that Dead is
	/// triggered once, and beam, power and cross hits stop counting.
	/// </summary>
	protected int m_crrState;
	
	protected GameObject weak1NotiClone;
	protected GameObject weak2NotiClone;
	protected GameObject weak3NotiClone;
	protected GameObject weak4NotiClone;
	protected GameObject weak5NotiClone;
	
	protected BossWeakPoint weak1Script;
	protected BossWeakPoint weak2Script;
	protected BossWeakPoint weak3Script;
	protected BossWeakPoint weak4Script;
	protected BossWeakPoint weak5Script;
	
	public GameObject boomObj1;
	public GameObject boomObj2;
	public GameObject boomObj3;
	public GameObject boomObj4;
	
	public GameObject dmgObj0;
	public GameObject dmgObj1;
	public GameObject dmgObj2;
	public GameObject dmgObj3;
	public GameObject dmgObj4;
	public GameObject dmgObj5;
	public GameObject dmgObj6;
	public GameObject dmgObj7;
	public GameObject dmgObj8;
	public GameObject dmgObj9;
	
	protected Texture2D dmgTex0;
	protected Texture2D dmgTex1;
	protected Texture2D dmgTex2;
	protected Texture2D dmgTex3;
	protected Texture2D dmgTex4;
	protected Texture2D dmgTex5;
	protected Texture2D dmgTex6;
	protected Texture2D dmgTex7;
	protected Texture2D dmgTex8;
	protected Texture2D dmgTex9;
	
	public GameObject sound1;
	public GameObject sound2;
	public GameObject sound3;
	public GameObject sound4;
	public GameObject sound5;
	public GameObject sound6;
	
	public GameObject sound7;
		
	
	protected Vector3 prePosition;
	protected float prePositionTime;
	
	
	protected int m_Hp1;
	protected int m_Hp2;
	protected int m_Hp3;
	protected int m_Hp4;
	protected int m_Hp5;
	
	protected ZRobot zRobotScript;
	
	protected int money;
	protected int point;
	
	
	protected int tPattern;
	protected int tLowPattern;
	
	/// <summary>
	/// All damage is subtracted from this object's Hp rather than from this component's own m_Hp;
	/// the two match only when globalBody is this instance.
	/// </summary>
	protected BossEnemy globalBody;
	
	/// <summary>
	/// Set on the first Dead call so that rewards and the explosion chain start only once.
	/// </summary>
	protected bool isBoomAnimation;
	
	protected GameObject realBoss;
	protected BoxCollider box;
	
	/// <summary>
	/// Steps the death sequence down: counts 30 to 4 each spawn a random small boom, 3 launches the
	/// debris, 2 and 1 spawn slower random booms, and 0 does the final blast and destruction.
	/// </summary>
	protected int deadBoomCount = 30;
	
	public GameObject RealBoss
	{
		set { realBoss = value; }
		get { return realBoss; }
	}
	
	public int CrrState
	{
		set{ m_crrState = value; }
		get{ return m_crrState; }
	}
	
	public virtual void Attack()
	{
		
	}
	
	public virtual void UpperAttack()		// 1
	{
		
	}
	
	public virtual void CenterAttack()		// 2
	{
		
	}
	
	public virtual void LowerAttack()		// 3
	{
		
	}
	
	public virtual void ParabolaAttack()	// 4
	{
		
	}
	
	public virtual void CriticalAttack()	// 5
	{
	}
	
	public virtual void SpecialAttack_1()	// 6
	{
	}
	
	public virtual void SpecialAttack_2()	// 7
	{
	}
	
	public virtual void AllStop()	// 8
	{
	}
	
	
	/// <summary>
	/// Runs 0.2 s after Dead through waitForDeadClear and removes all five weak-point notice
	/// clones.
	/// </summary>
	public void DeadClear()
	{
		Destroy(weak1NotiClone);
		Destroy(weak2NotiClone);
		Destroy(weak3NotiClone);
		Destroy(weak4NotiClone);
		Destroy(weak5NotiClone);
	}
	
	/// <summary>
	/// The isBoomAnimation guard means several killing hits still award point and money and
	/// decrement BossCount only once.
	/// </summary>
	public override void Dead()
	{
		if (!isBoomAnimation)
		{
			isBoomAnimation = true;
			
			AllStop();
	        zRobotScript.GetPoint(point);
			zRobotScript.GetMoney(money);
			zRobotScript.BossCount--;
			
			Instantiate(sound7);
			
			// Both coroutines begin after the same 0.2 s delay; only the boom chain keeps
			// rescheduling itself.
			StartCoroutine(waitForDeadBoom(0.2f));
			StartCoroutine(waitForDeadClear(0.2f));
		}
	}
	
	protected IEnumerator waitForDeadClear(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		
		DeadClear();
	}
	
	/// <summary>
	/// Each call waits, performs one step chosen by deadBoomCount, and, except at 0, starts a new
	/// instance of itself, so the chain runs until the count reaches 0.
	/// </summary>
	protected IEnumerator waitForDeadBoom(float waitTime)
	{				
		yield return new WaitForSeconds(waitTime);		
		
		if (deadBoomCount > 3)
		{
			System.Random r = new System.Random();
			// Next(10) gives 0 to 9, so scale runs from -2.5 to 2.0 in steps of 0.5; for example,
			// 7 gives (7-5)/2 = 1.0.
			float scale = (r.Next(10) - 5) / 2.0f;
			
			System.Random x = new System.Random();
			// Offsets run from -1.0 to 0.8 in steps of 0.2; for example, 3 gives -0.4.
			float tX = ((x.Next(10) - 5) / 5.0f);
			System.Random y = new System.Random();
			float tY = ((y.Next(10) - 5) / 5.0f);
			
			Vector3 tPosition = gameObject.transform.position;
			
			tPosition.x += tX;
			// A positive scale adds tY and any other scale subtracts it, which flips the vertical
			// offset with the size roll.
			if (scale > 0)
			{
				tPosition.y += tY;
			}
			else
			{
				tPosition.y -= tY;
			}
			tPosition.z = 6.1f;
			
			GameObject tObj = Instantiate(deadBoom, tPosition, 
						Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
			
			Vector3 tScale = tObj.transform.localScale;
			
			// The same scale both grows and shrinks the boom; a roll of -2.5 takes a prefab
			// x-scale of 3 down to 0.5.
			tScale.x += scale;
			tScale.y += scale;
			
			tObj.transform.localScale = tScale;
		
			deadBoomCount--;
			
			System.Random z = new System.Random();
			// Next(3)+5 gives 5 to 7, divided by 100 and doubled, so the rapid booms are 0.10,
			// 0.12 or 0.14 s apart.
			float time = ((z.Next(3) + 5) / 100.0f);
			
			time *= 2.0f;
			
			StartCoroutine(waitForDeadBoom(time));
		}
		else if (deadBoomCount == 3)
		{
			// Stops iTween movement on the boss before the debris is thrown.
			iTween.Stop(gameObject);
						
			
			Vector3 tPosition = gameObject.transform.position;
			tPosition.z = 6.1f;
			
			GameObject tObj = Instantiate(deadBoom, tPosition, 
						Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
			Vector3 tScale = tObj.transform.localScale;
			
			tScale.x += 0.2f;
			tScale.y += 0.2f;
			tObj.transform.localScale = tScale;
			
			// The second boom at the same spot ends up 0.3 larger than the prefab in x and y (0.2
			// and then 0.1 more), based on the first boom's scale.
			tObj = Instantiate(deadBoom, tPosition, 
						Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
			
			tObj.transform.localScale = tScale;
			
			tScale.x += 0.1f;
			tScale.y += 0.1f;
			
			tObj.transform.localScale = tScale;
	
			// A Rigidbody is added at runtime so that the four parts respond to the impulses
			// below; by default it also falls under gravity.
			boomObj1.AddComponent("Rigidbody");
			boomObj2.AddComponent("Rigidbody");
			boomObj3.AddComponent("Rigidbody");
			boomObj4.AddComponent("Rigidbody");
					
			// Impulses have magnitude 3 at 50°, -50°, 70° and -60° from the x axis; boomObj1 gets
			// about (1.93, 2.30).
			boomObj1.rigidbody.AddForce(Mathf.Cos(Mathf.PI / 2.0f - Mathf.PI / 4.5f) * 3.0f,
									Mathf.Sin(Mathf.PI / 2.0f - Mathf.PI / 4.5f) * 3.0f, 0.0f,
									ForceMode.Impulse);
			boomObj2.rigidbody.AddForce(Mathf.Cos(-Mathf.PI / 2.0f + Mathf.PI / 4.5f) * 3.0f,
									Mathf.Sin(-Mathf.PI / 2.0f + Mathf.PI / 4.5f) * 3.0f, 0.0f,
									ForceMode.Impulse);
			
			boomObj3.rigidbody.AddForce(Mathf.Cos(Mathf.PI / 2.0f - Mathf.PI / 9.0f) * 3.0f,
									Mathf.Sin(Mathf.PI / 2.0f - Mathf.PI / 9.0f) * 3.0f, 0.0f,
									ForceMode.Impulse);
			boomObj4.rigidbody.AddForce(Mathf.Cos(-Mathf.PI / 2.0f + Mathf.PI / 6.0f) * 3.0f,
									Mathf.Sin(-Mathf.PI / 2.0f + Mathf.PI / 6.0f) * 3.0f, 0.0f,
									ForceMode.Impulse);
			
			deadBoomCount -= 1;
			
			// The counts 2 and 1 then take the final else branch, 0.5 s apart, before 0 ends the
			// chain.
			StartCoroutine(waitForDeadBoom(0.5f));
		}
		else if (deadBoomCount == 0)
		{
			Vector3 tPosition = gameObject.transform.position;
			tPosition.z = 6.1f;
			
			GameObject tObj = Instantiate(deadBoom, tPosition, 
						Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
			Vector3 tScale = tObj.transform.localScale;
			
			// The closing blast is enlarged by 5.5 on x and y.
			tScale.x += 5.5f;
			tScale.y += 5.5f;
			
			tObj.transform.localScale = tScale;
			
			if (realBoss)
			{
				Destroy(realBoss);
			}
			
			// Only clones 1 to 3 are destroyed here, and only when the first one still exists.
			if (weak1NotiClone)
			{
				Destroy(weak1NotiClone);
				Destroy(weak2NotiClone);
				Destroy(weak3NotiClone);
			}
			
			// Destroying the object also ends this component's running coroutines.
			if (gameObject)
			{
				Destroy(gameObject);
			}
		}
		else
		{
			// Handles counts 2 and 1 with the same random position and size rolls as the rapid
			// phase, but with a fixed 0.5 s delay.
			System.Random r = new System.Random();
			float scale = (r.Next(10) - 5) / 2.0f;
			
			System.Random x = new System.Random();
			float tX = ((x.Next(10) - 5) / 5.0f);
			System.Random y = new System.Random();
			float tY = ((y.Next(10) - 5) / 5.0f);
			
			Vector3 tPosition = gameObject.transform.position;
			
			tPosition.x += tX;
			if (scale > 0)
			{
				tPosition.y += tY;
			}
			else
			{
				tPosition.y -= tY;
			}
			tPosition.z = 6.1f;
			
			GameObject tObj = Instantiate(deadBoom, tPosition, 
						Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
			
			Vector3 tScale = tObj.transform.localScale;
			
			tScale.x += scale;
			tScale.y += scale;
			
			tObj.transform.localScale = tScale;		
			
			deadBoomCount -= 1;
			
			StartCoroutine(waitForDeadBoom(0.5f));
		}
	}
	
	/// <summary>
	/// Each block handles one tag. Damage is 1 + Att/10 using integer division, so Att 25 deals 3;
	/// ZolraPower instead subtracts its full Att. Hp must fall below zero, so exactly 0 survives.
	/// </summary>
	void OnCollisionEnter(Collision collision)
	{
		{
			if (collision.gameObject.CompareTag("Bullet") ||
				collision.gameObject.CompareTag("Bullet2"))
			{
				ZBullet bullet;
				
				if (collision.gameObject.CompareTag("Bullet2")) 
				{
					// A ZBullet2 is stored in a ZBullet variable, so it must derive from ZBullet.
					bullet = collision.gameObject.GetComponent<ZBullet2>();
				}
				else 
				{
					bullet = collision.gameObject.GetComponent<ZBullet>();
				}
					
				// IsColl makes a bullet count once even when it touches several colliders before
				// the deferred Destroy removes it; a second contact returns from the whole
				// handler.
				if (!bullet.IsColl)
				{
					bullet.IsColl = true;
					Destroy(collision.gameObject);
				}
				else
				{
					return;
				}
				
				globalBody.Hp -= 1 + bullet.Att / 10;
				
				if (globalBody.Hp < 0)
				{
					// If the boss is already dying, the method returns so that box is not
					// destroyed again and Dead is not called again.
					if (m_crrState == -1) return;
					
					m_crrState = -1;
					iTween.Stop(gameObject);
					Destroy(box);
					Dead();
				}
			}
		}
		
		{
		    // A Boom is neither flagged nor destroyed, so every collision event it produces deals
		    // damage.
		    if (collision.gameObject.CompareTag("Boom"))
		    {
				Boom tBoom = collision.gameObject.GetComponent("Boom") as Boom;
		    	globalBody.Hp -= 1 + tBoom.Att / 10;
				
				if (globalBody.Hp < 0)
				{
					if (m_crrState == -1) return;
					
					m_crrState = -1;
					iTween.Stop(gameObject);
					Destroy(box);
					Dead();
				}
		    }
		}
		
		{
		    if (collision.gameObject.CompareTag("ZSpeedBullet"))
		    {
				ZSpeedBullet tBullet = collision.gameObject.GetComponent("ZSpeedBullet") 
										as ZSpeedBullet;
		    	globalBody.Hp -= 1 + tBullet.Att / 10;
				
				if (globalBody.Hp < 0)
				{
					if (m_crrState == -1) return;
					
					m_crrState = -1;
					iTween.Stop(gameObject);
					Destroy(box);
					Dead();
				}
		    }
		}
		
		{
		    if (collision.gameObject.CompareTag("SpecialBulletRange"))
		    {
				SpecialBulletRange tBullet = collision.gameObject.GetComponent("SpecialBulletRange") 
										as SpecialBulletRange;
		    	globalBody.Hp -= 1 + tBullet.Att / 10;
				
				if (globalBody.Hp < 0)
				{
					if (m_crrState == -1) return;
					
					m_crrState = -1;
					iTween.Stop(gameObject);
					Destroy(box);
					Dead();
				}
		    }
		}
		
		{
		    // Beam hits count only while the boss is alive, and each one also spawns a boom at the
		    // second weak-point clone, enlarged by 2.
		    if ((collision.gameObject.CompareTag("ZolraBeam"))
				&& (m_crrState != -1))
		    {
				ZolraBeam tBeam = collision.gameObject.GetComponent("ZolraBeam") 
									as ZolraBeam;
		    	globalBody.Hp -= 1 + tBeam.Att / 10;
				
				GameObject boom = Instantiate(deadBoom, weak2NotiClone.transform.position, 
						Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
			
				Vector3 tScale = boom.transform.localScale;
			
				tScale.x += 2.0f;
				tScale.y += 2.0f;
			
				boom.transform.localScale = tScale;
				
				if (globalBody.Hp < 0)
				{
					if (m_crrState == -1) return;
					
					m_crrState = -1;
					iTween.Stop(gameObject);
					Destroy(box);
					Dead();
				}
		    }
		}
		
		{
		    if ((collision.gameObject.CompareTag("ZolraPower"))
			    && (m_crrState != -1))
		    {
				ZolraPower tPower = collision.gameObject.GetComponent("ZolraPower") 
									as ZolraPower;
		    	// ZolraPower skips the 1 + Att/10 formula and removes its whole Att.
		    	globalBody.Hp -= tPower.Att;
				
				if (globalBody.Hp < 0)
				{
					if (m_crrState == -1) return;
					
					m_crrState = -1;
					iTween.Stop(gameObject);
					Destroy(box);
					Dead();
				}
			
		    }
		}
		
		{
		    if ((collision.gameObject.CompareTag("CrossBullet"))
			    && (m_crrState != -1))
		    {
				CrossBullet tBullet = collision.gameObject.GetComponent("CrossBullet") 
										as CrossBullet;
				// Uses the same IsColl once-only guard as ordinary bullets, applied only while the
				// boss is alive.
				if (!tBullet.IsColl)
				{
					tBullet.IsColl = true;
					globalBody.Hp -= 1 + tBullet.Att / 10;
					Destroy(collision.gameObject);
					
					if (globalBody.Hp < 0)
					{
						if (m_crrState == -1) return;
						
						m_crrState = -1;
						iTween.Stop(gameObject);
						Destroy(box);
						Dead();
					}
				}
		    }
		}
	}
}
