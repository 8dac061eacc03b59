/*
 * Runs a mini boss that plays an intro, then moves between fixed screen points and fires short
 * bullet bursts, all driven by m_crrState. The state is -2 during the intro, 0 when Update may
 * start the next move, 1 while a move-and-attack chain runs, 10 while leaving the screen and -1
 * once dying. Each projectile's damage is taken off the Hp on globalBody, not off a value held
 * here. Timed coroutines chain into each other, and each chain hands control back by setting
 * m_crrState to 0. Both death and escape end by destroying this object, its parent joint, realBoss
 * and the weak point notices.
 */
using UnityEngine;
using System.Collections;

public class BossEnemy3Mini : BossEnemy
{
	public GameObject wing;
	public GameObject normalBullet;
	public GameObject propeller;
	public GameObject wing1;
	public GameObject wing2;
	public GameObject parabola;

	public Texture wingAniTexture;
	public Texture propellerTexture;
	public Texture propellerTextureSlow;
	
	UVAnimation propellerAni;
	UVAnimation propellerAniSlow;

	UVAnimation wing1Ani;
	UVAnimation wing2Ani;

	public Animation bodyAni;
	public Animation wingAni;

	/// <summary>
	/// Length in seconds of each tween between points; it is also the wait before the boss is
	/// destroyed after running away.
	/// </summary>
	float changePositionInterval = 0.5f;

	/// <summary>
	/// Counts the shots in the current burst; a burst ends after normalAttRepeat (3) shots.
	/// </summary>
	int crrAttRepeat = 0;
	int normalAttRepeat = 3;

	/// <summary>
	/// Crazy-mode shot spacing and impulse; Awake starts the boss on the non-crazy pair below.
	/// </summary>
	float m_AttIntervalCrazy = 0.1f;
	float m_AttSpeedCrazy = 7;

	float m_AttIntervalNoneCrazy = 0.2f;
	float m_AttSpeedNoneCrazy = 5;

	/// <summary>
	/// Step index into the current row of patternPoint3, from 0 to 6.
	/// </summary>
	int crrActionNum = 0;
	/// <summary>
	/// Row of patternPoint3 in use; crazy mode switches it to 2.
	/// </summary>
	int crrActionPettern = 0;
	int paternNum;
	Vector3[,] patternPoint3;
	/// <summary>
	/// A 3 by 3 grid. The first index picks the row (y 1.47, 0.12, -0.84) and the second the column
	/// (x 0.036, -1.19, -2.95); all share z 6.1.
	/// </summary>
	Vector3[,] position9 = new Vector3[,]{{new Vector3(0.036f, 1.47f, 6.1f), new Vector3(-1.19f, 1.47f, 6.1f), new Vector3(-2.95f, 1.47f, 6.1f)},
		{new Vector3(0.036f, 0.12f, 6.1f), new Vector3(-1.19f, 0.12f, 6.1f), new Vector3(-2.95f, 0.12f, 6.1f)},
		{new Vector3(0.036f, -0.84f, 6.1f), new Vector3(-1.19f, -0.84f, 6.1f), new Vector3(-2.95f, -0.84f, 6.1f)}};
	
	bool isParabola = false;

	Vector3 goalPoint;

	/// <summary>
	/// Points a move starts from, and that the boss flees to when running away; every patternPoint3
	/// row also ends on the first one.
	/// </summary>
	Vector3[] runawayPoint3 = {new Vector3(0.9f, 3.1f, 6.1f),
							   new Vector3(-1.1f, -3f, 6.1f),
							   new Vector3(-5.22f, 0.68f, 6.1f)};

	/// <summary>
	/// 0 before the first full pass of seven moves and 1 after it; completing the second pass sends
	/// the boss away.
	/// </summary>
	int criticalCount = 0;

	SoundLoop soundScript;

	public GameObject jijijikObject;
	Jijijic jijijic;

	public GameObject powerStone;
	PowerStoneMini stoneScript;

	/// <summary>
	/// Parent object, destroyed together with this one.
	/// </summary>
	GameObject joint;

	/// <summary>
	/// Power stone kinds for the even and odd drops during death; each is drawn from 0 to 3,
	/// randStone1 in Awake and randStone2 in Dead.
	/// </summary>
	int randStone1 = 1;
	int randStone2 = 3;

	void Awake()
	{
		System.Random rand = new System.Random();
		randStone1 = rand.Next(4);
		joint = gameObject.transform.parent.gameObject;
		zRobot = GameObject.Find("ZROBOT");
		zRobotScript = zRobot.GetComponent<ZRobot>();
		// Two UV animations share the propeller: the slow one runs during the intro and the fast
		// one is started when the intro ends. The wing animations are added to the propeller
		// object too, but they play on wing1 and wing2.
		propellerAniSlow = propeller.AddComponent("UVAnimation") as UVAnimation;
		propellerAniSlow.initAnimation(propeller, propellerTextureSlow, 4, 2, 0.4f);
		propellerAniSlow.start(); 
		propellerAni = propeller.AddComponent("UVAnimation") as UVAnimation;
		propellerAni.initAnimation(propeller, propellerTexture, 2, 2, 0.2f);
		wing1Ani = propeller.AddComponent("UVAnimation") as UVAnimation;	
		wing1Ani.initAnimation(wing1, wingAniTexture, 16, 8, 0.5f);
		wing1Ani.start();
		wing2Ani = propeller.AddComponent("UVAnimation") as UVAnimation;	
		wing2Ani.initAnimation(wing2, wingAniTexture, 16, 8, 0.5f);
		wing2Ani.start(-1, 2);
		
		// Hp is read and written through this component on globalBoss, so all damage is counted
		// against it.
		globalBody = globalBoss.GetComponent<BossEnemy3Mini>();
		
		box = gameObject.GetComponent<BoxCollider>();
		// Money and point are zero, so Dead passes zero point and money to ZRobot.
		m_Hp = 100;
		money = 0;
		point = 0;
		
		m_AttInterval = m_AttIntervalNoneCrazy;
		m_AttSpeed = m_AttSpeedNoneCrazy;
		
		spawnPoint.renderer.enabled = false;
		
		
		System.Random random = new System.Random();
		// Each row is a seven-step route over position9 that ends at runawayPoint3[0]; Update
		// walks one row using crrActionNum.
		patternPoint3 = new Vector3[,]{{position9[1, 1], position9[0, 2], position9[2, 0], position9[1, 2], position9[0, 0], position9[1, 1], runawayPoint3[0]}, 
									   {position9[1, 2], position9[0, 0], position9[2, 1], position9[1, 1], position9[0, 0], position9[0, 0], runawayPoint3[0]}, 
									   {position9[1, 1], position9[2, 1], position9[1, 2], position9[0, 1], position9[1, 0], position9[2, 2], runawayPoint3[0]}};
		// State -2 keeps Update idle until waitForIntro sets 0 after 4.8 s.
		m_crrState = -2;
		bodyAni.Play("intro");
		wingAni.Play("intro");
		
		StartCoroutine(waitForIntro(4.8f));
		
		// Steps waitForDeadBoomMini, counting down from 6 to 0 with one step every 0.2 s.
		deadBoomCount = 6;
	}
	
	// Use this for initialization
	void Start()
	{
	}
	
	/// <summary>
	/// Ends the intro. It spawns the looping sound as a child so the sound follows the boss and is
	/// destroyed with it, swaps to the fast propeller and opens the move loop.
	/// </summary>
	IEnumerator waitForIntro(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		sound1 = (GameObject)Instantiate(sound1);
		sound1.transform.parent = gameObject.transform;
		soundScript = sound1.GetComponent<SoundLoop>();
		
		bodyAni.Play("idle");
		wingAni.Play("idle");
		propellerAniSlow.stop();
		propellerAni.start();
		m_crrState = 0;
		
		
	}
	
	/// <summary>
	/// Switches to pattern row 2 from its first step and to faster, stronger shots: 0.1 s spacing
	/// and impulse 7 instead of 0.2 s and 5.
	/// </summary>
	void StartCrazyMode()
	{
		crrActionPettern = 2;
		crrActionNum = 0;
		m_AttInterval = m_AttIntervalCrazy;
		m_AttSpeed = m_AttSpeedCrazy;
	}
	
	/// <summary>
	/// Makes the same switch as StartCrazyMode after a delay, and also reopens the move loop by
	/// setting state 0.
	/// </summary>
	protected IEnumerator waitForCrazyMode(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		m_crrState = 0;
		crrActionPettern = 2;
		crrActionNum = 0;
		m_AttInterval = m_AttIntervalCrazy;
		m_AttSpeed = m_AttSpeedCrazy;
	}
	
	// Update is called once per frame
	void Update()
	{
		// State 0 is the only way in. Setting 1 at once stops a second move from starting on the
		// next frame while this move's coroutines run.
		if (m_crrState == 0)
		{
			m_crrState = 1;
			Hashtable ht = new Hashtable();
			isParabola = false;
			
			if (crrActionPettern == 0)
			{
				System.Random rand = new System.Random();
				int randInt = rand.Next(3);
				// The tween follows a two-point path: a random runaway point, then the current
				// pattern step.
				Vector3[] points = new Vector3[2]{runawayPoint3[randInt], patternPoint3[crrActionPettern, crrActionNum]};
				ht.Add("path", points);
				ht.Add("time", changePositionInterval);
				ht.Add("easetype", "easeInSine");
				iTween.MoveTo(body, ht);
				// A burst begins after the move plus three shot intervals: 0.5 + 0.2 * 3 = 1.1 s
				// in normal mode, or 0.5 + 0.1 * 3 = 0.8 s in crazy mode.
				StartCoroutine(waitForMove(changePositionInterval + m_AttInterval * normalAttRepeat));
				
				crrActionNum++;
				// crrActionNum passes 6 after the seventh move of a row. The first time, the code
				// only rewinds and sets criticalCount. The second time (14 moves in all), it stops
				// the tween and sends the boss away with state 10, which also makes
				// OnCollisionEnter ignore hits.
				if (crrActionNum > 6 && criticalCount == 1)
				{
					crrActionNum = 0;
					criticalCount = 0;
					m_crrState = 10;
					
					//체력 회복연출 들어가면서 패턴 멈춤
					
					iTween.Stop(body);
					StartCoroutine(waitForRunAway(0.0f));
				}
				else if (crrActionNum > 6)
				{
					crrActionNum = 0;
					criticalCount = 1;
				}
			}
			
		}
	}
	
	/// <summary>
	/// Tweens to a random runaway point, then destroys the boss once the tween time has passed.
	/// </summary>
	protected IEnumerator waitForRunAway(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		
		System.Random rand = new System.Random();
		int pointNum = rand.Next(3);
		
		
		Hashtable ht = new Hashtable();
		ht.Add("position", runawayPoint3[pointNum]);
		ht.Add("time", changePositionInterval);
		ht.Add("easetype", "easeInSine");
		iTween.MoveTo(body, ht);
		
		StartCoroutine(waitForRunAwayDead(changePositionInterval));
		
	}
	
	/// <summary>
	/// Escape cleanup: removes realBoss and the weak point notices when present, then this object
	/// and its joint.
	/// </summary>
	protected IEnumerator waitForRunAwayDead(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		
		if(realBoss)
		{
			Destroy(realBoss);
		}
		
		if(weak1NotiClone)
		{
			Destroy(weak1NotiClone);
			Destroy(weak2NotiClone);
			Destroy(weak3NotiClone);
		}
		
		if (gameObject)
		{
			Destroy(gameObject);
			Destroy(joint);
		}

		
	}

	/// <summary>
	/// Raises the body to y 3.5 over 0.5 s; 3 s later waitForidle resumes the fight in crazy mode.
	/// </summary>
	protected IEnumerator waitForCriticalReactionUp(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);

		Hashtable ht = new Hashtable();
		ht.Add("y", 3.5f);
		ht.Add("time", 0.5f);
		ht.Add("easetype", "easeInSine");
		iTween.MoveTo(body, ht);
		
		//위까지 올라가는 연출	
		
		StartCoroutine(waitForidle(3f));
	}

	/// <summary>
	/// Restores the idle animations, the sound and the fast propeller, switches to crazy mode and
	/// reopens the move loop.
	/// </summary>
	protected IEnumerator waitForidle(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);

		bodyAni.Play("idle");
		wingAni.Play("idle");
		soundScript.StartSound();
		propellerAni.start();
		propellerAniSlow.stop();
		StartCrazyMode();
		m_crrState = 0;	
	}
	
	/// <summary>
	/// The burst timer. Each run calls Attack once, and Attack schedules the next run until the
	/// burst is done.
	/// </summary>
	protected IEnumerator waitForMove(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Attack();
		
	}
	
	/// <summary>
	/// With 3 shots spaced 0.2 s apart, shots leave 1.1, 1.3 and 1.5 s after a move starts. The
	/// fourth call, at 1.7 s, returns to idle, clears the count and sets state 0 so Update starts
	/// the next move.
	/// </summary>
	public override void Attack()
	{
		if (crrAttRepeat < normalAttRepeat)
		{
			bodyAni.Play("attackA");
			if (!wingAni.isPlaying)
			{
				wingAni.Play("idle");
			}
			GameObject bulletClone = (GameObject)Instantiate(normalBullet, spawnPoint.transform.position, Quaternion.Euler(0, 0, 0));
			bulletClone.transform.localScale = new Vector3(0.25f, 0.1f, 1);
			// Impulse along +x only: 5 in normal mode, 7 in crazy mode.
			bulletClone.rigidbody.AddForce(m_AttSpeed, 0, 0, ForceMode.Impulse);
			crrAttRepeat++;
			StartCoroutine(waitForMove(m_AttInterval));
		}
		else
		{
			bodyAni.Play("idle");
			wingAni.Play("idle");
			crrAttRepeat = 0;
			m_crrState = 0;
			
		}
	}
	
	protected IEnumerator waitForParaMove(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		ParabolaAttack();
		
	}

	/// <summary>
	/// After a 0.5 s wind-up, fires five arcing shots from wing1, 0.1 s apart, then waits 2 s
	/// before idling and reopening the move loop.
	/// </summary>
	public override void ParabolaAttack()
	{
		bodyAni.Play("attackB");
		wingAni.Play("attackB");
		
		StartCoroutine(waitForParabolaAttack(0.5f, 5));
	}
	
	protected System.Collections.IEnumerator waitForParabolaAttack(float waitTime, int count)
	{
		yield return new WaitForSeconds(waitTime);
		
		System.Random randI = new System.Random();
		int randomAngle = randI.Next(3) - 1;
		// randomAngle is -1, 0 or 1, so the launch angle is 25, 30 or 35 degrees; power is 7 to 9.
		// At 30 degrees and power 8 the impulse is about (6.93, 4).
		int angle = 30+(randomAngle*5);
		
		System.Random rand = new System.Random();
		int power = 7+rand.Next(3);
		
		GameObject bulletClone = (GameObject)Instantiate(parabola, wing1.transform.position, Quaternion.Euler(0, 0, 0));
		bulletClone.transform.localScale = new Vector3(0.3f, 0.1f, 1);
		bulletClone.rigidbody.AddForce(Mathf.Cos(angle * Mathf.Deg2Rad) * power, Mathf.Sin(angle * Mathf.Deg2Rad) * power, 0, ForceMode.Impulse);
		
		// count starts at 5, so shots fire at 0.5, 0.6, 0.7, 0.8 and 0.9 s, and waitForParaEnd
		// runs after the last one.
		count--;
		if (count > 0)
		{
			StartCoroutine(waitForParabolaAttack(0.1f, count));
		}
		else
		{
			StartCoroutine(waitForParaEnd(2.0f));
		}
	}
	
	protected IEnumerator waitForParaEnd(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		
		bodyAni.Play("idle");
		wingAni.Play("idle");
		
		crrAttRepeat = 0;
		m_crrState = 0;
	}
	
	void OnCollisionEnter(Collision collision)
	{
		// Hits are ignored while running away (state 10). All damage goes to globalBody.Hp. Death
		// needs Hp below zero, not equal to it, and a state other than -1, so the death steps run
		// only once.
		if (m_crrState != 10)
		{
			//ZROBOT의 총알에 맞았을 경우
			if (collision.gameObject.CompareTag("Bullet") || collision.gameObject.CompareTag("Bullet2"))
			{
				// ZBullet2 is stored in a ZBullet variable, so it is a ZBullet subtype. IsColl
				// marks a bullet that has already hit, so each bullet counts only once.
				ZBullet bullScript;
				if(collision.gameObject.CompareTag("Bullet2"))
				{
					bullScript = collision.gameObject.GetComponent<ZBullet2>();
				}
				else
				{
					bullScript = collision.gameObject.GetComponent<ZBullet>();
				}
				
				
				if (bullScript.IsColl)
				{
					return;
				}
				
				bullScript.IsColl = true;
				Destroy(collision.gameObject);
				
				globalBody.Hp = globalBody.Hp - bullScript.Att;
				
				if (globalBody.Hp < 0 && m_crrState != -1)
				{
					
					m_crrState = -1;
					iTween.Stop(gameObject);
					Destroy(box);
					
					Dead();
				}
			}
			
			// Boom, ZSpeedBullet and SpecialBulletRange deal damage on every contact and are not
			// destroyed here.
			if (collision.gameObject.CompareTag("Boom"))
			{
				Boom bullScript;
				bullScript = collision.gameObject.GetComponent("Boom") as Boom;
				
				globalBody.Hp = globalBody.Hp - bullScript.Att;
				
				if (globalBody.Hp < 0 && m_crrState != -1)
				{
					
					m_crrState = -1;
					iTween.Stop(gameObject);
					Destroy(box);
					
					Dead();
				}
			}
			
			if (collision.gameObject.CompareTag("ZSpeedBullet"))
			{
				ZSpeedBullet bullScript;
				bullScript = collision.gameObject.GetComponent("ZSpeedBullet") as ZSpeedBullet;
				
				globalBody.Hp = globalBody.Hp - bullScript.Att;
				
				if (globalBody.Hp < 0 && m_crrState != -1)
				{
					
					m_crrState = -1;
					iTween.Stop(gameObject);
					Destroy(box);
					
					Dead();
				}
			}
			
			if (collision.gameObject.CompareTag("SpecialBulletRange"))
			{
				SpecialBulletRange bullScript;
				bullScript = collision.gameObject.GetComponent("SpecialBulletRange") as SpecialBulletRange;
				
				globalBody.Hp = globalBody.Hp - bullScript.Att;
				
				if (globalBody.Hp < 0 && m_crrState != -1)
				{
					m_crrState = -1;
					iTween.Stop(gameObject);
					Destroy(box);
					
					Dead();
				}
			}
			
			if (collision.gameObject.CompareTag("ZolraBeam"))
			{
				ZolraBeam bullScript;
				bullScript = collision.gameObject.GetComponent("ZolraBeam") as ZolraBeam;
				// Beam and power hits count only while not dying. A beam hit also spawns an
				// explosion at the spawn point, 0.2 larger on x and y than the prefab's scale.
				if(m_crrState != -1)
				{
				globalBody.Hp = globalBody.Hp - bullScript.Att;
				
				GameObject boom = (GameObject)Instantiate(deadBoom, spawnPoint.transform.position, Quaternion.Euler(0, 0, 0));
				Vector3 tempScale = boom.transform.localScale;
				tempScale.x += 0.2f;
				tempScale.y += 0.2f;
				boom.transform.localScale = tempScale;
				
					if (globalBody.Hp < 0 && m_crrState != -1)
					{
						m_crrState = -1;
						iTween.Stop(gameObject);
						Destroy(box);
						
						Dead();
					}
				}

			}
			
			if (collision.gameObject.CompareTag("ZolraPower"))
			{
				ZolraPower bullScript;
				bullScript = collision.gameObject.GetComponent("ZolraPower") as ZolraPower;
				if(m_crrState != -1)
				{
					globalBody.Hp = globalBody.Hp - bullScript.Att;
				
					if (globalBody.Hp < 0 && m_crrState != -1)
					{
						m_crrState = -1;
						iTween.Stop(gameObject);
						Destroy(box);
						
						Dead();
					}
				}
			}
			
			if (collision.gameObject.CompareTag("CrossBullet"))
			{
				CrossBullet bullScript;
				bullScript = collision.gameObject.GetComponent("CrossBullet") as CrossBullet;
				// CrossBullet uses IsColl the same way as Bullet, so each cross bullet does damage
				// once and is then destroyed.
				if(!bullScript.IsColl && m_crrState != -1)
				{
					bullScript.IsColl = true;
					globalBody.Hp = globalBody.Hp - bullScript.Att;
					
					
					Destroy(collision.gameObject);
					
					if (globalBody.Hp < 0 && m_crrState != -1)
					{
						m_crrState = -1;
						iTween.Stop(gameObject);
						Destroy(box);
						
						Dead();
					}
				}
			}
		}
	}
	
	/// <summary>
	/// isBoomAnimation turns repeat calls into no-ops. The first call picks the odd-drop stone
	/// kind, stops the boss through AllStop, passes point and money to ZRobot and starts the 0.2 s
	/// death chain.
	/// </summary>
	public override void Dead()
	{
		if (!isBoomAnimation)
		{
			System.Random rand = new System.Random();
			randStone2 = rand.Next(4);
			isBoomAnimation = true;
			AllStop();
			zRobotScript.GetPoint(point);
			zRobotScript.GetMoney(money);
			StartCoroutine(waitForDeadBoomMini(0.2f));
		}
	}
	
	/// <summary>
	/// Each step drops a power stone, then plays one explosion stage chosen by deadBoomCount.
	/// Counts 6, 5, 4, 2 and 1 give small, jittered explosions; 3 gives a double explosion and
	/// launches boomObj1 to 4; 0 gives the big final explosion and the cleanup. Seven stones drop
	/// in all, the last 1.4 s after Dead.
	/// </summary>
	protected IEnumerator waitForDeadBoomMini(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		GameObject tempStone = (GameObject)Instantiate(powerStone, spawnPoint.transform.position, Quaternion.Euler(0, 0, 0));
		stoneScript = tempStone.GetComponent<PowerStoneMini>();
		float angle = 0;
		// The angle is -4 degrees per remaining count. At 6 it is -24 and the even branch flips
		// sin, giving about (0.91, 0.41), up and right. At 5 it is -20 and the odd branch gives
		// about (0.94, -0.34), down and right. So the drops alternate up and down.
		angle -= deadBoomCount * 4;
		
		if (deadBoomCount % 2 == 0)
		{
			stoneScript.Kind = randStone1;
			stoneScript.rigidbody.AddForce(Mathf.Cos(angle * Mathf.Deg2Rad) * 1, -Mathf.Sin(angle * Mathf.Deg2Rad) * 1, 0, ForceMode.Impulse);
		}
		else
		{
			stoneScript.Kind = randStone2;
			stoneScript.rigidbody.AddForce(Mathf.Cos(angle * Mathf.Deg2Rad) * 1, Mathf.Sin(angle * Mathf.Deg2Rad) * 1, 0, ForceMode.Impulse);
		}
		
		if (deadBoomCount > 3)
		{
			System.Random rand = new System.Random();
			// Next(10) - 5 gives -5 to 4, so the scale jitter is -0.025 to 0.02 and the position
			// jitter -0.01 to 0.008. The sign of scale decides whether moveY is added or
			// subtracted.
			float scale = (rand.Next(10) - 5) / 200.0f;
			System.Random rand2 = new System.Random();
			float moveX = (rand2.Next(10) - 5) / 500.0f;
			System.Random rand3 = new System.Random();
			float moveY = (rand3.Next(10) - 5) / 500.0f;
			Vector3 tempPos = gameObject.transform.position;
			tempPos.x += moveX;
			
			if (scale > 0)
			{
				tempPos.y += moveY;
			}
			else
			{
				tempPos.y -= moveY;
			}
			
			tempPos.z = 6.5f;
			GameObject boom = (GameObject)Instantiate(deadBoom, tempPos, Quaternion.Euler(0, 0, 0));
			
			Vector3 tempScale = boom.transform.localScale;
			tempScale.x += scale;
			tempScale.y += scale;
			boom.transform.localScale = tempScale;
			deadBoomCount = deadBoomCount -1;
			
			StartCoroutine(waitForDeadBoomMini(0.2f));
		}
		else if (deadBoomCount == 3)
		{
			// Stage 3 spawns two explosions. The first keeps the prefab's scale; the second ends
			// 0.003 larger, because tempScale is raised by 0.002 before it is applied and by 0.001
			// before it is applied again.
			iTween.Stop(gameObject);
			
			Vector3 tempPos = gameObject.transform.position;
			tempPos.z = 6.5f;
			GameObject boom = (GameObject)Instantiate(deadBoom, tempPos, Quaternion.Euler(0, 0, 0));
			
			
			Vector3 tempScale = boom.transform.localScale;
			tempScale.x += 0.002f;
			tempScale.y += 0.002f;
			
			boom = (GameObject)Instantiate(deadBoom, tempPos, Quaternion.Euler(0, 0, 0));
			boom.transform.localScale = tempScale;
			
			tempScale.x += 0.001f;
			tempScale.y += 0.001f;
			
			boom.transform.localScale = tempScale;
			
			// Adding a Rigidbody lets each boomObj take an impulse of 3 at 50, -50, 70 and -60
			// degrees, so the pieces fly apart.
			boomObj1.AddComponent("Rigidbody");
			boomObj2.AddComponent("Rigidbody");
			boomObj3.AddComponent("Rigidbody");
			boomObj4.AddComponent("Rigidbody");
			boomObj1.rigidbody.AddForce(Mathf.Cos(50 * Mathf.Deg2Rad) * 3, Mathf.Sin(50 * Mathf.Deg2Rad) * 3, 0, ForceMode.Impulse);
			boomObj2.rigidbody.AddForce(Mathf.Cos(-50 * Mathf.Deg2Rad) * 3, Mathf.Sin(-50 * Mathf.Deg2Rad) * 3, 0, ForceMode.Impulse);
			boomObj3.rigidbody.AddForce(Mathf.Cos(70 * Mathf.Deg2Rad) * 3, Mathf.Sin(70 * Mathf.Deg2Rad) * 3, 0, ForceMode.Impulse);
			boomObj4.rigidbody.AddForce(Mathf.Cos(-60 * Mathf.Deg2Rad) * 3, Mathf.Sin(-60 * Mathf.Deg2Rad) * 3, 0, ForceMode.Impulse);
			
			deadBoomCount = deadBoomCount - 1;
			
			StartCoroutine(waitForDeadBoomMini(0.2f));
		}
		else if (deadBoomCount == 0)
		{
			// Final stage: an explosion 0.055 larger, then the same cleanup as an escape. No
			// further step is scheduled, so the chain ends here.
			Vector3 tempPos = gameObject.transform.position;
			tempPos.z = 6.5f;
			GameObject boom = (GameObject)Instantiate(deadBoom, tempPos, Quaternion.Euler(0, 0, 0));
			Vector3 tempScale = boom.transform.localScale;
			tempScale.x += 0.055f;
			tempScale.y += 0.055f;
			boom.transform.localScale = tempScale;
			
			if(realBoss)
			{
				Destroy(realBoss);
			}
			
			if(weak1NotiClone)
			{
				Destroy(weak1NotiClone);
				Destroy(weak2NotiClone);
				Destroy(weak3NotiClone);
			}
			
			if (gameObject)
			{
				Destroy(gameObject);
				Destroy(joint);
			}
			
		}
		else
		{
			// Stages 2 and 1 repeat the small, jittered explosion of stages 6 to 4.
			System.Random rand = new System.Random();
			float scale = (rand.Next(10) - 5) / 200.0f;
			System.Random rand2 = new System.Random();
			float moveX = (rand2.Next(10) - 5) / 500.0f;
			System.Random rand3 = new System.Random();
			float moveY = (rand3.Next(10) - 5) / 500.0f;
			Vector3 tempPos = gameObject.transform.position;
			tempPos.x += moveX;
			
			if (scale > 0)
			{
				tempPos.y += moveY;
			}
			else
			{
				tempPos.y -= moveY;
			}
			
			tempPos.z = 6.5f;
			GameObject boom = (GameObject)Instantiate(deadBoom, tempPos, Quaternion.Euler(0, 0, 0));
			
			Vector3 tempScale = boom.transform.localScale;
			tempScale.x += scale;
			tempScale.y += scale;
			boom.transform.localScale = tempScale;
			deadBoomCount = deadBoomCount -1;
			
			StartCoroutine(waitForDeadBoomMini(0.2f));
		}
		
	}
}
