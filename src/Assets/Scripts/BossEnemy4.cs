/*
 * Runs a boss fight as a timed state machine. Awake scales HP by game mode, sets four damage
 * thresholds, attaches weak-point markers and three UV animations, then starts the loop after a 6
 * second intro. When m_crrState is 0, Update sets it to 1, picks one action from pattern and
 * lowPattern, toggles the five weak points and copies their flags to the markers. Each action ends
 * in a coroutine chain that finishes with waitForPattern, which sets m_crrState back to 0, so
 * actions never overlap. Crossing an HP threshold makes the next action a critical reaction, and a
 * stall watchdog restarts the loop if the boss stops moving.
 */
using UnityEngine;
using System.Collections; 
using System;

public class BossEnemy4 : BossEnemy
{
	public GameObject rotateBody;
	public GameObject stoneBullet;
	public GameObject shield;
	public GameObject head1;
	public GameObject head2;
	public GameObject head3;
	public GameObject head4;
	public GameObject landNoti;
	public GameObject landBullet;
	
	public Vector3 head1Position;
	public Vector3 head2Position;
	public Vector3 head3Position;
	public Vector3 head4Position;
	
	
	
	public GameObject weakPoint1;
	public GameObject weakPoint2_1;
	public GameObject weakPoint2_2;
	public GameObject weakPoint3_1;
	public GameObject weakPoint3_2;
	
	public GameObject criticalEffect;
	
	public GameObject jijijikObject;
	private Jijijic jijijic;
	
	public Texture speedFast;
	public Texture speedSlow;
	private UVAnimation fastAni;
	private UVAnimation slowAni;
	private UVAnimation verySlowAni;

	private GameObject[] unitBulletArray;
	public GameObject normalBullet;
	
	public Animation bodyAni;
	
	/// <summary>
	/// Two triples of firing angles in degrees. NormalAttack uses indices 0-2 when the body is not
	/// at positionX[0] and indices 3-5 when it is.
	/// </summary>
	float[] attAngle = {65f, 77.5f, 90f, 60f, 75f, 90f};
	
	private Vector3[] attPosition;
	
	/// <summary>
	/// The two x columns the body jumps between. MovePositionUp flips between them by exact float
	/// comparison.
	/// </summary>
	float[] positionX = {-0.64f, -2.29f};
	/// <summary>
	/// Index 0 is the lowered y and index 1 the raised y used by the iTween moves.
	/// </summary>
	float[] positionY = {-5f, -0.67f};
	
	/// <summary>
	/// pattern picks the attack family: 0 and 2 are normal-attack rounds and 1 is parabola rounds.
	/// lowPattern is the step inside it, and 11-14 mark the critical reaction for each HP
	/// threshold.
	/// </summary>
	int pattern;
	int lowPattern;
	
	private SoundLoop soundScript;
	
	private void Awake()
	{
		zRobot = GameObject.Find("ZROBOT");
		zRobotScript = zRobot.GetComponent<ZRobot>();
		
		spawnPoint.renderer.enabled = false;
		
		globalBody = globalBoss.GetComponent<BossEnemy4>();
		
		box = gameObject.GetComponent<BoxCollider>();
		
		// In infinity mode HP is multiplied by infinityLevel. In survival mode it is multiplied by
		// survivalLevel and the reward drops from 10000 to 5000.
		m_Hp = GameDB.Boss4HP;
		
		if (UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY)
		{
			m_Hp = m_Hp * UserInfo.infinityLevel;
		}
		
		money = 10000;
		
		if (UserInfo.gameMode == GlobalValue.GAME_MODE_SURVIVAL)
		{
			m_Hp = m_Hp * UserInfo.survivalLevel;
			money = 5000;
		}
		
		// Thresholds at 80, 60, 40 and 20 percent of the scaled HP. For example, m_Hp 1000 gives
		// 800, 600, 400 and 200, and point is 100.
		m_Hp1 = m_Hp * 4 / 5;
		m_Hp2 = m_Hp * 3 / 5;
		m_Hp3 = m_Hp * 2 / 5;
		m_Hp4 = m_Hp * 1 / 5;
		point = m_Hp / 10;
		
		// -1 keeps Update idle until waitForPattern ends the intro.
		m_crrState = -1;
		
		m_AttSpeed = 8f;
		m_AttInterval = 1f;
		
		bodyAni.Play("intro");
		
		attPosition = new Vector3[2];
		attPosition[0] = new Vector3(-0.8f, 0.169f, 5f);
		attPosition[1] = new Vector3(-0.8f, 2.42f, 5f);
		
		// Each marker is placed at z 6 and parented to its weak point so it follows that point.
		// The script pairs are 1 with 1, 2 with 2_1, 4 with 2_2, 3 with 3_1 and 5 with 3_2.
		Vector3 pos = weakPoint1.transform.position;
		pos.z = 6f;
		weak1NotiClone = Instantiate(weakPoint, pos, Quaternion.identity) as GameObject;
		weak1NotiClone.transform.parent = weakPoint1.transform;
		weak1Script = weak1NotiClone.GetComponent<BossWeakPoint>();
		
		pos = weakPoint2_1.transform.position;
		pos.z = 6f;
		weak2NotiClone = Instantiate(weakPoint, pos, Quaternion.identity) as GameObject;
		weak2NotiClone.transform.parent = weakPoint2_1.transform;
		weak2Script = weak2NotiClone.GetComponent<BossWeakPoint>();
		
		pos = weakPoint2_2.transform.position;
		pos.z = 6f;
		weak4NotiClone = Instantiate(weakPoint, pos, Quaternion.identity) as GameObject;
		weak4NotiClone.transform.parent = weakPoint2_2.transform;
		weak4Script = weak4NotiClone.GetComponent<BossWeakPoint>();
		
		pos = weakPoint3_1.transform.position;
		pos.z = 6f;
		weak3NotiClone = Instantiate(weakPoint, pos, Quaternion.identity) as GameObject;
		weak3NotiClone.transform.parent = weakPoint3_1.transform;
		weak3Script = weak3NotiClone.GetComponent<BossWeakPoint>();
		
		pos = weakPoint3_2.transform.position;
		pos.z = 6f;
		weak5NotiClone = Instantiate(weakPoint, pos, Quaternion.identity) as GameObject;
		weak5NotiClone.transform.parent = weakPoint3_2.transform;
		weak5Script = weak5NotiClone.GetComponent<BossWeakPoint>();
		
		// All weak points start hidden, and their markers are told so at once to stay in sync.
		weakPoint1.active = false;
		weakPoint2_1.active = false;
		weakPoint2_2.active = false;
		weakPoint3_1.active = false;
		weakPoint3_2.active = false;
		
		weak1Script.Active(weakPoint1.active);
		weak2Script.Active(weakPoint2_1.active);
		weak3Script.Active(weakPoint3_1.active);
		
		weak4Script.Active(weakPoint2_2.active);
		weak5Script.Active(weakPoint3_2.active);
		
		// Three UV animations share boomObj4. They use the same grid arguments and differ in
		// texture and last argument, and the code starts and stops them to change the look per
		// phase.
		fastAni = boomObj4.AddComponent("UVAnimation") as UVAnimation;
		fastAni.initAnimation(boomObj4, speedFast, 4, 4, 0.1f);
		
		slowAni = boomObj4.AddComponent("UVAnimation") as UVAnimation;
		slowAni.initAnimation(boomObj4, speedSlow, 4, 4, 0.2f);
		
		verySlowAni = boomObj4.AddComponent("UVAnimation") as UVAnimation;
		verySlowAni.initAnimation(boomObj4, speedSlow, 4, 4, 0.4f);
		
		fastAni.start();
		
		// The looping sound is parented to the boss. soundScript is what waitForPattern and
		// CriticalReaction start and stop.
		sound1 = Instantiate(sound1) as GameObject;
		sound1.transform.parent = gameObject.transform;
		soundScript = sound1.GetComponent<SoundLoop>();
		
		jijijic = jijijikObject.GetComponent("Jijijic") as Jijijic;
		
		Instantiate(sound6);
		StartCoroutine(waitForPattern(6f));
	}
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		// Everything here waits for the intro to end, because m_crrState stays -1 until the first
		// waitForPattern finishes.
		if (m_crrState != -1)
		{
			// Stall watchdog: if globalBoss keeps the same position for more than 10 seconds, both
			// counters reset and the loop restarts with no delay. Setting prePosition to zero
			// makes the next frame count as movement.
			if (prePosition != globalBoss.transform.position)
			{
				prePositionTime = 0f;
				prePosition = globalBoss.transform.position;
			}
			else
			{
				prePositionTime += Time.deltaTime;
				
				if (prePositionTime > 10f)
				{
					print("boss4");
					prePositionTime = 0f;
					prePosition = new Vector3(0f, 0f, 0f);
					
					lowPattern = 0;
					pattern = 0;
					StartCoroutine(waitForPattern(0f));
				}
			}
			
			// The else-if chain handles at most one threshold per frame. Setting a threshold to -1
			// makes it fire once; with it gone, the next lower threshold is checked on a later
			// frame.
			if (m_Hp1 > m_Hp)
			{
				m_Hp1 = -1;
				
				// The current pattern and step are saved only when not already in a critical step,
				// so a threshold crossed during a critical reaction does not overwrite them.
				if (lowPattern < 11)
				{
					tPattern = pattern;
					tLowPattern = lowPattern;
				}
				
				lowPattern = 11;
				pattern = 0;
			}
			else if (m_Hp2 > m_Hp)
			{
				m_Hp2 = -1;
				
				if (lowPattern < 11)
				{
					tPattern = pattern;
					tLowPattern = lowPattern;
				}
				
				// At 60 percent HP the body and part textures switch to damaged versions.
				dmgTex0 = Resources.Load("Boss/boss4_damage/boss_04_b1_damage") as Texture2D;
				dmgTex1 = Resources.Load("Boss/boss4_damage/boss_04_body_damage") as Texture2D;
				
				dmgObj0.renderer.material.SetTexture("_MainTex", dmgTex0);
				dmgObj1.renderer.material.SetTexture("_MainTex", dmgTex1);
				
				lowPattern = 12;
				pattern = 0;
			}
			else if (m_Hp3 > m_Hp)
			{
				m_Hp3 = -1;
				
				if (lowPattern < 11)
				{
					tPattern = pattern;
					tLowPattern = lowPattern;
				}
				
				lowPattern = 13;
				pattern = 0;
			}
			else if (m_Hp4 > m_Hp)
			{
				m_Hp4 = -1;
				if (lowPattern < 11)
				{
					tPattern = pattern;
					tLowPattern = lowPattern;
				}
				
				// At 20 percent HP the three UV animations are rebuilt with damaged textures: the
				// fast one uses the d_f texture and the other two the d texture.
				dmgTex2 = Resources.Load("Boss/boss4_damage/boss_04_d_damage") as Texture2D;
				dmgTex3 = Resources.Load("Boss/boss4_damage/boss_04_d_f_damage") as Texture2D;
				
				fastAni.initAnimation(boomObj4, dmgTex3, 4, 4, 0.1f);
				slowAni.initAnimation(boomObj4, dmgTex2, 4, 4, 0.2f);
				verySlowAni.initAnimation(boomObj4, dmgTex2, 4, 4, 0.4f);
				
				lowPattern = 14;
				pattern = 0;
			}
			
			if (m_crrState == 0)
			{
				// Setting the state to 1 blocks any new dispatch until the chosen action's chain
				// calls waitForPattern.
				m_crrState = 1;
				
				System.Random rnd = new System.Random();
				
				int ra = rnd.Next(10);
				
				// Pattern 0 runs steps 0-3: three normal attacks, then a move down. After step 3
				// the modulo wraps to 0 and switches to pattern 1.
				if (pattern == 0)
				{
					switch(lowPattern)
					{
					case 0:
						NormalAttack();
						
						weakPoint1.active = false;
						weakPoint2_1.active = true;
						weakPoint2_2.active = true;
						weakPoint3_1.active = true;
						weakPoint3_2.active = true;
						
						break;
					case 1:
						NormalAttack();
						
						weakPoint1.active = true;
						weakPoint2_1.active = true;
						weakPoint2_2.active = true;
						weakPoint3_1.active = false;
						weakPoint3_2.active = false;
						
						break;
					case 2:
						NormalAttack();
						
						weakPoint1.active = true;
						weakPoint2_1.active = true;
						weakPoint2_2.active = true;
						weakPoint3_1.active = false;
						weakPoint3_2.active = false;
						
						break;
					case 3:
						MovePositionDownReady();
						
						weakPoint1.active = false;
						weakPoint2_1.active = true;
						weakPoint2_2.active = true;
						weakPoint3_1.active = true;
						weakPoint3_2.active = true;
						
						break;
					// Steps 11-14 all run CriticalReaction with every weak point hidden. The
					// modulo below turns 11 into 0 and 12-14 into 1-3, but
					// waitForCriticalReactionEnd resets pattern and lowPattern to 0 before the
					// next dispatch.
					case 11:
						CriticalReaction();
						
						weakPoint1.active = false;
						weakPoint2_1.active = false;
						weakPoint2_2.active = false;
						weakPoint3_1.active = false;
						weakPoint3_2.active = false;
						
						break;
					case 12:
						CriticalReaction();
						
						weakPoint1.active = false;
						weakPoint2_1.active = false;
						weakPoint2_2.active = false;
						weakPoint3_1.active = false;
						weakPoint3_2.active = false;
						
						break;
					case 13:
						CriticalReaction();
						
						weakPoint1.active = false;
						weakPoint2_1.active = false;
						weakPoint2_2.active = false;
						weakPoint3_1.active = false;
						weakPoint3_2.active = false;
						
						break;
					case 14:
						CriticalReaction();
						
						weakPoint1.active = false;
						weakPoint2_1.active = false;
						weakPoint2_2.active = false;
						weakPoint3_1.active = false;
						weakPoint3_2.active = false;
						
						break;
					}
					
					lowPattern++;
					lowPattern %= 4;
					
					if (lowPattern == 0)
					{
						pattern = 1;
					}
				}
				else if (pattern == 1)
				{
					switch(lowPattern)
					{
					case 0:
						ParabolaAttack();
						
						weakPoint1.active = true;
						weakPoint2_1.active = true;
						weakPoint2_2.active = true;
						weakPoint3_1.active = false;
						weakPoint3_2.active = false;
						
						break;
					case 1:
						ParabolaAttack();
						
						weakPoint1.active = true;
						weakPoint2_1.active = true;
						weakPoint2_2.active = true;
						weakPoint3_1.active = false;
						weakPoint3_2.active = false;
						
						break;
					case 2:
						ParabolaAttack();
						
						weakPoint1.active = true;
						weakPoint2_1.active = true;
						weakPoint2_2.active = true;
						weakPoint3_1.active = false;
						weakPoint3_2.active = false;
						
						break;
					case 3:
						System.Random rnd2 = new System.Random();
						
						// The random value also selects the column passed to
						// MovePositionDownReady. A result of 1 is then renamed to pattern 2.
						pattern = rnd.Next(2);
						
						MovePositionDownReady(pattern);
						
						weakPoint1.active = false;
						weakPoint2_1.active = false;
						weakPoint2_2.active = false;
						weakPoint3_1.active = false;
						weakPoint3_2.active = false;
						
						if (pattern == 1)
						{
							pattern = 2;
						}
						
						// Reset to 0, then raised to 1 by the increment below, so the next family
						// starts at its step 1. This skips one normal attack, and lowPattern in
						// pattern 1 never passes 3.
						lowPattern = 0;
						
						break;
					}
					
					lowPattern++;
				}
				else if (pattern == 2)
				{
					switch(lowPattern)
					{
					case 0:
						NormalAttack();
						
						weakPoint1.active = true;
						weakPoint2_1.active = true;
						weakPoint2_2.active = true;
						weakPoint3_1.active = false;
						weakPoint3_2.active = false;
						
						break;
					case 1:
						NormalAttack();
						
						weakPoint1.active = true;
						weakPoint2_1.active = true;
						weakPoint2_2.active = true;
						weakPoint3_1.active = false;
						weakPoint3_2.active = false;
						
						break;
					case 2:
						NormalAttack();
						
						weakPoint1.active = false;
						weakPoint2_1.active = true;
						weakPoint2_2.active = true;
						weakPoint3_1.active = true;
						weakPoint3_2.active = true;
						
						break;
					case 3:
						MovePositionDownReady();
						
						weakPoint1.active = false;
						weakPoint2_1.active = true;
						weakPoint2_2.active = true;
						weakPoint3_1.active = true;
						weakPoint3_2.active = true;
						
						break;
					}
					
					lowPattern++;
					lowPattern %= 4;
					
					if (lowPattern == 0)
					{
						pattern = 1;
					}
				}
				else if (pattern == 3)
				{
										
				}
				
				// The marker flags are pushed only while weak1Script still exists. A destroyed
				// Unity object evaluates as false.
				if (weak1Script)
				{
					weak1Script.Active(weakPoint1.active);
					weak2Script.Active(weakPoint2_1.active);
					weak3Script.Active(weakPoint3_1.active);
					
					weak4Script.Active(weakPoint2_2.active);
					weak5Script.Active(weakPoint3_2.active);
				}
			}
		}
	}
	
	/// <summary>
	/// Common end of every action chain: it restarts the loop sound and fast animation, then sets
	/// m_crrState to 0 so Update dispatches the next step.
	/// </summary>
	protected IEnumerator waitForPattern(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		
		soundScript.StartSound();
		
		fastAni.start();
		m_crrState = 0;
	}
	
	/// <summary>
	/// Critical timeline: the body rises to positionY[1] over 1 second. It then sparks and drops
	/// effects at the spawn point and all five weak points. After another second it resets to
	/// pattern 0 step 0, and 1 second later it resumes, about 3 seconds in all.
	/// </summary>
	private void CriticalReaction()
	{
		soundScript.StopSound();
		
		Instantiate(sound2);
		
		fastAni.stop();
		slowAni.start();
		
		Hashtable hash = new Hashtable();
		hash.Add("y", positionY[1]);
		hash.Add("time", 1f);
		hash.Add("easetype", "easeOutSine");
		iTween.MoveTo(body, hash);
		
		StartCoroutine(waitForCriticalReaction(1f));
	}
	
	protected IEnumerator waitForCriticalReaction(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		
		slowAni.stop();
		verySlowAni.start();
		
		jijijic.StartJijijik();
		
		Instantiate(criticalEffect, spawnPoint.transform.position, Quaternion.identity);
		Instantiate(criticalEffect, weakPoint1.transform.position, Quaternion.identity);
		Instantiate(criticalEffect, weakPoint2_1.transform.position, Quaternion.identity);
		Instantiate(criticalEffect, weakPoint2_2.transform.position, Quaternion.identity);
		Instantiate(criticalEffect, weakPoint3_1.transform.position, Quaternion.identity);
		Instantiate(criticalEffect, weakPoint3_2.transform.position, Quaternion.identity);
		
		StartCoroutine(waitForCriticalReactionEnd(1f));
	}
	
	protected IEnumerator waitForCriticalReactionEnd(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		
		pattern = 0;
		lowPattern = 0;
		
		verySlowAni.stop();
		slowAni.start();
		
		StartCoroutine(waitForPattern(1f));
	}
	
	private void MovePositionDown()
	{
		Hashtable hash = new Hashtable();
		hash.Add("y", positionY[0]);
		hash.Add("time", 1f);
		hash.Add("easetype", "easeOutSine");
		iTween.MoveTo(body, hash);
	}
	
	/// <summary>
	/// Moves x to the other column, then rises to positionY[1]. For example, x -0.64 becomes -2.29,
	/// and any other x becomes -0.64.
	/// </summary>
	private void MovePositionUp()
	{
		Vector3 pos = body.transform.position;
		
		if (pos.x == positionX[0])
		{
			pos.x = positionX[1];
		}
		else
		{
			pos.x = positionX[0];
		}
		
		body.transform.position = pos;
		
		Hashtable hash = new Hashtable();
		hash.Add("y", positionY[1]);
		hash.Add("time", 1f);
		hash.Add("easetype", "easeOutSine");
		iTween.MoveTo(body, hash);
	}
	
	private void MovePositionDownReady()
	{
		MovePositionDown();
		StartCoroutine(waitForPattern(1f));
	}
	
	/// <summary>
	/// Sets x to positionX[kind] before MovePositionUp flips it, so the body ends in the other
	/// column. For example, kind 0 sets -0.64 and ends at -2.29.
	/// </summary>
	private void MovePositionDownReady(int kind)
	{
		Vector3 pos = body.transform.position;
		pos.x = positionX[kind];
		body.transform.position = pos;
		
		MovePositionUp();
		StartCoroutine(waitForPattern(1f));
	}
	
	/// <summary>
	/// Lowers the body and raises it again in the other column after 1 second.
	/// </summary>
	private void MovePosition()
	{
		MovePositionDown();
		StartCoroutine(waitForMovePosition(1f));
	}
	
	protected IEnumerator waitForMovePosition(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		MovePositionUp();
	}
	
	/// <summary>
	/// The angle triple depends on the current column. For example, a roll of 1 at x -0.64 gives
	/// index 4, which is 75 degrees. The body rotates to that negative angle, and the chain takes
	/// about 4.5 seconds before waitForPattern's extra 1 second.
	/// </summary>
	public void NormalAttack()
	{
		System.Random rnd = new System.Random();
		int angleIndex = rnd.Next(3);
		
		if (body.transform.position.x == positionX[0])
		{
			angleIndex += 3;
		}
		
		Instantiate(sound4);
		
		// The full angle index is passed on, so HeadFire later reads the same attAngle entry.
		iTween.RotateTo(rotateBody, new Vector3(0, 0, -attAngle[angleIndex]), 1f);
		
		StartCoroutine(waitForRotateAni(0.5f, angleIndex));
	}
	
	protected IEnumerator waitForRotateAni(float waitTime, int kind)
	{
		yield return new WaitForSeconds(waitTime);
		
		bodyAni.Play("att");
		
		StartCoroutine(waitForUpperAttack(1f, kind));
	}
	
	protected IEnumerator waitForUpperAttack(float waitTime, int kind)
	{
		yield return new WaitForSeconds(waitTime);
		HeadFire(attAngle[kind]);
		
		Instantiate(sound3);
		
		StartCoroutine(waitForUpperAttackHeadReload(1f));
	}
	
	protected IEnumerator waitForUpperAttackHeadReload(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		HeadReload();
		StartCoroutine(waitForUpperAttackEnd(1f));
	}
	
	protected IEnumerator waitForUpperAttackEnd(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		
		Instantiate(sound4);
		
		iTween.RotateTo(rotateBody, new Vector3(0, 0, 0), 1f);
		StartCoroutine(waitForPattern(1f));
	}
	
	/// <summary>
	/// Saves every head's position for HeadReload, then extends the heads along the aim direction.
	/// sin gives x and cos gives y, so the angle is measured from +y toward +x. The offsets are
	/// cumulative at 1.4, 2.2, 2.95 and 4.65 from head4's start, and at 90 degrees the heads line
	/// up along +x.
	/// </summary>
	private void HeadFire(float angle)
	{
		zRobotScript.IsHeadFire = true;
		
		Vector3 targetPos = head4.transform.position;
		
		head1Position = head1.transform.position;
		head2Position = head2.transform.position;
		head3Position = head3.transform.position;
		head4Position = head4.transform.position;
		
		targetPos.x += Mathf.Sin(angle * Mathf.PI / 180) * 1.4f;
		targetPos.y += Mathf.Cos(angle * Mathf.PI / 180) * 1.4f;
		iTween.MoveTo(head4, targetPos, 1f);
		
		targetPos.x += Mathf.Sin(angle * Mathf.PI / 180) * 0.8f;
		targetPos.y += Mathf.Cos(angle * Mathf.PI / 180) * 0.8f;
		// Each head keeps its own z, and only x and y come from the chain.
		targetPos.z = head3.transform.position.z;
		iTween.MoveTo(head3, targetPos, 1f);
		
		targetPos.x += Mathf.Sin(angle * Mathf.PI / 180) * 0.75f;
		targetPos.y += Mathf.Cos(angle * Mathf.PI / 180) * 0.75f;
		targetPos.z = head2.transform.position.z;
		iTween.MoveTo(head2, targetPos, 1f);
		
		targetPos.x += Mathf.Sin(angle * Mathf.PI / 180) * 1.7f;
		targetPos.y += Mathf.Cos(angle * Mathf.PI / 180) * 1.7f;
		targetPos.z = head1.transform.position.z;
		iTween.MoveTo(head1, targetPos, 1f);
	}
	
	/// <summary>
	/// Depends on HeadFire having run first, because it tweens each head back to the positions
	/// HeadFire saved.
	/// </summary>
	private void HeadReload()
	{
		zRobotScript.IsHeadFire = false;
		
		iTween.MoveTo(head4, head4Position, 1f);
		iTween.MoveTo(head3, head3Position, 1f);
		iTween.MoveTo(head2, head2Position, 1f);
		iTween.MoveTo(head1, head1Position, 1f);
	}
	
	/// <summary>
	/// Teleports the body to a random column. After 1 second a warning is placed 1.5 above the
	/// spawn point, and the bob and the bullet volley then start as two separate timers.
	/// </summary>
	public override void ParabolaAttack()
	{
		System.Random rnd = new System.Random();
		int positionIndex = rnd.Next(2);
		
		Vector3 tempPos = body.transform.position;
		tempPos.x = positionX[positionIndex];
		body.transform.position = tempPos;
		
		StartCoroutine(waitForParabolaAttackNoti(1f));
	}
	
	protected IEnumerator waitForParabolaAttackNoti(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		
		Vector3 tempPositon = spawnPoint.transform.position;
		tempPositon.y += 1.5f;
		tempPositon.z += 0.2f;
		Instantiate(landNoti, tempPositon, Quaternion.identity);
		
		// The bob and the volley run in parallel, 0.5 and 0.7 seconds after the warning.
		StartCoroutine(waitForParabolaAttack(0.5f));
		
		StartCoroutine(waitForParabolaAttackFire(0.7f));
	}
	
	/// <summary>
	/// Fires 14 landBullet copies from the spawn point with impulses in the x-y plane. The first
	/// eight scale with m_AttSpeed; at 8 their first one is 45 degrees at 9, about (6.36, 6.36).
	/// The last six use fixed strengths from 2 to 4. The prefab needs a Rigidbody.
	/// </summary>
	protected IEnumerator waitForParabolaAttackFire(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Vector3 tempPositon = spawnPoint.transform.position;
		
		Instantiate(sound5);
		
		GameObject bulletClone = Instantiate(landBullet, tempPositon, Quaternion.identity) as GameObject;
		bulletClone.rigidbody.AddForce(Mathf.Cos(Mathf.PI / 4) * (m_AttSpeed + 1f), 
			Mathf.Sin(Mathf.PI / 4) * (m_AttSpeed + 1f), 0, ForceMode.Impulse);

		bulletClone = Instantiate(landBullet, tempPositon, Quaternion.identity) as GameObject;
		bulletClone.rigidbody.AddForce(Mathf.Cos(Mathf.PI / 6) * (m_AttSpeed + 0.4f), 
			Mathf.Sin(Mathf.PI / 6) * (m_AttSpeed + 0.4f), 0, ForceMode.Impulse);

		bulletClone = Instantiate(landBullet, tempPositon, Quaternion.identity) as GameObject;
		bulletClone.rigidbody.AddForce(Mathf.Cos(Mathf.PI / 9) * (m_AttSpeed + 0.6f), 
			Mathf.Sin(Mathf.PI / 9) * (m_AttSpeed + 0.6f), 0, ForceMode.Impulse);

		bulletClone = Instantiate(landBullet, tempPositon, Quaternion.identity) as GameObject;
		// PI / 3.6 is 50 degrees, and PI / 12 below is 15 degrees.
		bulletClone.rigidbody.AddForce(Mathf.Cos(Mathf.PI / 3.6f) * (m_AttSpeed + 1.2f), 
			Mathf.Sin(Mathf.PI / 3.6f) * (m_AttSpeed + 1.2f), 0, ForceMode.Impulse);

		bulletClone = Instantiate(landBullet, tempPositon, Quaternion.identity) as GameObject;
		bulletClone.rigidbody.AddForce(Mathf.Cos(Mathf.PI * 110f / 180f) * (m_AttSpeed - 1f), 
			Mathf.Sin(Mathf.PI * 110f / 180f) * (m_AttSpeed - 1f), 0, ForceMode.Impulse);

		bulletClone = Instantiate(landBullet, tempPositon, Quaternion.identity) as GameObject;
		bulletClone.rigidbody.AddForce(Mathf.Cos(Mathf.PI * 150f / 180f) * (m_AttSpeed - 1.3f), 
			Mathf.Sin(Mathf.PI * 150f / 180f) * (m_AttSpeed - 1.3f), 0, ForceMode.Impulse);

		bulletClone = Instantiate(landBullet, tempPositon, Quaternion.identity) as GameObject;
		bulletClone.rigidbody.AddForce(Mathf.Cos(Mathf.PI * 70f / 180f) * (m_AttSpeed - 1.7f), 
			Mathf.Sin(Mathf.PI * 70f / 180f) * (m_AttSpeed - 1.7f), 0, ForceMode.Impulse);
		
		bulletClone = Instantiate(landBullet, tempPositon, Quaternion.identity) as GameObject;
		bulletClone.rigidbody.AddForce(Mathf.Cos(Mathf.PI / 12) * (m_AttSpeed + 2f), 
			Mathf.Sin(Mathf.PI / 12) * (m_AttSpeed + 2f), 0, ForceMode.Impulse);

		bulletClone = Instantiate(landBullet, tempPositon, Quaternion.identity) as GameObject;
		bulletClone.rigidbody.AddForce(Mathf.Cos(Mathf.PI / 6) * 4f, 
			Mathf.Sin(Mathf.PI / 6) * 4f, 0, ForceMode.Impulse);

		bulletClone = Instantiate(landBullet, tempPositon, Quaternion.identity) as GameObject;
		bulletClone.rigidbody.AddForce(Mathf.Cos(Mathf.PI / 9) * 3f, 
			Mathf.Sin(Mathf.PI / 9) * 3f, 0, ForceMode.Impulse);

		bulletClone = Instantiate(landBullet, tempPositon, Quaternion.identity) as GameObject;
		bulletClone.rigidbody.AddForce(Mathf.Cos(Mathf.PI / 3.6f) * 3f, 
			Mathf.Sin(Mathf.PI / 3.6f) * 3f, 0, ForceMode.Impulse);

		bulletClone = Instantiate(landBullet, tempPositon, Quaternion.identity) as GameObject;
		bulletClone.rigidbody.AddForce(Mathf.Cos(Mathf.PI * 110f / 180f) * 2f, 
			Mathf.Sin(Mathf.PI * 110f / 180f) * 2f, 0, ForceMode.Impulse);

		bulletClone = Instantiate(landBullet, tempPositon, Quaternion.identity) as GameObject;
		bulletClone.rigidbody.AddForce(Mathf.Cos(Mathf.PI * 150f / 180f) * 4f, 
			Mathf.Sin(Mathf.PI * 150f / 180f) * 4f, 0, ForceMode.Impulse);

		bulletClone = Instantiate(landBullet, tempPositon, Quaternion.identity) as GameObject;
		bulletClone.rigidbody.AddForce(Mathf.Cos(Mathf.PI * 170f / 180f) * 2f, 
			Mathf.Sin(Mathf.PI * 170f / 180f) * 2f, 0, ForceMode.Impulse);
		
		bulletClone = Instantiate(landBullet, tempPositon, Quaternion.identity) as GameObject;
		bulletClone.rigidbody.AddForce(Mathf.Cos(Mathf.PI / 12) * 3f, 
			Mathf.Sin(Mathf.PI / 12) * 3f, 0, ForceMode.Impulse);
	}
	
	/// <summary>
	/// The body bobs between 1.15 and 1.05 above its current y over 1 second.
	/// </summary>
	protected IEnumerator waitForParabolaAttack(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		
		bodyAni.Play("att");
		
		Vector3 tPosition = body.transform.position;
		float tY1 = tPosition.y + 1.15f;
		float tY2 = tPosition.y + 1.05f;
		
		Vector3[] tPath = {
						new Vector3(tPosition.x, tY1, tPosition.z), 
						new Vector3(tPosition.x, tY2, tPosition.z), 
						new Vector3(tPosition.x, tY1, tPosition.z), 
						new Vector3(tPosition.x, tY2, tPosition.z), 
						new Vector3(tPosition.x, tY1, tPosition.z),
						new Vector3(tPosition.x, tY2, tPosition.z),
						new Vector3(tPosition.x, tY1, tPosition.z)};
						
		Hashtable ht = new Hashtable();
		ht.Add("path", tPath);
		ht.Add("time", 1f);
		ht.Add("easetype", "easeOutSine");
		iTween.MoveTo(body, ht);
		
		StartCoroutine(waitForParabolaAttackRe(1f));
	}
	
	/// <summary>
	/// The body drops back to positionY[0] in 0.5 seconds, and the loop resumes 1 second later.
	/// </summary>
	protected IEnumerator waitForParabolaAttackRe(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		
		Hashtable ht = new Hashtable();
		ht.Add("y", positionY[0]);
		ht.Add("time", 0.5f);
		ht.Add("easetype", "easeOutSine");
		iTween.MoveTo(body, ht);
		
		StartCoroutine(waitForPattern(1f));
	}
}
