/*
 * Drives the first boss as a timed state machine held in m_crrState. Awake scales HP and reward by
 * game mode, puts markers on the three weak points, and five seconds later waitForPattern sets
 * state 0. While the state is not -1, Update uses the state-0 frame to pick the next move from
 * pattern: it slides the body between three x positions with iTween and starts a coroutine that
 * sets state 2, 5 or 6 when the slide should end. Those states run Attack, SpecialAttack_1 or
 * SpecialAttack_2, whose coroutine chains fire bullets and end in waitForPattern, which sets state
 * 0 again. Crossing each quarter of HP swaps in damage textures and forces a reaction pattern,
 * after which the saved pattern comes back.
 */
using UnityEngine;
using System.Collections;

public class BossEnemy1 : BossEnemy {
	public GameObject specialBullet1;
	public GameObject specialBullet2;
	public GameObject specialBullet3;

	public GameObject spawnPointR;
	public GameObject armR;
	public GameObject armL;

	public GameObject weakPoint1;
	public GameObject weakPoint2;
	public GameObject weakPoint3;
	public Animation bodyAni;
	public Animation armAni;
	public Animation gearAni;

	public GameObject normalBullet;
	/// <summary>
	/// Aim angle in degrees, recomputed by Attack and waitForSecondArmRotation and passed to the
	/// fire coroutines.
	/// </summary>
	private float attAngle;
	/// <summary>
	/// Index of the next move: 0 to 6 for the movement cycle, 11 to 13 for the hit reactions forced
	/// in Update.
	/// </summary>
	private int pattern = 0;
	/// <summary>
	/// The three x targets the body slides between; each movement case picks one by index.
	/// </summary>
	float[] positionX = { -0.65f, -1.775f, -2.9f};
	float nextPositionX;
	/// <summary>
	/// Bullets left in the SpecialAttack_2 fan; set to 10 and counted down by waitForSpecial2Fire.
	/// </summary>
	int countSpecialAtt2 = 0;
	float nextPatternTime = 2;
	
	// Use this for initialization
	void Awake () {
		zRobot = GameObject.Find("ZROBOT");
		zRobotScript = zRobot.GetComponent<ZRobot>();
		
		spawnPoint.renderer.enabled = false;
		spawnPointR.renderer.enabled = false;
		// Update watches this component's transform to detect a boss that has stopped moving.
		globalBody = globalBoss.GetComponent<BossEnemy1>();
		
		box = (BoxCollider)gameObject.GetComponent("BoxCollider");
		m_Hp = GameDB.Boss1HP;
		
		// The wait coroutines check for -1 before advancing the state, so the loop stays idle
		// until waitForPattern sets 0.
		m_crrState = -1;		//-1은 대기 상태
		
		m_AttSpeed = 7.0f;
		
		money = 2500;
		if(UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY) {
			m_Hp *= UserInfo.infinityLevel;
		}
		if(UserInfo.gameMode == GlobalValue.GAME_MODE_SURVIVAL) {
			m_Hp *= UserInfo.survivalLevel;	
			money = 1200;
		}
		// HP thresholds for the three damage stages, taken after mode scaling: with m_Hp 1000 they
		// are 750, 500 and 250.
		m_Hp1 = m_Hp * 3 / 4;
		m_Hp2 = m_Hp * 2 / 4;
		m_Hp3 = m_Hp * 1 / 4;
		// The point value is a tenth of the scaled HP, e.g. 100 for 1000.
		point = m_Hp / 10;
		
		bodyAni.Play("intro");		//여기서 시작
		armAni.Play("intro");
		gearAni.Play("intro");
		
		//weakPoint
		Vector3 weakPointPosition = weakPoint1.transform.position;
		// Each marker is placed at z 6 over its weak point and parented to it, so it follows the
		// body.
		weakPointPosition.z = 6;
		weak1NotiClone = (GameObject)Instantiate(weakPoint, weakPointPosition, Quaternion.Euler(0, 0, 0));
		weak1NotiClone.transform.parent = weakPoint1.transform; 
		weak1Script = weak1NotiClone.GetComponent<BossWeakPoint>();

		weakPointPosition = weakPoint2.transform.position;
		weakPointPosition.z = 6;
		weak2NotiClone = (GameObject)Instantiate(weakPoint, weakPointPosition, Quaternion.Euler(0, 0, 0));
		weak2NotiClone.transform.parent = weakPoint2.transform; 
		weak2Script = weak2NotiClone.GetComponent<BossWeakPoint>();

		weakPointPosition = weakPoint3.transform.position;
		weakPointPosition.z = 6;
		weak3NotiClone = (GameObject)Instantiate(weakPoint, weakPointPosition, Quaternion.Euler(0, 0, 0));
		weak3NotiClone.transform.parent = weakPoint3.transform; 
		weak3Script = weak3NotiClone.GetComponent<BossWeakPoint>();


		// All weak points start off, and the Active calls pass the same flags to the markers so
		// the two agree.
		weakPoint1.active = false;
		weakPoint2.active = false;
		weakPoint3.active = false;
		
		weak1Script.Active(weakPoint1.active);
		weak2Script.Active(weakPoint2.active);
		weak3Script.Active(weakPoint3.active);
						
		StartCoroutine(waitForPattern(5));			//최초에 시작 위치에서 대기시간을 참조하여 움직임
	}
	
	// Use this for initialization
	void Start () {
	}
	
	/// <summary>
	/// Ends every attack chain: after the delay it turns both arms back to zero rotation over 0.5 s
	/// and sets state 0, so Update picks the next move. Unlike the other waits it does not check
	/// for -1, so it also leaves the idle state.
	/// </summary>
	protected IEnumerator waitForPattern(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		iTween.RotateTo(armL, new Vector3(0, 0, 0), 0.5f);
		iTween.RotateTo(armR, new Vector3(0, 0, 0), 0.5f);
		m_crrState = 0;		
	}
	
	/// <summary>
	/// Waits for the slide time, then sets state 2 so Update runs Attack, unless the boss has gone
	/// idle (-1).
	/// </summary>
	protected IEnumerator waitForAtt(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		if(m_crrState != -1) {
			m_crrState = 2;
		}
	}
	
	/// <summary>
	/// Same as waitForAtt, but sets state 5 for SpecialAttack_1.
	/// </summary>
	protected IEnumerator waitForSpacialAtt(float waitTime) {		//스페셜1 공격 
		yield return new WaitForSeconds(waitTime);
		if(m_crrState != -1) {
			m_crrState = 5;
		}

	}
	
	/// <summary>
	/// Same as waitForAtt, but sets state 6 for SpecialAttack_2.
	/// </summary>
	protected IEnumerator waitForSpacialAtt2(float waitTime) {		//스페셜2 공격 
		yield return new WaitForSeconds(waitTime);
		if(m_crrState != -1) {
			m_crrState = 6;
		}
	}
	
	/// <summary>
	/// Runs 3 s after a hit reaction: restores the pattern saved in tPattern, plays the recovery
	/// animations and resumes the loop after 1 s.
	/// </summary>
	protected IEnumerator waitForCriticalReaction(float waitTime) {		//반응없으면 가져올 것
		yield return new WaitForSeconds(waitTime);
		if(m_crrState != -1) {
			pattern = tPattern;
			bodyAni.Play("Re1");
			armAni.Play("Re1");
			gearAni.Play("goRear");
			StartCoroutine(waitForPattern(1));
		}
	}
	
	/// <summary>
	/// Same as waitForCriticalReaction, but plays Re2 and leaves the gear animation alone.
	/// </summary>
	protected IEnumerator waitForCriticalReaction2(float waitTime) {		//반응없으면 가져올 것
		yield return new WaitForSeconds(waitTime);
		if(m_crrState != -1) {
			pattern = tPattern;
			bodyAni.Play("Re2");
			armAni.Play("Re2");
			StartCoroutine(waitForPattern(1));
		}
	}

	// Update is called once per frame
	void Update () {
			if(m_crrState != -1)		
		{
			// 일정시간 대기시 원 패턴으로 돌아감
				
			if(prePosition != globalBody.transform.position) {
				prePositionTime = 0;
				prePosition = globalBody.transform.position;
			} else {
				// Counts how long the position stays the same. After more than 10 s, pattern
				// resets to 0 and the loop restarts. Zeroing prePosition makes the next frame
				// count as movement, which restarts the timer.
				prePositionTime += Time.deltaTime;
				if(prePositionTime > 10) {
					print("boss1");
					prePositionTime = 0;
					prePosition = new Vector3(0, 0, 0);
					pattern = 0;
					StartCoroutine(waitForPattern(0));
				}
			}
						
			// A crossed threshold is set to -1, so it does not fire again while Hp stays at or
			// above -1. The else-if chain handles at most one stage per frame, so a hit that
			// crosses two stages triggers the second on the next frame. tPattern is saved only
			// from a movement pattern, so a second hit during a reaction keeps the pre-hit
			// pattern.
			if(m_Hp1 > m_Hp) {
			    m_Hp1 = -1;
				if(pattern < 11)				//중복 데미지 처리 방지 위하여 
					tPattern = pattern;
				// The same asset path is loaded for dmgTex1 and dmgTex2.
				dmgTex0 = Resources.Load("Boss/boss1_damage/boss_01_h1_damage", typeof(Texture2D)) as Texture2D;		//set texture
				dmgTex1 = Resources.Load("Boss/boss1_damage/boss_01_a1_damage", typeof(Texture2D)) as Texture2D;		//set texture
				dmgTex2 = Resources.Load("Boss/boss1_damage/boss_01_a1_damage", typeof(Texture2D)) as Texture2D;		//set texture
	
				dmgObj0.renderer.material.SetTexture("_MainTex", dmgTex0);
				dmgObj1.renderer.material.SetTexture("_MainTex", dmgTex1);
				dmgObj2.renderer.material.SetTexture("_MainTex", dmgTex2);
				
				pattern = 11;			//타격 패턴으로 지정함
			}
			else if(m_Hp2 > m_Hp) {
				m_Hp2 = -1;
				if(pattern < 11)				//중복 데미지 처리 방지 위하여 
					tPattern = pattern;
				
				// The second stage textures dmgObj3 to dmgObj8; the third stage textures only
				// dmgObj9.
				dmgTex3 = Resources.Load("Boss/boss1_damage/boss_01_g_b1_damage", typeof(Texture2D)) as Texture2D;		//set texture
				dmgTex4 = Resources.Load("Boss/boss1_damage/boss_01_g_g1_damage", typeof(Texture2D)) as Texture2D;		//set texture
				dmgTex5 = Resources.Load("Boss/boss1_damage/boss_01_g_g2_damage", typeof(Texture2D)) as Texture2D;		//set texture
				dmgTex6 = Resources.Load("Boss/boss1_damage/boss_01_g_g3_damage", typeof(Texture2D)) as Texture2D;		//set texture
				dmgTex7 = Resources.Load("Boss/boss1_damage/boss_01_p2_damage", typeof(Texture2D)) as Texture2D;		//set texture
				dmgTex8 = Resources.Load("Boss/boss1_damage/boss_01_p3_damage", typeof(Texture2D)) as Texture2D;		//set texture

				dmgObj3.renderer.material.SetTexture("_MainTex", dmgTex3);

				dmgObj4.renderer.material.SetTexture("_MainTex", dmgTex4);
				dmgObj5.renderer.material.SetTexture("_MainTex", dmgTex5);
				dmgObj6.renderer.material.SetTexture("_MainTex", dmgTex6);

				dmgObj7.renderer.material.SetTexture("_MainTex", dmgTex7);
				dmgObj8.renderer.material.SetTexture("_MainTex", dmgTex8);
				
				pattern = 12;			//타격 패턴으로 지정함
			}
			
			else if(m_Hp3 > m_Hp) {
				m_Hp3 = -1;
				if(pattern < 11)				//중복 데미지 처리 방지 위하여 
					tPattern = pattern;
				
				dmgTex9 = Resources.Load("Boss/boss1_damage/boss_01_body1_damage", typeof(Texture2D)) as Texture2D;		//set texture

				dmgObj9.renderer.material.SetTexture("_MainTex", dmgTex9);
				
				pattern = 13;			//타격 패턴으로 지정함
			}
			
			
			// State 1 marks the boss as busy, so this block runs once per move until some
			// coroutine sets state 0 again.
			if(m_crrState == 0)
			{
				m_crrState = 1;			
				Hashtable hashtable = new Hashtable();
				System.Random random = new System.Random();
				// Next(10) yields 0 to 9; cases 2 and 4 use it to choose between a normal and a
				// special attack.
				int randomNum = random.Next(10);
				
				int attPattern = 0;
				
				// Cases 0 to 5 set the x target, the open weak points and the attack: 0 normal; 1,
				// 3 and 5 special 1; 2 special 2 when randomNum is 5 to 9 (half the time); 4
				// special 2 when it is 3 to 9 (seven in ten). Cases 11 to 13 play a hit reaction
				// in place with all weak points closed. Pattern 6 matches no case, so it keeps the
				// previous target and weak points and ends in a normal attack.
				switch(pattern) {
					case 0:
						hashtable.Add("x", positionX[2]);
						hashtable.Add("time", HSFunc.MoveTime(body.transform.position.x, positionX[2], 1));
						hashtable.Add("easetype", "easeInSine");
						nextPositionX = positionX[2];
						weakPoint1.active = true;
						weakPoint2.active = false;
						weakPoint3.active = true;
						break;	
					case 1:
						hashtable.Add("x", positionX[1]);
						hashtable.Add("time", HSFunc.MoveTime(body.transform.position.x, positionX[1], 1));
						hashtable.Add("easetype", "easeInSine");
						nextPositionX = positionX[1];
						attPattern = 1;
						weakPoint1.active = false;
						weakPoint2.active = true;
						weakPoint3.active = true;
						break;
					case 2:
						hashtable.Add("x", positionX[0]);
						hashtable.Add("time", HSFunc.MoveTime(body.transform.position.x, positionX[0], 1));
						hashtable.Add("easetype", "easeInSine");
						nextPositionX = positionX[0];
						if(randomNum > 4)
							attPattern = 2;
						weakPoint1.active = true;
						weakPoint2.active = true;	//일부로 틀림
						weakPoint3.active = false;	//일부로 틀림
						break;
					case 3:
						hashtable.Add("x", positionX[1]);
						hashtable.Add("time", HSFunc.MoveTime(body.transform.position.x, positionX[1], 1));
						hashtable.Add("easetype", "easeInSine");
						nextPositionX = positionX[1];
						attPattern = 1;
						weakPoint1.active = false;
						weakPoint2.active = true;
						weakPoint3.active = true;
						break;
					case 4:
						hashtable.Add("x", positionX[2]);
						hashtable.Add("time", HSFunc.MoveTime(body.transform.position.x, positionX[2], 1));
						hashtable.Add("easetype", "easeInSine");
						nextPositionX = positionX[2];
						if(randomNum > 2)
							attPattern = 2;
						weakPoint1.active = true;
						weakPoint2.active = true;
						weakPoint3.active = false;
						break;
					case 5:
						hashtable.Add("x", positionX[1]);
						hashtable.Add("time", HSFunc.MoveTime(body.transform.position.x, positionX[1], 1));
						hashtable.Add("easetype", "easeInSine");
						nextPositionX = positionX[1];
						attPattern = 1;
						weakPoint1.active = true;
						weakPoint2.active = false;
						weakPoint3.active = true;
						break;
					case 11:
						Instantiate(sound1);
						bodyAni.Play("reaction1");
						armAni.Play("reaction1");
						attPattern = 5;
						weakPoint1.active = false;
						weakPoint2.active = false;
						weakPoint3.active = false;
						break;
					case 12:
						Instantiate(sound1);
						bodyAni.Play("reaction1");
						armAni.Play("reaction1");
						attPattern = 5;
						weakPoint1.active = false;
						weakPoint2.active = false;
						weakPoint3.active = false;
						break;
					case 13:
						Instantiate(sound3);
						bodyAni.Play("reaction1");
						armAni.Play("reaction1");
						attPattern = 5;
						weakPoint1.active = false;
						weakPoint2.active = false;
						weakPoint3.active = false;
						break;
				}

				// The markers mirror the weak-point flags chosen above.
				if(weak1Script) {
					weak1Script.Active(weakPoint1.active);
					weak2Script.Active(weakPoint2.active);
					weak3Script.Active(weakPoint3.active);
				}
				
				// The gear plays goFront when the target has a smaller x and goRear otherwise. In
				// the reaction cases nextPositionX still holds the previous target.
				if(gameObject.transform.position.x > nextPositionX) {
					gearAni.Play("goFront");
				} else {
					gearAni.Play("goRear");
				}
				Instantiate(sound2);
								
				iTween.MoveTo(body, hashtable);
				// A reaction pattern wraps too (11 to 5, 12 to 6, 13 to 0), but
				// waitForCriticalReaction later overwrites it with tPattern.
				pattern++;
				pattern %= 7;		//뒤에 5가 차이남 
			
				// The wait passes HSFunc.MoveTime the same arguments as the tween, in the same
				// frame, so the attack state arrives when the slide should end. Reactions instead
				// wait a fixed 3 s before recovering.
				if(attPattern == 0)
					StartCoroutine(waitForAtt(HSFunc.MoveTime(body.transform.position.x, nextPositionX, 1)));
				else if(attPattern == 1)
					StartCoroutine(waitForSpacialAtt(HSFunc.MoveTime(body.transform.position.x, nextPositionX, 1)));
				else if(attPattern == 2 )
					StartCoroutine(waitForSpacialAtt2(HSFunc.MoveTime(body.transform.position.x, nextPositionX, 1)));
				else if(attPattern == 5) {
					StartCoroutine(waitForCriticalReaction(3.0f));		//반응 없을시 체크
				}
				else if(attPattern == 6) {
					StartCoroutine(waitForCriticalReaction2(3.0f));		//반응 없을시 체크
				}
			}				
			// Each attack state is consumed by setting state 1 first, so the attack starts once
			// and the loop stays busy until its chain reaches waitForPattern.
			if(m_crrState == 2)		//일반 공격 
			{
				m_crrState = 1;				
				Attack();
			}
			
			if(m_crrState == 5)		//스페셜1 
			{
				m_crrState = 1;
				
				SpecialAttack_1();
			}
			
			if(m_crrState == 6)		//스페셜2 
			{
				m_crrState = 1;
				
				SpecialAttack_2();
			}

		}
			
		
	}
	
	
	/// <summary>
	/// Raises the arm, then after 3.5 s starts a fan of 10 shots.
	/// </summary>
	public override void SpecialAttack_2() {
		armAni.Play("attC_Ready");
		
		countSpecialAtt2 = 10;
		StartCoroutine(waitForSpecial2Fire(3.5f));
	}
	
	/// <summary>
	/// Fires one shot per call, 0.2 s apart, decrementing first: count 9 gives (9-5)*1.5 = 6
	/// degrees and count 0 gives -7.5, so the fan sweeps from 6 down to -7.5 degrees at impulse 6.
	/// After the last shot it hands back to waitForPattern; a -1 state ends the chain.
	/// </summary>
	protected IEnumerator waitForSpecial2Fire(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		if(m_crrState != -1) {

			countSpecialAtt2--;
			GameObject bulletClone;
			bulletClone = (GameObject) Instantiate(normalBullet, spawnPoint.transform.position, Quaternion.Euler(0, 0, 0));
			bulletClone.rigidbody.AddForce(Mathf.Cos(((countSpecialAtt2 - 5) * 1.5f) * Mathf.PI / 180f) * 6.0f, Mathf.Sin(((countSpecialAtt2 - 5) * 1.5f) * Mathf.PI / 180f) * 6.0f, 0.0f, ForceMode.Impulse);

			if(countSpecialAtt2 > 0)
				StartCoroutine(waitForSpecial2Fire(0.2f));
			else
				StartCoroutine(waitForPattern(0.5f));
		}
	}
	
	/// <summary>
	/// Plays attB. After 2.5 s it fires specialBullet1 from spawnPoint, and 0.2 s later
	/// specialBullet2 from spawnPointR, both at 45 degrees with impulse 6, then returns to the
	/// loop.
	/// </summary>
	public override void SpecialAttack_1() {
		armAni.Play("attB");
		
		StartCoroutine(waitForSpecialFire(2.5f));
	}

	
	protected IEnumerator waitForSpecialFire(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		if(m_crrState != -1) {

			GameObject bulletClone;
			bulletClone = (GameObject) Instantiate(specialBullet1, spawnPoint.transform.position, Quaternion.Euler(0, 0, 0));
			bulletClone.rigidbody.AddForce(Mathf.Cos(45 * Mathf.PI / 180f) * 6.0f, Mathf.Sin(45 * Mathf.PI / 180f) * 6.0f, 0.0f, ForceMode.Impulse);
			StartCoroutine(waitForSpecialFire2(0.2f));
		}
	}
	
	protected IEnumerator waitForSpecialFire2(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		if(m_crrState != -1) {
			
			GameObject bulletClone;
			bulletClone = (GameObject) Instantiate(specialBullet2, spawnPointR.transform.position, Quaternion.Euler(0, 0, 0));
			bulletClone.rigidbody.AddForce(Mathf.Cos(45 * Mathf.PI / 180f) * 6.0f, Mathf.Sin(45 * Mathf.PI / 180f) * 6.0f, 0.0f, ForceMode.Impulse);
			
			StartCoroutine(waitForPattern(0.5f));
		}
	}
	

	/// <summary>
	/// Two-shot attack, each step 0.2 s apart: aims armL at the player's armJoint and fires from
	/// spawnPoint, then re-aims armR and fires from spawnPointR. The two minus signs cancel in the
	/// ratio, so the angle is atan(dy/dx), between -90 and 90 degrees. A difference of (0.6, 0.8)
	/// gives about 53.1 degrees, and a zero dx divides to infinity, giving ±90.
	/// </summary>
	public override void Attack() {
		Vector3 difference = spawnPoint.transform.position - zRobotScript.armJoint.transform.position;
		difference = HSFunc.NormalVector(difference);
		
		attAngle = Mathf.Atan(-difference.y/-difference.x) * Mathf.Rad2Deg;

		iTween.RotateTo(armL, new Vector3(0, 0, attAngle), 0.2f);
		StartCoroutine(waitForFirstFire(0.2f, attAngle));
	}

	
	protected IEnumerator waitForFirstFire(float waitTime, float angle) {
		yield return new WaitForSeconds(waitTime);
		if(m_crrState != -1) {

			GameObject bulletClone;
			bulletClone = (GameObject) Instantiate(normalBullet, spawnPoint.transform.position, Quaternion.Euler(0, 0, 0));
			// Cos and sin of the aim angle split m_AttSpeed (7) into the x and y impulse.
			bulletClone.rigidbody.AddForce(Mathf.Cos(angle * Mathf.PI / 180f) * m_AttSpeed, Mathf.Sin(angle * Mathf.PI / 180f) * m_AttSpeed, 0.0f, ForceMode.Impulse);
			armAni.Play("attA_Up");

			StartCoroutine(waitForSecondArmRotation(0.2f));
		}
	}
	
	/// <summary>
	/// The second aim is measured from spawnPoint to the player's root transform, not its armJoint.
	/// </summary>
	protected IEnumerator waitForSecondArmRotation(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		if(m_crrState != -1) {
			Vector3 difference = spawnPoint.transform.position - zRobotScript.transform.position;
			difference = HSFunc.NormalVector(difference);
			
			attAngle = Mathf.Atan(-difference.y/-difference.x) * Mathf.Rad2Deg;
			
			iTween.RotateTo(armR, new Vector3(0, 0, attAngle), 0.2f);
			StartCoroutine(waitForSecondFire(0.2f, attAngle));
		}
	}
	
	protected IEnumerator waitForSecondFire(float waitTime, float angle) {
		yield return new WaitForSeconds(waitTime);
		if(m_crrState != -1) {
			GameObject bulletClone;
			bulletClone = (GameObject) Instantiate(normalBullet, spawnPointR.transform.position, Quaternion.Euler(0, 0, 0));
			bulletClone.rigidbody.AddForce(Mathf.Cos(angle * Mathf.PI / 180f) * m_AttSpeed, Mathf.Sin(angle * Mathf.PI / 180f) * m_AttSpeed, 0.0f, ForceMode.Impulse);
			armAni.Play("attA_Do");
			
			StartCoroutine(waitForPattern(0.5f));
		}
	}
	/// <summary>
	/// Halts this object's tweens and the three animations; running coroutines are not stopped
	/// here.
	/// </summary>
	public override void AllStop() {
		iTween.Stop(gameObject);
		bodyAni.Stop();
		armAni.Stop();
		gearAni.Stop();
	}
}
