/*
 * Drives the third boss: after a timed intro it repeatedly picks a destination from fixed point
 * tables, glides there with iTween, then fires either three straight shots or a burst of five
 * arcing shots. Update acts as the scheduler. It starts a new step only when m_crrState is 0 and
 * sets it to 1 while the move and attack coroutines run, and each coroutine chain hands control
 * back by setting it to 0 again. Steps advance through crrActionPettern and crrActionNum. Falling
 * past each sixth of the starting HP queues a damage reaction, after which the boss runs a faster
 * pattern before returning to a random normal one. Which weak points are exposed is set per step
 * and mirrored to their marker scripts.
 */
using UnityEngine;
using System.Collections;

public class BossEnemy3 : BossEnemy {
	public GameObject wing;
	public GameObject normalBullet;
	public GameObject propeller;
	public GameObject wing1;
	public GameObject wing2;
	public GameObject parabola;

	public GameObject weakPoint1;
	public GameObject weakPoint2;
	public GameObject weakPoint3;

	public Texture wingAniTexture;

	public Texture propellerTexture;
	public Texture propellerTextureSlow;

	/// <summary>
	/// Every place in this class that starts one of these two propeller animations stops the other:
	/// slow during the intro and damage reactions, fast while fighting.
	/// </summary>
	private UVAnimation propellerAni;
	private UVAnimation propellerAniSlow;

	private UVAnimation wing1Ani;
	private UVAnimation wing2Ani;        

	/// <summary>
	/// Counts shots of the current straight attack. Attack resets it after normalAttRepeat shots,
	/// and waitForParaEnd also resets it.
	/// </summary>
	private int crrAttRepeat;
	/// <summary>
	/// Step index into the row of patternPoint3 chosen by crrActionPettern (0 and 1 are normal
	/// rows, 2 is the fast row); in pattern 0, values 11 to 13 select damage reactions instead of
	/// moves.
	/// </summary>
	private int crrActionNum;
	private int crrActionPettern;

	public Animation bodyAni;
	public Animation wingAni;

	/// <summary>
	/// Incremented and wrapped to 0..4 each time a normal sequence finishes.
	/// </summary>
	private int paternNum;
	/// <summary>
	/// Either 0 or 1: the fast pattern runs its seven steps with 0, runs them again with 1, then
	/// hands back to a normal pattern.
	/// </summary>
	private int criticalCount;
	
	private Vector3 [,] patternPoint3;
	private Vector3 goalPoint;
	/// <summary>
	/// Duration of each iTween move; it is also the first part of the delay before shooting starts.
	/// </summary>
	private float changePositionInterval = 0.5f;
	private int normalAttRepeat = 3;

	/// <summary>
	/// With three shots, the delay before the first shot is 0.5 + 0.1 * 3 = 0.8 s in the fast mode
	/// versus 0.5 + 0.2 * 3 = 1.1 s otherwise.
	/// </summary>
	private float m_AttIntervalCrazy = 0.1f;
	private float m_AttSpeedCrazy = 7.0f;
	private float m_AttIntervalNoneCrazy = 0.2f;
	private float m_AttSpeedNoneCrazy = 5.0f;

	/// <summary>
	/// Reset each step in Update; true sends the step to ParabolaAttack instead of the straight
	/// Attack.
	/// </summary>
	bool isParabola;

	private SoundLoop soundScript;

	public GameObject jijijikObject;

	private Jijijic jijijic;

	/// <summary>
	/// 3 by 3 grid of stations: the row picks the height (1.47, 0.12, -0.84) and the column picks x
	/// (0.036, -1.19, -2.95), all at depth 4.8.
	/// </summary>
	private Vector3 [,] position9 = new Vector3[,]
	{
		{ new Vector3(0.036f, 1.47f, 4.8f) , new Vector3(-1.19f, 1.47f, 4.8f), new Vector3(-2.95f, 1.47f, 4.8f) },
		{ new Vector3(0.036f, 0.12f, 4.8f), new Vector3(-1.19f, 0.12f, 4.8f), new Vector3(-2.95f, 0.12f, 4.8f) },
		{ new Vector3(0.036f, -0.84f, 4.8f), new Vector3(-1.19f, -0.84f, 4.8f), new Vector3(-2.95f, -0.84f, 4.8f) }
	};
	Vector3 [] runawayPoint3 = new Vector3[]
	{
		new Vector3(0.9f, 3.1f, 4.8f),
		new Vector3(-1.1f, -3.0f, 4.8f),
		new Vector3(-5.22f, 0.68f, 4.8f)
	};
	
	// Use this for initialization
	void Awake() 
	{
		zRobot = GameObject.Find ("ZROBOT");
		zRobotScript = zRobot.GetComponent<ZRobot>();
		
		//アニメーション
		propellerAniSlow = propeller.AddComponent("UVAnimation") as UVAnimation;
		// The slow propeller animation plays through the intro; the fast one is only initialised
		// here and is started by waitForIntro.
		propellerAniSlow.initAnimation(propeller, propellerTextureSlow, 4, 2, 0.4f);
		propellerAniSlow.start();

		propellerAni = propeller.AddComponent("UVAnimation") as UVAnimation;
		propellerAni.initAnimation(propeller, propellerTexture, 2, 2, 0.2f);

		// ネライ指定の羽
		wing1Ani = propeller.AddComponent("UVAnimation") as UVAnimation;
		wing1Ani.initAnimation(wing1, wingAniTexture, 16, 8, 0.5f);
		wing1Ani.start();

		// ランダム指定の羽
		wing2Ani = propeller.AddComponent("UVAnimation") as UVAnimation;
		wing2Ani.initAnimation(wing2, wingAniTexture, 16, 8, 0.5f);
		wing2Ani.start(-1, 2);
		
		globalBody = this.globalBoss.GetComponent<BossEnemy3>();
	
		box = gameObject.GetComponent<BoxCollider>();
		
		// HP is multiplied by the level in infinity and survival modes, and survival also lowers
		// the drop money.
		m_Hp = GameDB.Boss3HP;          //HP

		if (UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY) {
			m_Hp = m_Hp * UserInfo.infinityLevel;
		}
		money = 7500;                   //ドロップ時の金額
		
		if (UserInfo.gameMode == GlobalValue.GAME_MODE_SURVIVAL) {
			m_Hp = m_Hp * UserInfo.survivalLevel;
			money = 3700;
		}
		
		// Five damage thresholds at each sixth, e.g. m_Hp 600 gives 500, 400, 300, 200 and 100,
		// with point 60.
		m_Hp1 = m_Hp * 5 / 6;
		m_Hp2 = m_Hp * 4 / 6;
		m_Hp3 = m_Hp * 3 / 6;
		m_Hp4 = m_Hp * 2 / 6;
		m_Hp5 = m_Hp * 1 / 6;
		point = m_Hp / 10;         //ドロップ時のpoint

		m_AttInterval = m_AttIntervalNoneCrazy;
		m_AttSpeed = m_AttSpeedNoneCrazy;

		//イントロアニメーション
		bodyAni.Play("intro");
		wingAni.Play("intro");

		// Only the renderer is hidden; Attack still uses spawnPoint's position as the muzzle.
		spawnPoint.renderer.enabled = false;
		
		// Each marker is spawned at its weak point's x and y but at z 6.0, then parented so it
		// follows that weak point.
		Vector3 weakPointPosition = weakPoint1.transform.position;
		weakPointPosition.z = 6.0f;
		weak1NotiClone = (GameObject)Instantiate(weakPoint,weakPointPosition, Quaternion.Euler(0,0,0));
		weak1NotiClone.transform.parent = weakPoint1.transform;
		weak1Script = weak1NotiClone.GetComponent<BossWeakPoint>();
		
		weakPointPosition = weakPoint2.transform.position;
		weakPointPosition.z = 6.0f;
		weak2NotiClone = (GameObject)Instantiate(weakPoint,weakPointPosition, Quaternion.Euler(0,0,0));
		weak2NotiClone.transform.parent = weakPoint2.transform;
		weak2Script = weak2NotiClone.GetComponent<BossWeakPoint>();

		weakPointPosition = weakPoint3.transform.position;
		weakPointPosition.z = 6.0f;
		weak3NotiClone = (GameObject)Instantiate(weakPoint,weakPointPosition, Quaternion.Euler(0,0,0));
		weak3NotiClone.transform.parent = weakPoint3.transform;
		weak3Script = weak3NotiClone.GetComponent<BossWeakPoint>();
		
		// All weak points start hidden during the intro, and their marker scripts are told the
		// same state.
		weakPoint1.active = false;
		weakPoint2.active = false;
		weakPoint3.active = false;
		
		this.weak1Script.Active(weakPoint1.active);
		this.weak2Script.Active(weakPoint2.active);
		this.weak3Script.Active(weakPoint3.active);

		// Next(2) yields 0 or 1, so one of the two normal patterns is chosen.
		System.Random rand = new System.Random();
		crrActionPettern = rand.Next(2);

		// One row per pattern and one column per step 0..6. Patterns 0 and 1 replace some columns
		// with random points (steps 4 and 6, and also 5 in pattern 1), while pattern 2 uses every
		// column as a path end.
		patternPoint3 = new Vector3[,]
		{
			{ position9[1, 1], position9[0, 2], position9[2, 0], position9[1, 2], position9[0, 0], position9[1, 1],runawayPoint3[0] },
			{ position9[1, 2], position9[0, 0], position9[2, 1], position9[1, 1], position9[0, 0], position9[0, 0],runawayPoint3[0] },
			{ position9[1, 1], position9[2, 1], position9[1, 2], position9[0, 1], position9[1, 0], position9[2, 2],runawayPoint3[0] }
		};

		//イントロ状態
		m_crrState = -2;
		// State -2 keeps Update from launching steps until waitForIntro sets 0 after 4.8 s.
		StartCoroutine(waitForIntro(4.8f));
		
		jijijic = jijijikObject.GetComponent<Jijijic>();
	}

	// Use this for initialization
	void Start() 
	{
	}
	IEnumerator waitForIntro(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		// ループ音を開始
		sound1 = (GameObject)Instantiate(sound1);
		
		sound1.transform.parent = gameObject.transform;
		
		soundScript = sound1.GetComponent<SoundLoop>();

		//idleアニメーション
		bodyAni.Play("idle");
		wingAni.Play("idle");

		propellerAniSlow.stop();
		propellerAni.start();

		// Re-rolls the pattern chosen in Awake and restores the normal shot timing before the
		// scheduler is opened.
		StartNormalMode();

		m_crrState = 0;		//処理再開
	}
	/// <summary>
	/// Switches to the fast row from step 0 with shorter intervals and faster bullets; waitForidle
	/// calls it after every damage reaction.
	/// </summary>
	void StartCrazyMode()
	{
		crrActionPettern = 2;
		crrActionNum = 0;
		m_AttInterval = m_AttIntervalCrazy;
		m_AttSpeed = m_AttSpeedCrazy;
	}
	/// <summary>
	/// Applies the same fast settings as StartCrazyMode after a delay, and also reopens the
	/// scheduler.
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
	/// <summary>
	/// Picks pattern 0 or 1 at random and restarts it from step 0 with the normal interval and
	/// speed.
	/// </summary>
	void StartNormalMode()
	{
		System.Random rand = new System.Random();
		crrActionPettern = rand.Next(2);
		crrActionNum = 0;
		m_AttInterval = m_AttIntervalNoneCrazy;
		m_AttSpeed = m_AttSpeedNoneCrazy;
	}
	// Update is called once per frame
	void Update() 
	{
		// State -1 skips the watchdog, the HP checks and the scheduler alike.
		if(m_crrState != -1)
		{
			// Watchdog: the timer resets whenever the boss moves, so it only runs out if the boss
			// stays in one spot for more than 10 s.
			if(prePosition != globalBoss.transform.position)
			{
				prePositionTime = 0.0f;
				prePosition = globalBoss.transform.position;
			}
			else
			{
				prePositionTime += Time.deltaTime;
				if(prePositionTime > 10.0f)
				{
					print("Boss3");
					prePositionTime = 0.0f;
					// Zeroing prePosition makes the next frame's comparison restart the timer from
					// the current position.
					prePosition = new Vector3(0.0f,0.0f,0.0f);
					crrActionPettern = 0;
					crrActionNum = 0;
					// After one frame this spawns another sound loop from sound1, swaps the
					// propellers and calls StartNormalMode, which re-rolls the pattern just set to
					// 0 and reopens the scheduler.
					StartCoroutine(waitForIntro(0.0f));
				}
			}
			// The else-if chain handles at most one threshold per frame, so a hit that crosses
			// several is processed over the following frames. A reaction is only queued here and
			// plays when the scheduler next sees m_crrState 0.
			if(m_Hp1 > m_Hp) {
				// Lowering the threshold to -1 keeps this branch from matching again while m_Hp
				// stays at -1 or more.
				m_Hp1 = -1;
				// The pattern and step are saved only when the boss is not already in a reaction,
				// so a second threshold cannot overwrite them with reaction numbers.
				if (crrActionNum < 11) {
					tPattern = crrActionPettern;
					tLowPattern = crrActionNum;
				}
				crrActionPettern = 0;
				crrActionNum = 11;
			}
			else if(m_Hp2 > m_Hp) {
				m_Hp2 = -1;
				if (crrActionNum < 11) {
					tPattern = crrActionPettern;
					tLowPattern = crrActionNum;
				}
				// 破壊時のテクスチャを貼り換える
				dmgTex0 = Resources.Load("Boss/boss3_damage/boss_03_p_damage") as Texture2D;
				dmgObj0.renderer.material.SetTexture("_MainTex", dmgTex0);
				crrActionPettern = 0;
				crrActionNum = 12;
			}
			else if(m_Hp3 > m_Hp) {
				m_Hp3 = -1;
				if (crrActionNum < 11) {
					tPattern = crrActionPettern;
					tLowPattern = crrActionNum;
				}
				crrActionPettern = 0;
				crrActionNum = 13;
			}
			else if(m_Hp4 > m_Hp) {
				m_Hp4 = -1;
				if (crrActionNum < 11) {
					tPattern = crrActionPettern;
					tLowPattern = crrActionNum;
				}

				// 破壊時のテクスチャを貼り換える
				dmgTex1 = Resources.Load("Boss/boss3_damage/boss_03_g1_damage") as Texture2D;
				dmgTex2 = Resources.Load("Boss/boss3_damage/boss_03_g2_damage") as Texture2D;
				dmgObj1.renderer.material.SetTexture("_MainTex", dmgTex1);
				dmgObj2.renderer.material.SetTexture("_MainTex", dmgTex2);
				crrActionPettern = 0;
				crrActionNum = 12;
			}
			else if(m_Hp5 > m_Hp) {
				m_Hp5 = -1;
				if (crrActionNum < 11) {
					tPattern = crrActionPettern;
					tLowPattern = crrActionNum;
				}

				// 破壊時のテクスチャを貼り換える
				dmgTex3 = Resources.Load("Boss/boss3_damage/boss_03_body_damage") as Texture2D;
				dmgObj3.renderer.material.SetTexture("_MainTex", dmgTex3);
				crrActionPettern = 0;
				crrActionNum = 13;
			}
			// Claiming the slot with state 1 before anything else means no new step starts until a
			// coroutine sets 0 again.
			if(m_crrState == 0) {
				m_crrState = 1;				
				Hashtable hash = new Hashtable();
				isParabola = false;
				if(crrActionPettern == 0) {
					switch(crrActionNum)
					{
					case 0:
						hash.Add("position", patternPoint3[crrActionPettern,crrActionNum]);
						goalPoint = patternPoint3[crrActionPettern,crrActionNum];
						weakPoint1.active = true;
						weakPoint2.active = true;
						weakPoint3.active = false;
						break;
					case 1:
						hash.Add("position", patternPoint3[crrActionPettern,crrActionNum]);
						goalPoint = patternPoint3[crrActionPettern,crrActionNum];
						weakPoint1.active = true;
						weakPoint2.active = true;
						weakPoint3.active = false;
						isParabola = true;
						break;
					case 2:
						hash.Add("position", patternPoint3[crrActionPettern,crrActionNum]);
						goalPoint = patternPoint3[crrActionPettern,crrActionNum];
						weakPoint1.active = false;
						weakPoint2.active = true;
						weakPoint3.active = true;
						break;
					case 3:
						hash.Add("position", patternPoint3[crrActionPettern,crrActionNum]);
						goalPoint = patternPoint3[crrActionPettern,crrActionNum];
						weakPoint1.active = true;
						weakPoint2.active = true;
						weakPoint3.active = false;
						break;
					case 4:
						// Each Next(3) gives 0 to 2, so any of the nine grid stations can be
						// chosen.
						System.Random rand = new System.Random();
						int val = rand.Next(3);
						int val1 = rand.Next(3);
						hash.Add("position", position9[val,val1]);
						goalPoint = position9[val,val1];
						weakPoint1.active = false;
						Boss3Weak1 weakBody = this.weakPoint1.GetComponent<Boss3Weak1>();
						weakBody.ReturnBody();
						weakPoint2.active = true;
						weakPoint3.active = true;
						break;
					case 5:
						hash.Add("position", patternPoint3[crrActionPettern,crrActionNum]);
						goalPoint = patternPoint3[crrActionPettern,crrActionNum];
						weakPoint1.active = true;
						Boss3Weak1 weakBody1 = this.weakPoint1.GetComponent<Boss3Weak1>();
						weakBody1.ReturnBody();
						weakPoint2.active = true;
						weakPoint3.active = false;
						isParabola = true;
						break;
					case 6:
						System.Random rand2 = new System.Random();
						int val2 = rand2.Next(3);
						hash.Add("position", runawayPoint3[val2]);
						goalPoint = runawayPoint3[val2];
						weakPoint1.active = false;
						Boss3Weak1 weakBody2 = this.weakPoint1.GetComponent<Boss3Weak1>();
						weakBody2.ReturnBody();
						weakPoint2.active = false;
						weakPoint3.active = false;
						break;
					// Reactions stop the loop sound, slow the propeller and hide every weak point;
					// because their numbers are 10 or more, no move or step increment follows.
					case 11:
						bodyAni.Play ("reaction_b");	//アニメーション
						wingAni.Play ("reaction_b");
						jijijic.StartJijijik();
						soundScript.StopSound();
						propellerAni.stop();
						propellerAniSlow.start();
						weakPoint1.active = false;
						weakPoint2.active = false;
						weakPoint3.active = false;
						Boss3Weak1 weakBody3 = this.weakPoint1.GetComponent<Boss3Weak1>();
						weakBody3.ReturnBody();
						// After 3 s waitForidle restores idle, sound and the fast propeller, then
						// enters the fast pattern.
						StartCoroutine(waitForidle(3));
						break;
					case 12:
						bodyAni.Play ("reaction_p");	//アニメーション
						wingAni.Play ("reaction_p");
						jijijic.StartJijijik();
						soundScript.StopSound();
						propellerAni.stop();
						propellerAniSlow.start();
						weakPoint1.active = false;
						weakPoint2.active = false;
						weakPoint3.active = false;	
						Boss3Weak1 weakBody4 = this.weakPoint1.GetComponent<Boss3Weak1>();
						weakBody4.ReturnBody();
						StartCoroutine(waitForidle(3));
						break;
					case 13:
						bodyAni.Play ("reaction_h");	//アニメーション
						wingAni.Play ("reaction_h");
						jijijic.StartJijijik();
						soundScript.StopSound();
						propellerAni.stop();
						propellerAniSlow.start();
						weakPoint1.active = false;
						weakPoint2.active = false;
						weakPoint3.active = false;	
						Boss3Weak1 weakBody5 = this.weakPoint1.GetComponent<Boss3Weak1>();
						weakBody5.ReturnBody();		
						// This reaction first lifts the body to y 3.5 and only then waits for
						// idle.
						StartCoroutine(waitForCriticalReactionUp(0.7f));
						break;
					// Plays its animation only; being 10 or more, it starts no move or coroutine
					// here.
					case 15:
						bodyAni.Play ("attackC_mt");	//アニメーション
						wingAni.Play ("attackC_mt");
						break;
					default:
						break;
					}
					
					if(this.crrActionNum < 10) {  
						hash.Add("time", changePositionInterval);
						hash.Add("easetype", "easeInSine");
						iTween.MoveTo(body, hash);

						// アニメーションを指定位置に合わせてスライドさせる　人形アニメーション
						if (goalPoint.x > this.gameObject.transform.position.x) 
							bodyAni.Play ("move_g_d");
						else
							bodyAni.Play ("move_b_u");
						
						// Straight shots begin once the move and the extra interval have passed;
						// arcing shots start after a fixed 1 s.
						if(!isParabola) {
							// アニメーション
							StartCoroutine(waitForMove(changePositionInterval + (m_AttInterval * normalAttRepeat)));
						}
						else {
							StartCoroutine(waitForParaMove(1.0f));
						}
						// After step 6 runs the index becomes 7, so StartNormalMode picks a new
						// random pattern starting at step 0.
						crrActionNum++;
						if(crrActionNum > 6) {
							paternNum++;
							paternNum = paternNum % 5;
							StartNormalMode();
						}
					}
				}
				else if(crrActionPettern == 1) {
					switch(crrActionNum)
					{
					case 0:
						hash.Add("position", patternPoint3[crrActionPettern,crrActionNum]);
						goalPoint = patternPoint3[crrActionPettern,crrActionNum];
						weakPoint1.active = true;
						weakPoint2.active = true;
						weakPoint3.active = false;
						isParabola = true;
						break;
					case 1:
						hash.Add("position", patternPoint3[crrActionPettern,crrActionNum]);
						goalPoint = patternPoint3[crrActionPettern,crrActionNum];
						weakPoint1.active = false;
						weakPoint2.active = true;
						weakPoint3.active = true;
						break;
					case 2:
						hash.Add("position", patternPoint3[crrActionPettern,crrActionNum]);
						goalPoint = patternPoint3[crrActionPettern,crrActionNum];
						weakPoint1.active = false;
						weakPoint2.active = true;
						weakPoint3.active = true;
						break;
					case 3:
						hash.Add("position", patternPoint3[crrActionPettern,crrActionNum]);
						goalPoint = patternPoint3[crrActionPettern,crrActionNum];
						weakPoint1.active = true;
						weakPoint2.active = true;
						weakPoint3.active = false;
						isParabola = true;
						break;
					case 4:
						System.Random rand3 = new System.Random();
						int val3 = rand3.Next(3);
						int val4 = rand3.Next(3);
						hash.Add("position", position9[val3,val4]);
						goalPoint = position9[val3,val4];
						weakPoint1.active = false;
						weakPoint2.active = true;
						weakPoint3.active = true;
						break;
					case 5:
						System.Random rand5 = new System.Random();
						int val5 = rand5.Next(3);
						int val6 = rand5.Next(3);
						hash.Add("position", position9[val5,val6]);
						goalPoint = position9[val5,val6];
						weakPoint1.active = false;
						weakPoint2.active = true;
						weakPoint3.active = true;
						break;
					case 6:
						System.Random rand7 = new System.Random();
						int val7 = rand7.Next(3);
						hash.Add("position", runawayPoint3[val7]);
						goalPoint = runawayPoint3[val7];
						weakPoint1.active = false;
						weakPoint2.active = false;
						weakPoint3.active = false;
						break;
					default:
						break;
					}
					
					if(this.crrActionNum < 10) {    
						hash.Add("time", changePositionInterval);
						hash.Add("easetype", "easeInSine");
						iTween.MoveTo(body, hash);

						// アニメーションを指定位置に合わせてスライドさせる　人形アニメーション
						if (goalPoint.x > this.gameObject.transform.position.x) 
							bodyAni.Play ("move_g_d");
						else
							bodyAni.Play ("move_b_u");
						
						if(!isParabola) {
							StartCoroutine(waitForMove(changePositionInterval + (m_AttInterval * normalAttRepeat)));
						}
						else {
							StartCoroutine(waitForParaMove(1.0f));
						}
						crrActionNum++;
						if(crrActionNum > 6) {
							paternNum++;
							paternNum = paternNum % 5;
							StartNormalMode();
						}
					}
				}
				else if(crrActionPettern == 2) {
					// Fast steps travel a two-point path through a random runaway point to the
					// table point, all within changePositionInterval, and always end with straight
					// shots.
					System.Random rand = new System.Random();
					int val = rand.Next(3);
					Vector3 [] points = new Vector3[]{runawayPoint3[val],
													  patternPoint3[crrActionPettern,crrActionNum]};
					hash.Add("path", points);
					hash.Add("time", changePositionInterval);
					hash.Add("easetype", "easeInSine");
					iTween.MoveTo(body, hash);

					// アニメーション
					StartCoroutine(waitForMove(changePositionInterval + (m_AttInterval * normalAttRepeat)));
					crrActionNum++;
					// The first time past step 6, the fast row restarts with criticalCount 1; the
					// second time, it returns to a normal pattern.
					if(crrActionNum > 6) {
						if(criticalCount == 1) {
							criticalCount = 0;
							StartNormalMode();
						}
						else {							
							crrActionNum = 0;
							criticalCount = 1;
						}
					}
					Boss3Weak1 weakBody = this.weakPoint1.GetComponent<Boss3Weak1>();
					weakBody.ReturnBody();
				}
				// Weak point flags are copied to the marker scripts each time a step starts;
				// pattern 2 leaves the flags as the previous step set them.
				if(this.weak1Script) {
					this.weak1Script.Active(weakPoint1.active);
					this.weak2Script.Active(weakPoint2.active);
					this.weak3Script.Active(weakPoint3.active);
				}
			}
		}
	}
	/// <summary>
	/// Waits out the start of the critical reaction, lifts the body to y 3.5 over 0.5 s, then hands
	/// over to waitForidle.
	/// </summary>
	protected IEnumerator waitForCriticalReactionUp(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Hashtable ht = new Hashtable();
		ht.Add("y", 3.5f);
		ht.Add("time", 0.5f);
		ht.Add("easetype", "easeInSine");
		iTween.MoveTo(body, ht);
		StartCoroutine(waitForidle(3));
	}
	/// <summary>
	/// Ends every damage reaction: restores idle animations, sound and the fast propeller, switches
	/// to the fast pattern and reopens the scheduler.
	/// </summary>
	protected IEnumerator waitForidle(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		bodyAni.Play ("idle");	//アニメーション　人形アニメーション
		wingAni.Play ("idle");	//アニメーション
		soundScript.StartSound();
		propellerAni.start();
		propellerAniSlow.stop();
		StartCrazyMode();
		m_crrState = 0;
	}

	/// <summary>
	/// Used both for the first delay after a move and for the gap between shots, since Attack
	/// reschedules itself through it.
	/// </summary>
	protected IEnumerator waitForMove(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Attack();
	}
	/// <summary>
	/// Each call fires one shot and schedules the next call after m_AttInterval; with
	/// normalAttRepeat 3, the fourth call fires nothing and returns to idle with state 0.
	/// </summary>
	public override void Attack()
	{
		if(crrAttRepeat < normalAttRepeat) {
			bodyAni.Play ("attackA");	//アニメーション

			//アニメーションが再生されてなければ、元に戻す。
			if( !wingAni.isPlaying )
				wingAni.Play ("idle");	//アニメーション
			
			GameObject bulletClone;
			bulletClone = (GameObject)Instantiate(normalBullet,spawnPoint.transform.position, Quaternion.Euler(0,0,0));
			// The bullet gets a single impulse along +x whose size is m_AttSpeed: 5 normally and 7
			// in the fast pattern.
			bulletClone.rigidbody.AddForce(m_AttSpeed , 0 ,0, ForceMode.Impulse);
			
			crrAttRepeat++;
			StartCoroutine(waitForMove(m_AttInterval));
		}
		else {
			bodyAni.Play ("idle");	//アニメーション　人形アニメーション
			wingAni.Play ("idle");	//アニメーション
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
	/// Plays the throw animation and schedules five arcing shots, the first after 0.5 s.
	/// </summary>
	public override void ParabolaAttack()
	{
		bodyAni.Play ("attackB");	//アニメーション
		wingAni.Play ("attackB");	//アニメーション

		StartCoroutine(waitForParabolaAttack(0.5f,5));
	}
	protected IEnumerator waitForParabolaAttack(float waitTime,int count)
	{
		yield return new WaitForSeconds(waitTime);
		System.Random randI = new System.Random();
		// Next(3) - 1 is -1, 0 or 1, so the angle is 25, 30 or 35 degrees and the power is 7, 8 or
		// 9.
		int angle = 30 + (randI.Next(3) - 1) * 5;

		System.Random rand = new System.Random();
		int power = 7 + rand.Next(3);
		GameObject bulletClone;
		bulletClone = (GameObject)Instantiate(parabola,wing1.transform.position, Quaternion.Euler(0,0,0));
		// For example, angle 30 and power 8 give an impulse of about (6.93, 4.0) from wing1's
		// position.
		bulletClone.rigidbody.AddForce(Mathf.Cos(angle * Mathf.Deg2Rad) * power, Mathf.Sin(angle * Mathf.Deg2Rad) * power, 0 ,ForceMode.Impulse);
		
		// Shots follow each other 0.1 s apart; after the fifth, a 2 s pause ends the attack.
		count--;
		if(count > 0) {
			StartCoroutine(waitForParabolaAttack(0.1f,count));
		}
		else {
			StartCoroutine(waitForParaEnd(2.0f));
		}
	}
	/// <summary>
	/// Finishes an arcing attack: back to idle, shot count cleared and the scheduler reopened.
	/// </summary>
	protected IEnumerator waitForParaEnd(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		bodyAni.Play ("idle");	//アニメーション　人形アニメーション
		wingAni.Play ("idle");	//アニメーション
		crrAttRepeat = 0;
		m_crrState = 0;
	}
}
