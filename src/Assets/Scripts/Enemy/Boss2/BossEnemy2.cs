/*
 * Runs the second boss. Awake sets up health, the reward and the weak-point markers, then plays an
 * intro before the boss loops through a nine-step attack cycle driven from Update. m_crrState
 * gates that loop: -1 keeps Update idle, 0 lets Update start the next pattern and set the state to
 * 1, and every attack's coroutine chain ends in waitForPattern, which sets it back to 0 after a
 * pause. Each pattern also chooses which of the three weak points are exposed and mirrors that
 * choice onto the notifier clones. Falling below 3/4, 1/2 or 1/4 of starting Hp queues a
 * CriticalReaction that shakes the camera before the cycle resumes.
 */
using UnityEngine;
using System.Collections;

public class BossEnemy2 : BossEnemy
{
    // 적 GameObject
    public GameObject spawnPointR;
    /// <summary>
    /// Awake deactivates these spawn points along with the base spawnPoint; only their transform
    /// positions are read when bullets are spawned.
    /// </summary>
    public GameObject spawnPointDL;
    public GameObject spawnPointDR;

    public GameObject upBullet;
    public GameObject centerBullet;
    public GameObject downBullet;
    public GameObject specialBullet;
    public GameObject parabolaBullet;

    /// <summary>
    /// Their active flags are set for each pattern in Update and copied onto the notifier clones;
    /// all three start inactive.
    /// </summary>
    public GameObject weakPoint1;
    public GameObject weakPoint2;
    public GameObject weakPoint3;
    public GameObject shield;

	public Animation bodyAni;
    public Animation bulletAni;

    /// <summary>
    /// Found by name in Awake and moved by CriticalReaction to shake the view.
    /// </summary>
    private GameObject camera;

    /// <summary>
    /// Index of the next attack pattern: 0 to 8 in the normal cycle, 11 to 13 while a critical
    /// reaction is queued.
    /// </summary>
    private int pattern = 0;

    /// <summary>
    /// Number of extra volleys left in UpperAttack and CenterAttack; both set it to 1, which gives
    /// two volleys.
    /// </summary>
    private int attCount = 0;

    void Awake()
    {
        // Found by name; CriticalReaction calls zRobotDefence on its script.
        zRobot = GameObject.Find("ZROBOT");
        zRobotScript = zRobot.GetComponent<ZRobot>();

        camera = GameObject.Find("Main Camera");

        spawnPoint.active = false;
        spawnPointR.active = false;
        spawnPointDL.active = false;
        spawnPointDR.active = false;


        globalBody = globalBoss.GetComponent<BossEnemy2>();

        box = gameObject.GetComponent<BoxCollider>();

		// -1 keeps Update idle during the intro until waitForPattern(5.0f) below sets the state to
		// 0.
		m_crrState = -1;
        pattern = 0;
        m_AttSpeed = 8.0f;


		// Example: base Hp 1000 in infinity mode at level 3 gives 3000. Survival mode multiplies
		// by survivalLevel instead and halves the reward to 2500.
		m_Hp = GameDB.Boss2HP;

        if (UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY)
        {
			m_Hp = (m_Hp * UserInfo.infinityLevel);
		}

		money = 5000;

		if (UserInfo.gameMode == GlobalValue.GAME_MODE_SURVIVAL) 
		{
						m_Hp = (m_Hp * UserInfo.survivalLevel);
			money = 2500;
		}

        // With Hp 1000 the thresholds are 750, 500 and 250, and point is 100.
        m_Hp1 = m_Hp * 3 /4;
        m_Hp2 = (m_Hp * 2) / 4;
        m_Hp3 = (m_Hp * 1) / 4;
        point = m_Hp / 10;

        Vector3 weakPoint1Pos = weakPoint1.transform.position;
        weakPoint1Pos.z = 6.0f;
        // Each marker is spawned from the base weakPoint prefab at its weak point's x and y but at
        // z 6, and is not parented to the weak point.
        weak1NotiClone = (GameObject)Instantiate(weakPoint, weakPoint1Pos, Quaternion.Euler(0, 0, 0));
        weak1Script = weak1NotiClone.GetComponent<BossWeakPoint>();

        Vector3 weakPoint2Pos = weakPoint2.transform.position;
        weakPoint2Pos.z = 6.0f;
        weak2NotiClone = (GameObject)Instantiate(weakPoint, weakPoint2Pos, Quaternion.Euler(0, 0, 0));
        weak2Script = weak2NotiClone.GetComponent<BossWeakPoint>();

        Vector3 weakPoint3Pos = weakPoint3.transform.position;
        weakPoint3Pos.z = 6.0f;
        weak3NotiClone = (GameObject)Instantiate(weakPoint, weakPoint3Pos, Quaternion.Euler(0, 0, 0));
        weak3Script = weak3NotiClone.GetComponent<BossWeakPoint>();


        weakPoint1.active = false;
        weakPoint2.active = false;
        weakPoint3.active = false;

        // Passes false, so all three markers start hidden to match the deactivated weak points.
        weak1Script.Active(weakPoint1.active);
        weak2Script.Active(weakPoint2.active);
        weak3Script.Active(weakPoint3.active);


        // The intro animation gets five seconds before the first pattern can start.
        bodyAni.Play("intro");
        StartCoroutine(waitForPattern(5.0f));
    }

    void Start()
    {
    }

	/// <summary>
	/// Every attack ends here: after the pause, state 0 lets the next Update start a pattern.
	/// </summary>
	IEnumerator waitForPattern(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        m_crrState = 0;
	}

    void Update()
    {
        // The threshold check also runs while an attack is in progress (state 1). It only changes
        // pattern, so the reaction waits until the current attack finishes.
        if (m_crrState != -1)
        {
            // Only one threshold is handled per frame, and it is disarmed by setting it to -1. A
            // single hit that crosses two thresholds has the second one handled on the next frame.
            if (m_Hp1 > m_Hp)
            {
                m_Hp1 = -1;

				// Saves the cycle position only if no reaction is queued yet. If two thresholds
				// are crossed before the next pick, CriticalReaction therefore still restores a
				// real pattern and not 11.
				if (pattern < 11)
				{
					tPattern = pattern;
				}

                // Loads the damaged textures for this stage and puts them on the base class dmgObj
                // renderers.
                dmgTex0 = Resources.Load("Boss/boss2_damage/boss_02_p1-1_damage") as Texture2D;
                dmgTex1 = Resources.Load("Boss/boss2_damage/boss_02_p1-2_damage") as Texture2D;

                dmgObj0.renderer.material.SetTexture("_MainTex", dmgTex0);
                dmgObj1.renderer.material.SetTexture("_MainTex", dmgTex1);

                pattern = 11;
            }
            else if (m_Hp2 > m_Hp)
            {
                m_Hp2 = -1;

				if (pattern < 11)
				{
					tPattern = pattern;
				}

                dmgTex2 = Resources.Load("Boss/boss2_damage/boss_02_p2-1_damage") as Texture2D;
                dmgTex3 = Resources.Load("Boss/boss2_damage/boss_02_p2-2_damage") as Texture2D;

                dmgObj2.renderer.material.SetTexture("_MainTex", dmgTex2);
                dmgObj3.renderer.material.SetTexture("_MainTex", dmgTex3);


                pattern = 12;
            }
            else if (m_Hp3 > m_Hp)
            {
                m_Hp3 = -1;

				if (pattern < 11)
				{
					tPattern = pattern;
				}

                dmgTex4 = Resources.Load("Boss/boss2_damage/boss_02_m1_damage") as Texture2D;
                dmgTex5 = Resources.Load("Boss/boss2_damage/boss_02_body_damage") as Texture2D;
                dmgTex6 = Resources.Load("Boss/boss2_damage/boss_02_body-c_damage") as Texture2D;
                dmgTex7 = Resources.Load("Boss/boss2_damage/boss_02_body2_damage") as Texture2D;

                dmgObj4.renderer.material.SetTexture("_MainTex", dmgTex4);
                dmgObj5.renderer.material.SetTexture("_MainTex", dmgTex5);
                dmgObj6.renderer.material.SetTexture("_MainTex", dmgTex6);
                dmgObj7.renderer.material.SetTexture("_MainTex", dmgTex7);

                pattern = 13;
            }

            if (m_crrState == 0)
            {
                m_crrState = 1;

                // choice is 0 or 1 and picks between the two attacks listed for patterns 0, 1, 2,
                // 5, 6 and 7.
                System.Random ran = new System.Random();
                int choice = ran.Next(2);

                // Each case launches its attack and sets which weak points are open. Patterns 5 to
                // 7 repeat 0 to 2, and pattern 8 spawns the shield with every weak point closed.
                switch (pattern)
                {
                    case 0:
                        if (choice == 0)
                        {
                            UpperAttack();
                        }
                        else
                        {
                            CenterAttack();
                        }
                        weakPoint1.active = true;
                        weakPoint2.active = true;
                        weakPoint3.active = false;
                        break;
                    case 1:
                        if (choice == 0)
                        {
                            CenterAttack();
                        }
                        else
                        {
                            LowerAttack();
                        }
                        weakPoint1.active = false;
                        weakPoint2.active = true;
                        weakPoint3.active = true;
                        break;
                    case 2:
                        if (choice == 0)
                        {
                            UpperAttack();
                        }
                        else
                        {
                            LowerAttack();
                        }
                        weakPoint1.active = true;
                        weakPoint2.active = false;
                        weakPoint3.active = true;
                        break;
                    case 3:
                        ParabolaAttack();
                        weakPoint1.active = true;
                        weakPoint2.active = false;
                        weakPoint3.active = false;
                        break;
                    case 4:
                        SpecialAttack_1();
                        weakPoint1.active = false;
                        weakPoint2.active = true;
                        weakPoint3.active = true;
                        break;
                    case 5:
                        if (choice == 0)
                        {
                            UpperAttack();
                        }
                        else
                        {
                            CenterAttack();
                        }
                        weakPoint1.active = true;
                        weakPoint2.active = true;
                        weakPoint3.active = false;
                        break;
                    case 6:
                        if (choice == 0)
                        {
                            CenterAttack();
                        }
                        else
                        {
                            LowerAttack();
                        }
                        weakPoint1.active = false;
                        weakPoint2.active = true;
                        weakPoint3.active = true;
                        break;
                    case 7:
                        if (choice == 0)
                        {
                            UpperAttack();
                        }
                        else
                        {
                            LowerAttack();
                        }
                        weakPoint1.active = true;
                        weakPoint2.active = false;
                        weakPoint3.active = true;
                        break;
                    case 8:
                        CriticalAttack();
                        weakPoint1.active = false;
                        weakPoint2.active = false;
                        weakPoint3.active = false;
                        break;
                    // Cases 11 to 13 act the same here; they differ only in which threshold queued
                    // them.
                    case 11:
                        CriticalReaction();
                        weakPoint1.active = false;
                        weakPoint2.active = false;
                        weakPoint3.active = false;
                        break;
                    case 12:
                        CriticalReaction();
                        weakPoint1.active = false;
                        weakPoint2.active = false;
                        weakPoint3.active = false;
                        break;
                    case 13:
                        CriticalReaction();
                        weakPoint1.active = false;
                        weakPoint2.active = false;
                        weakPoint3.active = false;
                        break;
                }

                // Only the first script is checked because Awake assigns all three together.
                if (weak1Script != null)
                {
                    weak1Script.Active(weakPoint1.active);
                    weak2Script.Active(weakPoint2.active);
                    weak3Script.Active(weakPoint3.active);
                }

				// Wraps after 8. After a reaction, CriticalReaction has already put tPattern back,
				// so this step moves past it: with tPattern 3, the next pick runs pattern 4.
				pattern++;
                pattern = pattern % 9;
            }
        }
    }

    void CriticalReaction()
    {
		// Restores the saved cycle index before Update increments it.
		pattern = tPattern;
        // The shake uses 14 path points that move y by 0.04 and x by 0.02 around the current
        // position. The last point returns to the starting x, y and z, and iTween plays the path
        // over 2 s.
        float originY = camera.transform.position.y;
		float downY = originY - 0.04f;
		float upY = originY + 0.04f;

		Vector3[] paths = new Vector3[14]
		{  
			new Vector3(camera.transform.position.x, downY, camera.transform.position.z), 
			new Vector3(camera.transform.position.x + 0.02f, upY, camera.transform.position.z), 
			new Vector3(camera.transform.position.x, downY, camera.transform.position.z), 
			new Vector3(camera.transform.position.x + 0.02f, upY, camera.transform.position.z), 
			new Vector3(camera.transform.position.x - 0.02f, downY, camera.transform.position.z), 
			new Vector3(camera.transform.position.x, upY, camera.transform.position.z), 
			new Vector3(camera.transform.position.x, downY, camera.transform.position.z),
			new Vector3(camera.transform.position.x, upY, camera.transform.position.z),
			new Vector3(camera.transform.position.x + 0.02f, downY, camera.transform.position.z), 
			new Vector3(camera.transform.position.x, upY, camera.transform.position.z),
			new Vector3(camera.transform.position.x, downY, camera.transform.position.z),
			new Vector3(camera.transform.position.x + 0.02f, upY, camera.transform.position.z), 
			new Vector3(camera.transform.position.x, downY, camera.transform.position.z),
			new Vector3(camera.transform.position.x, originY, camera.transform.position.z)
		};
 
		Hashtable parameter = new Hashtable();
		parameter.Add("path", paths);
		parameter.Add("time", 2.0f);
		parameter.Add("easetype", "easeOutSine");


		iTween.MoveTo(camera, parameter);

        this.zRobotScript.zRobotDefence();
        // The cycle resumes two seconds after the shake starts, which is when the iTween path also
        // ends.
        StartCoroutine(waitForPattern(2.0f));
    }


    /// <summary>
    /// Fires two volleys of two specialBullet shots, the first after 1.0 s and the second 0.4 s
    /// later, followed by a 2 s pause.
    /// </summary>
    public override void UpperAttack()
    {
		bodyAni.Play("attA_Up");
        attCount = 1;

		StartCoroutine(waitForUpperAttack(1.0f)); 
    }

	IEnumerator waitForUpperAttack(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        GameObject bulletClone;
        bulletClone = (GameObject)Instantiate(specialBullet, spawnPoint.transform.position, Quaternion.Euler(0, 0, 0));
        // Cos(0) and Sin(0) make this a pure +x impulse of m_AttSpeed, which Awake sets to 8.
        bulletClone.rigidbody.AddForce(Mathf.Cos(0) * m_AttSpeed, Mathf.Sin(0) * m_AttSpeed, 0, ForceMode.Impulse);
        bulletClone = (GameObject)Instantiate(specialBullet, spawnPointR.transform.position, Quaternion.Euler(0, 0, 0));
        bulletClone.rigidbody.AddForce(Mathf.Cos(0) * m_AttSpeed, Mathf.Sin(0) * m_AttSpeed, 0, ForceMode.Impulse);


        // With attCount 1 the coroutine fires again and drops it to 0; the second volley sees 0
        // and passes control to waitForPattern.
        if (attCount > 0)
        {
            attCount--;
            StartCoroutine(waitForUpperAttack(0.4f));
        }
        else
        {
            StartCoroutine(waitForPattern(2.0f));
        }
	}

    /// <summary>
    /// Follows the same scheme as UpperAttack but fires upBullet from the two lower spawn points,
    /// the first volley after 0.8 s and the second 1.0 s later.
    /// </summary>
    public override void CenterAttack()
    {
		bodyAni.Play("attA_Ce");
        attCount = 1;

		StartCoroutine(waitForCenterAttack(0.8f)); 
	}

	IEnumerator waitForCenterAttack(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        GameObject bulletClone;
        bulletClone = (GameObject)Instantiate(upBullet, spawnPointDR.transform.position, Quaternion.Euler(0, 0, 0));
        bulletClone.rigidbody.AddForce(Mathf.Cos(0) * m_AttSpeed, Mathf.Sin(0) * m_AttSpeed, 0, ForceMode.Impulse);
        bulletClone = (GameObject)Instantiate(upBullet, spawnPointDL.transform.position, Quaternion.Euler(0, 0, 0));
        bulletClone.rigidbody.AddForce(Mathf.Cos(0) * m_AttSpeed, Mathf.Sin(0) * m_AttSpeed, 0, ForceMode.Impulse);

        if (attCount > 0)
        {
            attCount--;
            StartCoroutine(waitForCenterAttack(1.0f));
        }
        else
        {
            StartCoroutine(waitForPattern(2.0f));
        }
    }

    /// <summary>
    /// No projectile is instantiated here. The attack is the two animations plus sounds, with
    /// sound2 0.9 s after sound1, and the cycle waits 4 s.
    /// </summary>
    public override void LowerAttack()
    {
        Instantiate(sound1);
		bodyAni.Play("attA_Do");
        bulletAni.Play("fire");

        StartCoroutine(waitForMissileAttackSound(0.9f));
        StartCoroutine(waitForPattern(4.0f));
    }

    IEnumerator waitForMissileAttackSound(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        Instantiate(sound2);
    }

	public override void ParabolaAttack()
    {
		bodyAni.Play("attB");

		StartCoroutine(waitForParabolaAttack(0.8f)); 
	}

	IEnumerator waitForParabolaAttack(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        GameObject bulletClone;
        bulletClone = (GameObject)Instantiate(parabolaBullet, spawnPoint.transform.position, Quaternion.Euler(0, 0, 0));
        // The impulse is (6, 0): m_AttSpeed minus 2 along x, while Sin(0) makes y zero.
        bulletClone.rigidbody.AddForce(Mathf.Cos(0) * (m_AttSpeed - 2), Mathf.Sin(0) * m_AttSpeed, 0, ForceMode.Impulse);
        bulletClone = (GameObject)Instantiate(parabolaBullet, spawnPointR.transform.position, Quaternion.Euler(0, 0, 0));
        bulletClone.rigidbody.AddForce(Mathf.Cos(0) * (m_AttSpeed - 2), Mathf.Sin(0) * m_AttSpeed, 0, ForceMode.Impulse);

        StartCoroutine(waitForPattern(2.0f));
	}

    /// <summary>
    /// Spawns the shield prefab at a fixed world position and holds the cycle for 6 s.
    /// </summary>
    public override void CriticalAttack()
    {
        Instantiate(shield, new Vector3(-1.6f, 0.18f, 4.8f), Quaternion.Euler(0.0f, 0.0f, 0.0f));

        StartCoroutine(waitForPattern(6.0f));
    }

    /// <summary>
    /// The delay before the next pattern totals 9.1 s: a 5 s wind-up, 1.1 s until firing and a 3 s
    /// pause.
    /// </summary>
    public override void SpecialAttack_1()
    {
        bodyAni.Play("attC_Ready");

        StartCoroutine(waitForSpecialAttack_1(5.0f));
    }

	IEnumerator waitForSpecialAttack_1(float waitTime)
    {
		yield return new WaitForSeconds(waitTime);

		bodyAni.Play("attC");

		StartCoroutine(waitForSpecialAttack_1Fire(1.1f));
	}

    IEnumerator waitForSpecialAttack_1Fire(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        // Fires six shots with a force scale of 3, three from spawnPoint and three from
        // spawnPointDR.
        float angle = 0;
        float tForce = 3;

        GameObject bulletClone;
        bulletClone = (GameObject)Instantiate(specialBullet, spawnPoint.transform.position, Quaternion.Euler(0, 0, 0));
        bulletClone.rigidbody.AddForce(Mathf.Cos((angle + 3) * Mathf.Deg2Rad) * tForce, Mathf.Sin((angle + 3) * Mathf.Deg2Rad) * tForce, 0, ForceMode.Impulse);
        bulletClone = (GameObject)Instantiate(specialBullet, spawnPoint.transform.position, Quaternion.Euler(0, 0, 0));
        // x and y use separate angle offsets; here x is cos(-20°)·3 ≈ 2.82 and y is sin(-15°)·3 ≈
        // -0.78.
        bulletClone.rigidbody.AddForce(Mathf.Cos((angle - 20) * Mathf.Deg2Rad) * tForce, Mathf.Sin((angle - 15) * Mathf.Deg2Rad) * tForce, 0, ForceMode.Impulse);
        bulletClone = (GameObject)Instantiate(specialBullet, spawnPoint.transform.position, Quaternion.Euler(0, 0, 0));
        bulletClone.rigidbody.AddForce(Mathf.Cos((angle - 40) * Mathf.Deg2Rad) * tForce, Mathf.Sin((angle - 30) * Mathf.Deg2Rad) * tForce, 0, ForceMode.Impulse);
        bulletClone = (GameObject)Instantiate(specialBullet, spawnPointDR.transform.position, Quaternion.Euler(0, 0, 0));

        bulletClone.rigidbody.AddForce(Mathf.Cos((angle) * Mathf.Deg2Rad) * tForce, Mathf.Sin((angle) * Mathf.Deg2Rad) * tForce, 0, ForceMode.Impulse);
        bulletClone = (GameObject)Instantiate(specialBullet, spawnPointDR.transform.position, Quaternion.Euler(0, 0, 0));
        bulletClone.rigidbody.AddForce(Mathf.Cos((angle - 35) * Mathf.Deg2Rad) * tForce, Mathf.Sin((angle - 15) * Mathf.Deg2Rad) * tForce, 0, ForceMode.Impulse);
        bulletClone = (GameObject)Instantiate(specialBullet, spawnPointDR.transform.position, Quaternion.Euler(0, 0, 0));

        bulletClone.rigidbody.AddForce(Mathf.Cos((angle - 50) * Mathf.Deg2Rad) * tForce, Mathf.Sin((angle - 30) * Mathf.Deg2Rad) * tForce, 0, ForceMode.Impulse);

        StartCoroutine(waitForPattern(3.0f));
    }
}
