/*
 * Runs one boss fight as a state machine driven from Update. When m_crrState is 0, Update sets it
 * to 1, picks one attack from the current pattern and lowPattern step, and switches which of the
 * four weak points are active. Each attack starts a chain of timed coroutines for animations,
 * tweens and bullet spawns, and the chain ends in waitForPattern, which sets m_crrState back to 0
 * so a later frame can pick again. Falling below each fifth of the starting HP swaps in damage
 * textures. Outside survival mode it also forces a stone-get step, which hides the UI, shakes the
 * camera and then brings the UI back. A watchdog restarts the cycle when the boss hasn't moved for
 * ten seconds.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// HP, state, sounds, spawnPoint, body, the damage objects and the weak-point marker fields come
/// from BossEnemy; the overridden attacks are picked by this class's own Update.
/// </summary>
public class BossEnemy5 : BossEnemy {

    // variable

	public GameObject stoneGetEffect;
	/// <summary>
	/// The second muzzle. Aimed attacks measure the angle from the midpoint of spawnPoint and
	/// spawnPointR, and the second volley of each attack leaves from here.
	/// </summary>
	public GameObject spawnPointR;
	public GameObject armL;
	public GameObject armR;
	/// <summary>
	/// ParabolaAttack picks one of these three prefabs at random by index through unitBulletArray.
	/// </summary>
	public GameObject unitBullet1;
	public GameObject unitBullet2;
	public GameObject unitBullet3;
    /// <summary>
    /// Update turns these on or off for every attack it picks, and the on/off state is mirrored
    /// onto the BossWeakPoint marker parented to each one.
    /// </summary>
    public GameObject weakPoint1;
    public GameObject weakPoint2_R;
    public GameObject weakPoint2_L;
    public GameObject weakPoint3;
	/// <summary>
	/// Fired by the critical attack as a single shot straight along +x.
	/// </summary>
	public GameObject stoneBullet;
	/// <summary>
	/// Spawned at a fixed world position by the defense step.
	/// </summary>
	public GameObject shield;

    // local variable

	private GameObject uiUp;
	private GameObject uiDown;
	private GameObject camera;
	private GameObject rightButton;
	private GameObject leftButton;
	/// <summary>
	/// Built in Awake with exactly three entries, which matches the Next(3) index range of 0 to 2
	/// used by the parabola coroutines.
	/// </summary>
	private GameObject[] unitBulletArray;
    public GameObject normalBullet;

	public Animation bodyAni;
	public Animation armAni;
	public Animation gearAni;

	/// <summary>
	/// Two fixed world points that the body lunges to. SpecialAttack_1 uses index 0 (low, y 0.169)
	/// and SpecialAttack_2 uses index 1 (high, y 2.42).
	/// </summary>
	private Vector3[] attPosition;
	
	/// <summary>
	/// Selects the attack sequence in Update. It is redrawn with Next(3) each time lowPattern wraps
	/// to 0, and the HP thresholds and the watchdog reset it to 0.
	/// </summary>
	private int pattern;
	/// <summary>
	/// Step within the current pattern, wrapped with %6 or %5 after each pick. Values 11 to 14 are
	/// stone-get steps that the HP thresholds force into pattern 0.
	/// </summary>
	private int lowPattern;
	/// <summary>
	/// Stored in a field so the second parabola shot, fired 0.4 s later, reuses the aim computed
	/// for the first.
	/// </summary>
	private float attAngle;

    /// <summary>
    /// The buttons sit under UI_down, so the stone-get tween moves them as well; this world
    /// position is taken once here and written back in waitForApperPad.
    /// </summary>
    Vector3 buttonOrizinPosition;
	
    // function

    private void Awake()
    {
        // Find returns null for a missing object, and the member accesses below would then throw,
        // so these scene objects must exist with these exact names and paths.
        uiUp = GameObject.Find("UI_up");
        uiDown = GameObject.Find("UI_down");
		camera = GameObject.Find("Main Camera");
		rightButton = GameObject.Find("/UI_down/game_UI_right_bt");
		leftButton = GameObject.Find("/UI_down/game_UI_left_bt");
        buttonOrizinPosition = rightButton.transform.position;

		zRobot = GameObject.Find("ZROBOT");
		zRobotScript = zRobot.GetComponent<ZRobot>();

		// The spawn markers are hidden because only their positions are used, as muzzle points.
		spawnPoint.renderer.enabled = false;
		spawnPointR.renderer.enabled = false;
        
        globalBody = globalBoss.GetComponent<BossEnemy5>();

		box = gameObject.GetComponent<BoxCollider>();
		// HP is scaled by the mode level. For example, Boss5HP 1000 with infinityLevel 3 gives
		// 3000. Survival mode scales by survivalLevel and also halves the reward to 7500.
		m_Hp = GameDB.Boss5HP;

		if (UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY)
        {
            m_Hp = m_Hp * UserInfo.infinityLevel;
		}

        money = 15000;
		
		if (UserInfo.gameMode == GlobalValue.GAME_MODE_SURVIVAL)
        {
            m_Hp = m_Hp * UserInfo.survivalLevel;
			money = 7500;
		}
		// Thresholds at 4/5, 3/5, 2/5 and 1/5 of the scaled HP. With m_Hp 3000 they are 2400,
		// 1800, 1200 and 600, and point is 300.
		m_Hp1 =  m_Hp * 4 / 5;
		m_Hp2 = m_Hp * 3 / 5;
		m_Hp3 = m_Hp * 2 / 5;
        m_Hp4 = m_Hp * 1 / 5;
		point = (m_Hp / 10);
		// At -1, Update does nothing until waitForPattern(6.0f), started below, sets the state to
		// 0 after the intro.
		m_crrState = -1;

        // m_AttSpeed is the impulse for each normal bullet. m_AttInterval is the wait after the
        // normal and parabola chains before the next pick.
        m_AttSpeed = 2.0f;
        m_AttInterval = 1.0f;

        bodyAni.Play("intro");
        armAni.Play("intro");
        gearAni.Play("intro");

        // Each marker is spawned at its weak point's x/y with z forced to 6 and parented to that
        // weak point so it follows the boss. The same steps repeat for all four.
        Vector3 weakPointPosition = weakPoint1.transform.position;
        weakPointPosition.z = 6;
        weak1NotiClone = (GameObject)Instantiate(weakPoint, weakPointPosition, Quaternion.Euler(0, 0, 0));
        weak1NotiClone.transform.parent = weakPoint1.transform;
        weak1Script = weak1NotiClone.GetComponent<BossWeakPoint>();

        weakPointPosition = weakPoint2_R.transform.position;
        weakPointPosition.z = 6;
        weak2NotiClone = (GameObject)Instantiate(weakPoint, weakPointPosition, Quaternion.Euler(0, 0, 0));
        weak2NotiClone.transform.parent = weakPoint2_R.transform;
        weak2Script = weak2NotiClone.GetComponent<BossWeakPoint>();

        weakPointPosition = weakPoint2_L.transform.position;
        weakPointPosition.z = 6;
        weak3NotiClone = (GameObject)Instantiate(weakPoint, weakPointPosition, Quaternion.Euler(0, 0, 0));
        weak3NotiClone.transform.parent = weakPoint2_L.transform;
        weak3Script = weak3NotiClone.GetComponent<BossWeakPoint>();

        weakPointPosition = weakPoint3.transform.position;
        weakPointPosition.z = 6;
        weak4NotiClone = (GameObject)Instantiate(weakPoint, weakPointPosition, Quaternion.Euler(0, 0, 0));
        weak4NotiClone.transform.parent = weakPoint3.transform;
        weak4Script = weak4NotiClone.GetComponent<BossWeakPoint>();

        // All weak points start inactive, and the Active calls copy that state to the markers.
        weakPoint1.active = false;
        weakPoint2_R.active = false;
        weakPoint2_L.active = false;
        weakPoint3.active = false;

        weak1Script.Active(weakPoint1.active);
        weak2Script.Active(weakPoint2_R.active);
        weak3Script.Active(weakPoint2_L.active);
        weak4Script.Active(weakPoint3.active);

		unitBulletArray = new GameObject[3]{ unitBullet1, unitBullet2, unitBullet3 };

		attPosition = new Vector3[2] {new Vector3(-0.8f, 0.169f, 5f), new Vector3(-0.8f, 2.42f, 5f)};

        // Six seconds covers the intro animations before the first attack can be picked.
        StartCoroutine(waitForPattern(6.0f));

        Instantiate(sound1);
    }
	
	/// <summary>
	/// Shakes the camera on y by ±0.08 through 13 alternating points, then returns to the starting
	/// y in the 14th point over 2 s. The path is built from the camera's position at the moment the
	/// wait ends. It then makes the robot defend, spawns the stone effect and schedules the UI
	/// return 1.5 s later.
	/// </summary>
	protected IEnumerator waitForCameraShake(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);

		float pathY0 = camera.transform.position.y;
		float pathY1 = pathY0 - 0.08f;
		float pathY2 = pathY0 + 0.08f;
		Vector3[] cameraPath = new Vector3[14] {new Vector3(camera.transform.position.x, pathY1, camera.transform.position.z),
												new Vector3(camera.transform.position.x, pathY2, camera.transform.position.z),
												new Vector3(camera.transform.position.x, pathY1, camera.transform.position.z),
                                                new Vector3(camera.transform.position.x, pathY2, camera.transform.position.z),
                                                new Vector3(camera.transform.position.x, pathY1, camera.transform.position.z),
                                                new Vector3(camera.transform.position.x, pathY2, camera.transform.position.z),
                                                new Vector3(camera.transform.position.x, pathY1, camera.transform.position.z),
                                                new Vector3(camera.transform.position.x, pathY2, camera.transform.position.z),
                                                new Vector3(camera.transform.position.x, pathY1, camera.transform.position.z),
                                                new Vector3(camera.transform.position.x, pathY2, camera.transform.position.z),
                                                new Vector3(camera.transform.position.x, pathY1, camera.transform.position.z),
                                                new Vector3(camera.transform.position.x, pathY2, camera.transform.position.z),
                                                new Vector3(camera.transform.position.x, pathY1, camera.transform.position.z),
                                                new Vector3(camera.transform.position.x, pathY0, camera.transform.position.z),
                                                };

		Hashtable ht = new Hashtable();
		ht.Add("path", cameraPath);
		ht.Add("time", 2.0f);
		ht.Add("easetype", "easeOutSine");
		iTween.MoveTo(camera, ht);

		zRobotScript.zRobotDefence();
	
		Instantiate(stoneGetEffect, new Vector3(1.6f, -0.53f, 5.5f), Quaternion.Euler(0, 0, 0));

		StartCoroutine(waitForUiReturn(1.5f));
	}

	/// <summary>
	/// Reverses stoneGet's slide with the same offsets (uiUp down 1, uiDown up 3), so the panels
	/// end where they started only if nothing else moved them in between.
	/// </summary>
	protected IEnumerator waitForUiReturn(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);

		zRobotScript.stoneClear();

		Hashtable ht = new Hashtable();
		
		ht.Add("y", uiUp.transform.position.y - 1.0f);
		ht.Add("time", 0.5f);
		ht.Add("easetype", "easeOutSine");
		iTween.MoveTo(uiUp, ht);

		// Hashtable.Add throws on a duplicate key, so "y" is removed before it is re-added. Time
		// and easetype carry over to the second tween.
		ht.Remove("y");
		ht.Add("y", uiDown.transform.position.y + 3.0f);
		iTween.MoveTo(uiDown, ht);

		StartCoroutine(waitForApperPad(0.5f));
	}

	/// <summary>
	/// Unlike waitForUiReturn, this moves the panels to fixed y values of 2.4 and -1.54, so the
	/// result doesn't depend on their current position. It restores input at once and starts no
	/// pattern wait.
	/// </summary>
	public void UiReturn()
	{
		Hashtable ht = new Hashtable();
		
		ht.Add("y", 2.4f);
		ht.Add("time", 0.5f);
		ht.Add("easetype", "easeOutSine");
		iTween.MoveTo(uiUp, ht);

		ht.Remove("y");
		ht.Add("y", -1.54f);
		iTween.MoveTo(uiDown, ht);

		rightButton.active = true;
		leftButton.active = true;
		MainUI.isUiAble = true;
	}

	/// <summary>
	/// The last link of the stone-get chain. It turns the buttons and UI input back on, puts the
	/// right button back at its saved position, and allows the next pick after 2 s.
	/// </summary>
	protected IEnumerator waitForApperPad(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);

		rightButton.active = true;
		leftButton.active = true;

		rightButton.transform.position = buttonOrizinPosition;
		MainUI.isUiAble = true;

		StartCoroutine(waitForPattern(2));
	}

	void NormalAttack()
	{
		// Aim: the vector from the robot's arm joint to the muzzle midpoint is normalised, and
		// Atan of its y/x slope gives a degree angle between -90 and 90. For example, a difference
		// of (-0.8, -0.6) gives Atan(0.75), about 36.9°. Because the angle stays in that range,
		// the cosine used for the impulse is positive, so shots always travel toward +x.
		Vector3 tempPositon = (spawnPointR.transform.position + spawnPoint.transform.position) / 2;
        Vector3 difference = tempPositon - zRobotScript.armJoint.transform.position;

        difference = HSFunc.NormalVector(difference);

		attAngle = Mathf.Atan(-difference.y / -difference.x) * Mathf.Rad2Deg;

		// The arms swing to the aim over 1.5 s while the body nudges 0.5 toward +x and back over 3
		// s. The first volley fires at 1 s, before the swing finishes.
		iTween.RotateTo(armL, new Vector3(0,0, attAngle), 1.5f);
		iTween.RotateTo(armR, new Vector3(0,0, attAngle), 1.5f);

		Vector3[] bodyPath = new Vector3[2] {new Vector3(body.transform.position.x +0.5f, body.transform.position.y, body.transform.position.z),
                                             new Vector3(body.transform.position.x, body.transform.position.y, body.transform.position.z)
                                            };
		Hashtable ht = new Hashtable();
		ht.Add("path", bodyPath);
		ht.Add("time", 3.0f);
		ht.Add("easetype", "easeOutSine");
		iTween.MoveTo(body, ht);

		armAni.Play("attA");

		StartCoroutine(waitForFirstFire(1.0f, attAngle));
	}

	/// <summary>
	/// Fires a five-bullet fan from spawnPoint at the aim angle, ±15° and ±30°, each with an
	/// impulse of m_AttSpeed. With an angle of 20° the shots go at 20, 50, -10, 35 and 5 degrees.
	/// </summary>
	protected IEnumerator waitForFirstFire(float waitTime, float angle)
	{
		yield return new WaitForSeconds(waitTime);

		GameObject bulletClone = (GameObject)Instantiate(normalBullet, spawnPoint.transform.position, Quaternion.Euler(0, 0, 0));
		bulletClone.rigidbody.AddForce(Mathf.Cos(angle * Mathf.Deg2Rad) * m_AttSpeed, Mathf.Sin(angle * Mathf.Deg2Rad) * m_AttSpeed, 0.0f, ForceMode.Impulse);
		bulletClone = (GameObject)Instantiate(normalBullet, spawnPoint.transform.position, Quaternion.Euler(0, 0, 0));
		bulletClone.rigidbody.AddForce(Mathf.Cos((angle + 30) * Mathf.Deg2Rad) * m_AttSpeed, Mathf.Sin((angle + 30) * Mathf.Deg2Rad) * m_AttSpeed, 0.0f, ForceMode.Impulse);
		bulletClone = (GameObject)Instantiate(normalBullet, spawnPoint.transform.position, Quaternion.Euler(0, 0, 0));
		bulletClone.rigidbody.AddForce(Mathf.Cos((angle - 30) * Mathf.Deg2Rad) * m_AttSpeed, Mathf.Sin((angle - 30) * Mathf.Deg2Rad) * m_AttSpeed, 0.0f, ForceMode.Impulse);
		bulletClone = (GameObject)Instantiate(normalBullet, spawnPoint.transform.position, Quaternion.Euler(0, 0, 0));
		bulletClone.rigidbody.AddForce(Mathf.Cos((angle + 15) * Mathf.Deg2Rad) * m_AttSpeed, Mathf.Sin((angle + 15) * Mathf.Deg2Rad) * m_AttSpeed, 0.0f, ForceMode.Impulse);
		bulletClone = (GameObject)Instantiate(normalBullet, spawnPoint.transform.position, Quaternion.Euler(0, 0, 0));
		bulletClone.rigidbody.AddForce(Mathf.Cos((angle - 15) * Mathf.Deg2Rad) * m_AttSpeed, Mathf.Sin((angle - 15) * Mathf.Deg2Rad) * m_AttSpeed, 0.0f, ForceMode.Impulse);

		// The second fan from spawnPointR follows 0.1 s later and then the arms reset, so the
		// whole normal attack ends about 1.4 s after NormalAttack plus m_AttInterval.
		StartCoroutine(waitForSecondFire(0.1f, attAngle));
	}

	protected IEnumerator waitForSecondFire(float waitTime, float angle)
	{
		yield return new WaitForSeconds(waitTime);

		GameObject bulletClone = (GameObject)Instantiate(normalBullet, spawnPointR.transform.position, Quaternion.Euler(0, 0, 0));
		bulletClone.rigidbody.AddForce(Mathf.Cos(angle * Mathf.Deg2Rad) * m_AttSpeed, Mathf.Sin(angle * Mathf.Deg2Rad) * m_AttSpeed, 0.0f, ForceMode.Impulse);
		bulletClone = (GameObject)Instantiate(normalBullet, spawnPointR.transform.position, Quaternion.Euler(0, 0, 0));
		bulletClone.rigidbody.AddForce(Mathf.Cos((angle + 30) * Mathf.Deg2Rad) * m_AttSpeed, Mathf.Sin((angle + 30) * Mathf.Deg2Rad) * m_AttSpeed, 0.0f, ForceMode.Impulse);
		bulletClone = (GameObject)Instantiate(normalBullet, spawnPointR.transform.position, Quaternion.Euler(0, 0, 0));
		bulletClone.rigidbody.AddForce(Mathf.Cos((angle - 30) * Mathf.Deg2Rad) * m_AttSpeed, Mathf.Sin((angle - 30) * Mathf.Deg2Rad) * m_AttSpeed, 0.0f, ForceMode.Impulse);
		bulletClone = (GameObject)Instantiate(normalBullet, spawnPointR.transform.position, Quaternion.Euler(0, 0, 0));
		bulletClone.rigidbody.AddForce(Mathf.Cos((angle + 15) * Mathf.Deg2Rad) * m_AttSpeed, Mathf.Sin((angle + 15) * Mathf.Deg2Rad) * m_AttSpeed, 0.0f, ForceMode.Impulse);
		bulletClone = (GameObject)Instantiate(normalBullet, spawnPointR.transform.position, Quaternion.Euler(0, 0, 0));
		bulletClone.rigidbody.AddForce(Mathf.Cos((angle - 15) * Mathf.Deg2Rad) * m_AttSpeed, Mathf.Sin((angle - 15) * Mathf.Deg2Rad) * m_AttSpeed, 0.0f, ForceMode.Impulse);

		StartCoroutine(waitForIdlePosition(0.3f));
	}

	/// <summary>
	/// RotateTo does not block, so the next-pick wait starts while the arms are still rotating back
	/// to 0 over 1 s.
	/// </summary>
	protected IEnumerator waitForIdlePosition(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);

		iTween.RotateTo(armL, new Vector3(0,0,0), 1.0f);
		iTween.RotateTo(armR, new Vector3(0,0,0), 1.0f);

		StartCoroutine(waitForPattern(m_AttInterval));
	}

	/// <summary>
	/// Playing attP and waiting 1.6 s lets the throw animation reach its release point before the
	/// first shot.
	/// </summary>
	public override void ParabolaAttack()
	{
		armAni.Play("attP");

		StartCoroutine(waitForParabolaAttack(1.6f));
	}

	/// <summary>
	/// Recomputes the aim at release time, then throws one random unit bullet from spawnPoint at
	/// 30° above the aim with an impulse of 7, which is stronger and higher than the normal
	/// bullets.
	/// </summary>
	protected IEnumerator waitForParabolaAttack(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);

		Vector3 tempPositon = (spawnPointR.transform.position + spawnPoint.transform.position) / 2;
        Vector3 difference = tempPositon - zRobotScript.armJoint.transform.position;

        difference = HSFunc.NormalVector(difference);

		attAngle = Mathf.Atan(-difference.y / -difference.x) * Mathf.Rad2Deg;

		System.Random randomBullet = new System.Random();

		int id = randomBullet.Next(3);
		GameObject bulletClone = (GameObject)Instantiate(unitBulletArray[id], spawnPoint.transform.position, Quaternion.Euler(0, 0, 0));
		bulletClone.rigidbody.AddForce(Mathf.Cos((attAngle + 30) * Mathf.Deg2Rad) * 7.0f, Mathf.Sin((attAngle + 30) * Mathf.Deg2Rad) * 7.0f, 0.0f, ForceMode.Impulse);

		StartCoroutine(waitForParabolaAttack2(0.4f));
	}
	
	/// <summary>
	/// The second shot comes from spawnPointR and reuses the attAngle stored by the first, so both
	/// shots share one aim even if the robot moved during the 0.4 s wait.
	/// </summary>
	protected IEnumerator waitForParabolaAttack2(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);

		System.Random randomBullet = new System.Random();

		int id = randomBullet.Next(3);
		GameObject bulletClone = (GameObject)Instantiate(unitBulletArray[id], spawnPointR.transform.position, Quaternion.Euler(0, 0, 0));
		bulletClone.rigidbody.AddForce(Mathf.Cos((attAngle + 30) * Mathf.Deg2Rad) * 7.0f, Mathf.Sin((attAngle + 30) * Mathf.Deg2Rad) * 7.0f, 0.0f, ForceMode.Impulse);

		StartCoroutine(waitForPattern(m_AttInterval));
	}

	/// <summary>
	/// Raises the body 0.5 over 1.6 s while the ready animation plays. The firing coroutine lowers
	/// it 0.5 from wherever it is then, so the height nets out only because 1.6 s is shorter than
	/// the 2.5 s wait.
	/// </summary>
	public override void CriticalAttack()
	{
		armAni.Play("attS_Ready");

		Hashtable ht = new Hashtable();
		
		ht.Add("y", body.transform.position.y + 0.5f);
		ht.Add("time", 1.6f);
		ht.Add("easetype", "easeOutSine");
		iTween.MoveTo(body, ht);
		Instantiate(sound4);

		StartCoroutine(waitForCriticalAttack(2.5f));
	}

	protected IEnumerator waitForCriticalAttack(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);

		armAni.Play("attS");

		// Cos(0) and Sin(0) make the impulse (3, 0), a straight horizontal shot along +x with no
		// aim at the robot.
		GameObject stoneBulletClone = (GameObject)Instantiate(stoneBullet, spawnPointR.transform.position, Quaternion.Euler(0, 0, 0));
		stoneBulletClone.rigidbody.AddForce(Mathf.Cos(0) * 3, Mathf.Sin(0) * 3, 0.0f, ForceMode.Impulse);

		Hashtable ht = new Hashtable();
		
		ht.Add("y", body.transform.position.y - 0.5f);
		ht.Add("time", 1.6f);
		ht.Add("easetype", "easeOutSine");
		iTween.MoveTo(body, ht);
	

		StartCoroutine(waitForPattern(2));
	}

	/// <summary>
	/// The body moves through attPosition[0] and back to its position at call time over 1.4 s. The
	/// 1.5 s idle wait lets the path finish before the idle animation.
	/// </summary>
	public override void SpecialAttack_1()
	{
		Instantiate(sound2);

		Vector3[] attPath = new Vector3[2] {attPosition[0],
                                            body.transform.position
                                            };
		Hashtable ht = new Hashtable();
		ht.Add("path", attPath);
		ht.Add("time", 1.4f);
		ht.Add("easetype", "easeOutSine");
		iTween.MoveTo(body, ht);

		bodyAni.Play("nearAtt");
		armAni.Play("nearAtt");

		StartCoroutine(waitForIdle(1.5f));
	}

	/// <summary>
	/// Same lunge as SpecialAttack_1 but to the high point attPosition[1].
	/// </summary>
	public override void SpecialAttack_2()
	{
		Instantiate(sound2);

		Vector3[] attPath = new Vector3[2] {attPosition[1],
                                            body.transform.position
                                            };
		Hashtable ht = new Hashtable();
		ht.Add("path", attPath);
		ht.Add("time", 1.4f);
		ht.Add("easetype", "easeOutSine");
		iTween.MoveTo(body, ht);

		bodyAni.Play("nearAtt");
		armAni.Play("nearAtt");

		StartCoroutine(waitForIdle(1.5f));
	}

	protected IEnumerator waitForIdle(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);

		bodyAni.Play("idle");

		StartCoroutine(waitForPattern(0.5f));
	}

	/// <summary>
	/// Defense chain: the arm animation plays, the shield spawns after 1 s, the arms retract 5 s
	/// later, and the next pick follows 0.8 s after that.
	/// </summary>
	private void Defense()
	{
		armAni.Play("defense");

		StartCoroutine(waitForDefense(1.0f));
	}

	protected IEnumerator waitForDefense(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);

		Instantiate(shield, new Vector3(0.0f, 0.18f, 4.95f), Quaternion.Euler(0, 0, 0));
		StartCoroutine(waitForDefenseRe(5.0f));
	}

	protected IEnumerator waitForDefenseRe(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);

		armAni.Play("defense_Re");
		
		StartCoroutine(waitForPattern(0.8f));
	}

	/// <summary>
	/// Every attack chain ends here. Setting m_crrState to 0 is the only shown way besides Awake to
	/// let Update pick again, so a chain that skips this call leaves the boss idle until the
	/// watchdog fires.
	/// </summary>
	protected IEnumerator waitForPattern(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);

		m_crrState = 0;

        bodyAni.Play("idle");
    }

	void Start()
    {
    }

    // Update is called once per frame
	void Update() 
    {
		// At -1 (the intro) nothing runs: no watchdog, no threshold checks, no picks.
		if (m_crrState != -1)
        {
            // Watchdog: any change in globalBoss's position resets the timer. After 10 s without
            // movement, the pattern is reset to step 0 of pattern 0 and a pick is allowed. Zeroing
            // prePosition makes the next frame count as movement unless the boss sits at the
            // origin.
            if (prePosition != globalBoss.transform.position)
            {
                prePositionTime = 0.0f;
                prePosition = globalBoss.transform.position;
            }
            else
            {
                prePositionTime += Time.deltaTime;
                if (prePositionTime > 10.0f)
                {
                    print("boss5");
                    prePositionTime = 0.0f;
                    prePosition = new Vector3(0, 0, 0);
                    lowPattern = 0;
                    pattern = 0;
                    StartCoroutine(waitForPattern(0.0f));
                }
            }
            
			// Only one threshold is handled per frame because of the else-if chain, and setting a
			// threshold to -1 disarms it while HP is at least -1. For example, with thresholds
			// 2400 and 1800, a hit from 3000 to 1500 triggers the first branch on one frame and
			// the second on the next.
			if (m_Hp1 > m_Hp)
            {
				m_Hp1 = -1;
                if (UserInfo.gameMode != GlobalValue.GAME_MODE_SURVIVAL)
                {
                    // The lowPattern < 11 check makes sure only a normal step is saved. If two
                    // thresholds trip before a pick, the second one keeps the step saved by the
                    // first instead of saving 11.
                    if (lowPattern < 11)
                    {
                        tPattern = pattern;
                        tLowPattern = lowPattern;
                    }
				    lowPattern = 11;
				    // pattern 0 is forced because its switch is the one that handles steps 11 to
				    // 14.
				    pattern = 0;
                }
                else
                {
                    bgShake();
                }
				// Resources.Load with as Texture2D gives null for a missing path. From here on
				// each threshold swaps in that stage's damaged textures.
				dmgTex0 = Resources.Load("Boss/boss5_damage/boss_05_2_w1_damage") as Texture2D;
				dmgTex1 = Resources.Load("Boss/boss5_damage/boss_05_2_w2_damage") as Texture2D;
				dmgObj0.renderer.material.SetTexture("_MainTex", dmgTex0);
				dmgObj1.renderer.material.SetTexture("_MainTex", dmgTex1);
			}
			else if (m_Hp2 > m_Hp)
            {
				m_Hp2 = -1;
                if (UserInfo.gameMode != GlobalValue.GAME_MODE_SURVIVAL)
                {
                    if (lowPattern < 11)
                    {
                        tPattern = pattern;
                        tLowPattern = lowPattern;
                    }
				    lowPattern = 12;
				    pattern = 0;
                }
                else
                {
                    bgShake();
                }
				dmgTex2 = Resources.Load("Boss/boss5_damage/boss_05_3_arm1_damage") as Texture2D;
				dmgTex3 = Resources.Load("Boss/boss5_damage/boss_05_3_arm2_damage") as Texture2D;
				dmgObj2.renderer.material.SetTexture("_MainTex", dmgTex2);
				dmgObj3.renderer.material.SetTexture("_MainTex", dmgTex3);
			}
			else if (m_Hp3 > m_Hp)
            {
				m_Hp3 = -1;
                if (UserInfo.gameMode != GlobalValue.GAME_MODE_SURVIVAL)
                {
                    if (lowPattern < 11)
                    {
                        tPattern = pattern;
                        tLowPattern = lowPattern;
                    }
				    lowPattern = 13;
				    pattern = 0;
                }
                else
                {
                    bgShake();
                }
				dmgTex4 = Resources.Load("Boss/boss5_damage/boss_05_2_body2_damage") as Texture2D;
				dmgTex5 = Resources.Load("Boss/boss5_damage/boss_05_-1_p3_damage") as Texture2D;
				dmgTex6 = Resources.Load("Boss/boss5_damage/boss_05_-1_p4_damage") as Texture2D;
				dmgObj4.renderer.material.SetTexture("_MainTex", dmgTex4);
				dmgObj5.renderer.material.SetTexture("_MainTex", dmgTex5);
				dmgObj6.renderer.material.SetTexture("_MainTex", dmgTex6);
			}
			else if (m_Hp4 > m_Hp)
            {
				m_Hp4 = -1;
                if (UserInfo.gameMode != GlobalValue.GAME_MODE_SURVIVAL)
                {
                    if (lowPattern < 11)
                    {
                        tPattern = pattern;
                        tLowPattern = lowPattern;
                    }
				    lowPattern = 14;
				    pattern = 0;
                }
                else
                {
                    bgShake();
                }
				dmgTex7 = Resources.Load("Boss/boss5_damage/boss_05_body1_damage") as Texture2D;
				dmgObj7.renderer.material.SetTexture("_MainTex", dmgTex7);
			}

			if (m_crrState == 0)
            {
				// Setting the state to 1 blocks further picks until the started chain reaches
				// waitForPattern. subPattern, drawn from 0 to 9, sets the odds of the mixed steps.
				m_crrState = 1;
				
				System.Random attSelect = new System.Random();
				int subPattern = attSelect.Next(10);

				if (pattern == 0)
                {
					switch (lowPattern)
                    {
						case 0:
                            NormalAttack();
                            weakPoint1.active = true;
                            weakPoint2_R.active = false;
                            weakPoint2_L.active = false;
                            weakPoint3.active = true;
							break;
						case 1:
                            NormalAttack();
                            weakPoint1.active = true;
                            weakPoint2_R.active = false;
                            weakPoint2_L.active = false;
                            weakPoint3.active = true;
							break;
						// 20% parabola (0 to 1), 40% low lunge (2 to 5), 40% high lunge (6 to 9).
						case 2:
							if (subPattern < 2)
							{
								ParabolaAttack();
							}
                            else if (subPattern < 6)
							{
                                SpecialAttack_1();
							}
                            else 
                            {
                                SpecialAttack_2();
                            }
                            weakPoint1.active = true;
                            weakPoint2_R.active = true;
                            weakPoint2_L.active = true;
                            weakPoint3.active = false;
							break;
						case 3:
                            NormalAttack();
                            weakPoint1.active = true;
                            weakPoint2_R.active = false;
                            weakPoint2_L.active = false;
                            weakPoint3.active = true;
							break;
						case 4:
							// 80% parabola (0 to 7), 10% low lunge (8), 10% high lunge (9).
							if (subPattern < 8)
							{
								ParabolaAttack();
							}
                            else if (subPattern < 9)
							{
                                SpecialAttack_1();
							}
                            else
                            {
                                SpecialAttack_2();
                            }
                            weakPoint1.active = true;
                            weakPoint2_R.active = true;
                            weakPoint2_L.active = true;
                            weakPoint3.active = false;
							break;
						case 5:
                            CriticalAttack();
                            weakPoint1.active = false;
                            weakPoint2_R.active = true;
                            weakPoint2_L.active = true;
                            weakPoint3.active = true;
							break;
                        // Forced stone-get steps run with every weak point off, so nothing is
                        // exposed while the UI is hidden.
                        case 11:
                            stoneGet();
                            weakPoint1.active = false;
                            weakPoint2_R.active = false;
                            weakPoint2_L.active = false;
                            weakPoint3.active = false;
                            break;
                        case 12:
                            stoneGet();
                            weakPoint1.active = false;
                            weakPoint2_R.active = false;
                            weakPoint2_L.active = false;
                            weakPoint3.active = false;
                            break;
                        case 13:
                            stoneGet();
                            weakPoint1.active = false;
                            weakPoint2_R.active = false;
                            weakPoint2_L.active = false;
                            weakPoint3.active = false;
                            break;
                        case 14:
                            stoneGet();
                            weakPoint1.active = false;
                            weakPoint2_R.active = false;
                            weakPoint2_L.active = false;
                            weakPoint3.active = false;
                            break;
					}

					// Stone-get steps also wrap here. For example, 11 becomes 12 % 6 = 0, which
					// draws a new pattern, and 13 becomes 14 % 6 = 2. So after a stone get,
					// pattern 0 goes on from a step set by the threshold, not by where it was
					// interrupted.
					lowPattern++;
					lowPattern %= 6;

					if (lowPattern == 0)
					{
						// Next(3) gives 0 to 2, so only the three regular patterns are drawn.
						pattern = attSelect.Next(3);
					}
				}
				else if (pattern == 1)
                {
                    switch (lowPattern)
                    {
                        case 0:
							// The mixed steps in this pattern are 40% parabola (0 to 3), 30% low
							// lunge (4 to 6) and 30% high lunge (7 to 9).
							if (subPattern < 4)
							{
								ParabolaAttack();
							}
                            else if (subPattern < 7)
							{
                                SpecialAttack_1();
							}
                            else
                            {
                                SpecialAttack_2();
                            }
                            weakPoint1.active = true;
                            weakPoint2_R.active = true;
                            weakPoint2_L.active = true;
                            weakPoint3.active = false;
							break;
						case 1:
                            NormalAttack();
                            weakPoint1.active = true;
                            weakPoint2_R.active = false;
                            weakPoint2_L.active = false;
                            weakPoint3.active = true;
							break;
                        case 2:
                            CriticalAttack();
                            weakPoint1.active = false;
                            weakPoint2_R.active = true;
                            weakPoint2_L.active = true;
                            weakPoint3.active = true;
                            break;
                        case 3:
                            NormalAttack();
                            weakPoint1.active = true;
                            weakPoint2_R.active = false;
                            weakPoint2_L.active = false;
                            weakPoint3.active = true;
                            break;
                        case 4:
							if (subPattern < 4)
							{
								ParabolaAttack();
							}
                            else if (subPattern < 7)
							{
                                SpecialAttack_1();
							}
                            else
                            {
                                SpecialAttack_2();
                            }
                            weakPoint1.active = true;
                            weakPoint2_R.active = true;
                            weakPoint2_L.active = true;
                            weakPoint3.active = false;
							break;
					}

					lowPattern++;
					// Patterns 1 and 2 have five steps, so they wrap with %5 instead of %6.
					lowPattern %= 5;

					if (lowPattern == 0)
					{
						pattern = attSelect.Next(3);
					}
				}
                else if (pattern == 2)
                {
					switch (lowPattern)
                    {
						case 0:
                            NormalAttack();
                            weakPoint1.active = true;
                            weakPoint2_R.active = false;
                            weakPoint2_L.active = false;
                            weakPoint3.active = true;
							break;
						case 1:
                            NormalAttack();
                            weakPoint1.active = true;
                            weakPoint2_R.active = false;
                            weakPoint2_L.active = false;
                            weakPoint3.active = true;
							break;
						case 2:
                            NormalAttack();
                            weakPoint1.active = true;
                            weakPoint2_R.active = false;
                            weakPoint2_L.active = false;
                            weakPoint3.active = true;
							break;
						case 3:
							if (subPattern < 4)
							{
								ParabolaAttack();
							}
                            else if (subPattern < 7)
							{
                                SpecialAttack_1();
							}
                            else
                            {
                                SpecialAttack_2();
                            }
                            weakPoint1.active = false;
                            weakPoint2_R.active = true;
                            weakPoint2_L.active = true;
                            weakPoint3.active = true;
							break;
						case 4:
							// The defense step turns every weak point off for the whole defense
							// chain.
							Defense();
                            weakPoint1.active = false;
                            weakPoint2_R.active = false;
                            weakPoint2_L.active = false;
                            weakPoint3.active = false;
							break;
					}

					lowPattern++;
					lowPattern %= 5;

					if (lowPattern == 0)
					{
						pattern = attSelect.Next(3);
					}
				}
				else if (pattern == 3)
                {
                    stoneGet();
                    weakPoint1.active = false;
                    weakPoint2_R.active = false;
                    weakPoint2_L.active = false;
                    weakPoint3.active = false;
				}


                // Unity's bool test on a component is false when it is null or destroyed. Only
                // weak1Script is tested, and the other three are then used without their own
                // checks.
                if (weak1Script)
                {
                    weak1Script.Active(weakPoint1.active);
                    weak2Script.Active(weakPoint2_R.active);
                    weak3Script.Active(weakPoint2_L.active);
                    weak4Script.Active(weakPoint3.active);
                }

                
            }
		}
       
	}

    /// <summary>
    /// Middle link of the stone-get chain: the arm animation plays, and the camera shake starts 1 s
    /// later.
    /// </summary>
    protected IEnumerator waitForStoneGet(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        armAni.Play("stoneGet");

        StartCoroutine(waitForCameraShake(1.0f));
    }

    /// <summary>
    /// Stone-get chain: the UI slides off here, the animation plays after 0.5 s, the camera shakes
    /// 1 s later, the UI returns 1.5 s after that, the buttons come back 0.5 s later, and the next
    /// pick follows 2 s after them, about 5.5 s in all.
    /// </summary>
    private void stoneGet()
    {
        // ui 숨김
        MainUI.isUiAble = false;

        // 돌 올리기 애니 재생
        Hashtable ht = new Hashtable();
        // The offsets (+1 for uiUp, -3 for uiDown) are relative to the current position and are
        // undone by the same amounts in waitForUiReturn.
        ht.Add("y", uiUp.transform.position.y + 1.0f);
        ht.Add("time", 0.5f);
        ht.Add("easetype", "easeOutSine");
        iTween.MoveTo(uiUp, ht);

        ht.Remove("y");
        ht.Add("y", uiDown.transform.position.y - 3.0f);
        iTween.MoveTo(uiDown, ht);

        // Disabling the buttons with isUiAble false blocks player input until waitForApperPad
        // turns them back on.
        rightButton.active = false;
        leftButton.active = false;
        StartCoroutine(waitForStoneGet(0.5f));
    }

    /// <summary>
    /// Used in survival mode instead of a stone get. It applies the same 14-point ±0.08 y shake
    /// over 2 s as the camera shake to the object tagged BG, and ends back at its starting y.
    /// </summary>
    private void bgShake()
    {
        // FindWithTag returns null when nothing has the BG tag, and the position read below would
        // then throw.
        GameObject BgObj = GameObject.FindWithTag("BG");
        float preValue = BgObj.transform.position.y;
        float downY = preValue - 0.08f;
        float upY = preValue + 0.08f;

        Vector3[] bgPath = new Vector3[14] {new Vector3(BgObj.transform.position.x, downY, BgObj.transform.position.z),
                                                new Vector3(BgObj.transform.position.x, upY, BgObj.transform.position.z),
                                                new Vector3(BgObj.transform.position.x, downY, BgObj.transform.position.z),
                                                new Vector3(BgObj.transform.position.x, upY, BgObj.transform.position.z),
                                                new Vector3(BgObj.transform.position.x, downY, BgObj.transform.position.z),
                                                new Vector3(BgObj.transform.position.x, upY, BgObj.transform.position.z),
                                                new Vector3(BgObj.transform.position.x, downY, BgObj.transform.position.z),
                                                new Vector3(BgObj.transform.position.x, upY, BgObj.transform.position.z),
                                                new Vector3(BgObj.transform.position.x, downY, BgObj.transform.position.z),
                                                new Vector3(BgObj.transform.position.x, upY, BgObj.transform.position.z),
                                                new Vector3(BgObj.transform.position.x, downY, BgObj.transform.position.z),
                                                new Vector3(BgObj.transform.position.x, upY, BgObj.transform.position.z),
                                                new Vector3(BgObj.transform.position.x, downY, BgObj.transform.position.z),
                                                new Vector3(BgObj.transform.position.x, preValue, BgObj.transform.position.z),
                                                };

        Hashtable ht = new Hashtable();
        ht.Add("path", bgPath);
        ht.Add("time", 2.0f);
        ht.Add("easetype", "easeOutSine");
        iTween.MoveTo(BgObj, ht);
    }
}
