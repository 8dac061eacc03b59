/*
 * Defines stage 2: the Wave2 base with empty hooks, waves 1 to 10 that each load their GameDB
 * timings and scenario, and a boss wave. Each normal wave follows the same order: Awake copies
 * data, Start maps enemy prefabs from GlobalEnemy, calls initWave, then sets the robot's stage,
 * wave and attack. The boss wave adds a second background and loops boss scenarios 2 or 3 every 30
 * seconds until the boss's HP drops below zero.
 */
using UnityEngine;
using System;


/// <summary>
/// Overrides both hooks with empty bodies, so stage 2 normal waves add nothing to setup or
/// clearing.
/// </summary>
public class Wave2 : Wave
{
	
	
	
	protected override void initEachWave ()
	{
	}
	
	protected override void clearEachWave ()
	{
	}
}







/// <summary>
/// First wave of stage 2; the only one here that starts a cut scene in Awake.
/// </summary>
public class Wave2_1:Wave2
{
	
	// Use this for initialization
	void Awake ()
	{
		// waitForCutScene shows nothing in infinity mode.
		StartCoroutine( waitForCutScene(0.0f));
		
		//최초바인드
		this.hotTime = GameDB.w2_1_hottime;
		this.STAGEENEMYKIND_ = GameDB.w2_1_EnemyKindNum;
		this.crrEnemyEnd = STAGEENEMYKIND_ ;
		this.powerStoneRespawnTime = GameDB.w2_1_PowerStoneRespawnTime;
		this.startEnemyKind = GameDB.w2_1_StartEnemyKind;
		
		float respT = GameDB.w2_1_EnemyRespawnTime ;
		for (int i = 0 ; i<GlobalEnemy.ENEMYMAX_ ; i++){
			// Kind i waits w2_1_EnemyRespawnTime plus i steps of w2_1_EnemyAddRespawnTime.
			this.enemyRespawnTime[i] = respT + GameDB.w2_1_EnemyAddRespawnTime*i;
		}
		
		// A clone, since spawning zeroes cells of this table.
		this.scenarioTable = (int[,])GameDB.w2_1_Scenario.Clone();
		
		
		
	
		
		



	}


	// Use this for initialization
	void Start ()
	{
		for (int i=0; i < STAGEENEMYKIND_; i++) {
			// Kind i maps to global enemy i + w2_1_StartEnemyKind; entries past STAGEENEMYKIND_
			// stay null.
			this.waveEnemy[i] = GlobalEnemy.enemyArray[i+GameDB.w2_1_StartEnemyKind];
		}
		
		for (int i=0; i < STAGEENEMYKIND_; i++) {
			this.lastRespwanTime[i] = 0.0f;
		}
		
		// zRobotScript is null until initWave runs, so the robot fields follow it.
		this.initWave ();



		//로봇정보 로딩
		this.zRobotScript.CrrStage = 2; 
		// Stage 2 wave 1 is written to the robot, which GoToShop advances.
		this.zRobotScript.CrrWave = 1; 
		this.zRobotScript.CrrEnemyNum = 0; // Not yet killed, so 0

		this.zRobotScript.Att=GameDB.w2_1_ZRobotAtt;

		mainUI.PopUpStartMessage();

		this.divideRespawnTime=GameDB.w2_1_DivideRespawnTime;
	}
}

/// <summary>
/// Wave 10 of stage 2, the last before the boss in arcade and story order.
/// </summary>
public class Wave2_10:Wave2
{
	
	// Use this for initialization
	void Awake ()
	{
		//최초바인드
		this.hotTime = GameDB.w2_10_hottime;
		this.STAGEENEMYKIND_ = GameDB.w2_10_EnemyKindNum;
		this.crrEnemyEnd = STAGEENEMYKIND_ ;
		this.powerStoneRespawnTime = GameDB.w2_10_PowerStoneRespawnTime;
		this.startEnemyKind = GameDB.w2_10_StartEnemyKind;
		
		float respT = GameDB.w2_10_EnemyRespawnTime ;
		for (int i = 0 ; i<GlobalEnemy.ENEMYMAX_ ; i++){
			this.enemyRespawnTime[i] = respT + GameDB.w2_10_EnemyAddRespawnTime * i;
		}
		
		// Copy of the wave 10 scenario, safe for Update to zero.
		this.scenarioTable = (int[,])GameDB.w2_10_Scenario.Clone();
		
		
		
		
	}
	
	

	void Start ()
	{
		for (int i=0; i < STAGEENEMYKIND_; i++) {
			// Enemy kinds start at w2_10_StartEnemyKind in the global list.
			this.waveEnemy[i] = GlobalEnemy.enemyArray[i+GameDB.w2_10_StartEnemyKind];
		}
		
		for (int i=0; i < STAGEENEMYKIND_; i++) {
			this.lastRespwanTime[i] = 0.0f;
		}
		
		this.initWave ();
		
		
		//로봇정보 로딩
		this.zRobotScript.CrrStage = 2; 
		// With stage 2 wave 10 set here, GoToShop's single step leads to the boss wave if
		// MODE_BOSSWAVE is 11.
		this.zRobotScript.CrrWave = 10; 
		this.zRobotScript.CrrEnemyNum = 0; // Not yet killed, so 0
		this.zRobotScript.Att=GameDB.w2_10_ZRobotAtt;
		
		mainUI.PopUpStartMessage();
		
		this.divideRespawnTime=GameDB.w2_10_DivideRespawnTime;
	}
	
	


}

/// <summary>
/// Stage 2 wave 2, built the same way from the w2_2 values.
/// </summary>
public class Wave2_2:Wave2
{
	
	// Use this for initialization
	void Awake ()
	{
		//최초바인드
		this.hotTime = GameDB.w2_2_hottime;
		this.STAGEENEMYKIND_ = GameDB.w2_2_EnemyKindNum;
		this.crrEnemyEnd = STAGEENEMYKIND_ ;
		this.powerStoneRespawnTime = GameDB.w2_2_PowerStoneRespawnTime;
		this.startEnemyKind = GameDB.w2_2_StartEnemyKind;
		
		float respT = GameDB.w2_2_EnemyRespawnTime ;
		for (int i = 0 ; i<GlobalEnemy.ENEMYMAX_ ; i++){
			// Linear spacing, e.g. base 3 and step 1 give kind 2 a time of 5.
			this.enemyRespawnTime[i] = respT + GameDB.w2_2_EnemyAddRespawnTime * i;
		}
		
		this.scenarioTable = (int[,])GameDB.w2_2_Scenario.Clone();
		
		
		
	
		
		
		
	}


	// Use this for initialization
	void Start ()
	{
		for (int i=0; i < STAGEENEMYKIND_; i++) {
			this.waveEnemy[i] = GlobalEnemy.enemyArray[i+GameDB.w2_2_StartEnemyKind];
		}
		
		for (int i=0; i < STAGEENEMYKIND_; i++) {
			this.lastRespwanTime[i] = 0.0f;
		}
		
		// Links robot and UI; the stage and wave below overwrite what initWave left.
		this.initWave ();



		
		//로봇정보 로딩
		this.zRobotScript.CrrStage = 2; 
		// Marks stage 2 wave 2 for saving and progression.
		this.zRobotScript.CrrWave = 2; 
		this.zRobotScript.CrrEnemyNum = 0; // Not yet killed, so 0
		this.zRobotScript.Att=GameDB.w2_2_ZRobotAtt;

		mainUI.PopUpStartMessage();

		this.divideRespawnTime=GameDB.w2_2_DivideRespawnTime;

	}
	
	
	
}

/// <summary>
/// Stage 2 wave 3 from the w2_3 values.
/// </summary>
public class Wave2_3:Wave2
{
	
	// Use this for initialization
	void Awake ()
	{
		//최초바인드
		this.hotTime = GameDB.w2_3_hottime;
		this.STAGEENEMYKIND_ = GameDB.w2_3_EnemyKindNum;
		this.crrEnemyEnd = STAGEENEMYKIND_ ;
		this.powerStoneRespawnTime = GameDB.w2_3_PowerStoneRespawnTime;
		this.startEnemyKind = GameDB.w2_3_StartEnemyKind;
		
		float respT = GameDB.w2_3_EnemyRespawnTime ;
		for (int i = 0 ; i<GlobalEnemy.ENEMYMAX_ ; i++){
			this.enemyRespawnTime[i] = respT + GameDB.w2_3_EnemyAddRespawnTime * i;
		}
		
		// Fresh copy so a replayed wave starts with every spawn present.
		this.scenarioTable = (int[,])GameDB.w2_3_Scenario.Clone();
		
		
		
		 
		
		
		
	}

	// Use this for initialization
	void Start ()
	{
		for (int i=0; i < STAGEENEMYKIND_; i++) {
			this.waveEnemy[i] = GlobalEnemy.enemyArray[i+GameDB.w2_3_StartEnemyKind];
		}
		
		for (int i=0; i < STAGEENEMYKIND_; i++) {
			this.lastRespwanTime[i] = 0.0f;
		}
		
		this.initWave ();



		
		//로봇정보 로딩
		this.zRobotScript.CrrStage = 2; 
		// Marks stage 2 wave 3.
		this.zRobotScript.CrrWave = 3; 
		this.zRobotScript.CrrEnemyNum = 0; // Not yet killed, so 0
		this.zRobotScript.Att=GameDB.w2_3_ZRobotAtt;

		mainUI.PopUpStartMessage();

		this.divideRespawnTime=GameDB.w2_3_DivideRespawnTime;

	}
	
	




	


}

/// <summary>
/// Stage 2 wave 4 from the w2_4 values.
/// </summary>
public class Wave2_4:Wave2
{
	
	// Use this for initialization
	void Awake ()
	{
		//최초바인드
		this.hotTime = GameDB.w2_4_hottime;
		this.STAGEENEMYKIND_ = GameDB.w2_4_EnemyKindNum;
		this.crrEnemyEnd = STAGEENEMYKIND_ ;
		this.powerStoneRespawnTime = GameDB.w2_4_PowerStoneRespawnTime;
		this.startEnemyKind = GameDB.w2_4_StartEnemyKind;
		
		float respT = GameDB.w2_4_EnemyRespawnTime ;
		for (int i = 0 ; i<GlobalEnemy.ENEMYMAX_ ; i++){
			this.enemyRespawnTime[i] = respT + GameDB.w2_4_EnemyAddRespawnTime * i;
		}
		
		this.scenarioTable = (int[,])GameDB.w2_4_Scenario.Clone();
		
		
		
		
		
		
		
	}
	

	// Use this for initialization
	void Start ()
	{
		for (int i=0; i < STAGEENEMYKIND_; i++) {
			// Maps STAGEENEMYKIND_ consecutive global enemies starting at w2_4_StartEnemyKind.
			this.waveEnemy[i] = GlobalEnemy.enemyArray[i+GameDB.w2_4_StartEnemyKind];
		}
		
		for (int i=0; i < STAGEENEMYKIND_; i++) {
			this.lastRespwanTime[i] = 0.0f;
		}
		
		this.initWave ();



		//로봇정보 로딩
		this.zRobotScript.CrrStage = 2; 
		// Marks stage 2 wave 4.
		this.zRobotScript.CrrWave = 4; 
		this.zRobotScript.CrrEnemyNum = 0; // Not yet killed, so 0
		this.zRobotScript.Att=GameDB.w2_4_ZRobotAtt;

		mainUI.PopUpStartMessage();

		this.divideRespawnTime=GameDB.w2_4_DivideRespawnTime;


	}
	
	
}

/// <summary>
/// Stage 2 wave 5 from the w2_5 values.
/// </summary>
public class Wave2_5:Wave2
{
	
	// Use this for initialization
	void Awake ()
	{
		//최초바인드
		this.hotTime = GameDB.w2_5_hottime;
		this.STAGEENEMYKIND_ = GameDB.w2_5_EnemyKindNum;
		this.crrEnemyEnd = STAGEENEMYKIND_ ;
		this.powerStoneRespawnTime = GameDB.w2_5_PowerStoneRespawnTime;
		this.startEnemyKind = GameDB.w2_5_StartEnemyKind;
		
		float respT = GameDB.w2_5_EnemyRespawnTime ;
		for (int i = 0 ; i<GlobalEnemy.ENEMYMAX_ ; i++){
			this.enemyRespawnTime[i] = respT + GameDB.w2_5_EnemyAddRespawnTime * i;
		}
		
		// Copy of the wave 5 scenario.
		this.scenarioTable = (int[,])GameDB.w2_5_Scenario.Clone();
		
		
		

		
		
		
	}
	


	// Use this for initialization
	void Start ()
	{
		for (int i=0; i< STAGEENEMYKIND_; i++) {
			this.waveEnemy[i] = GlobalEnemy.enemyArray[i+GameDB.w2_5_StartEnemyKind];
		}
		
		for (int i=0; i < STAGEENEMYKIND_; i++) {
			this.lastRespwanTime[i] = 0.0f;
		}
		
		this.initWave ();


		//로봇정보 로딩
		this.zRobotScript.CrrStage = 2; 
		// Marks stage 2 wave 5.
		this.zRobotScript.CrrWave = 5; 
		this.zRobotScript.CrrEnemyNum = 0; // Not yet killed, so 0
		this.zRobotScript.Att=GameDB.w2_5_ZRobotAtt;

		mainUI.PopUpStartMessage();

		this.divideRespawnTime=GameDB.w2_5_DivideRespawnTime;
	}
	
	

}

/// <summary>
/// Stage 2 wave 6 from the w2_6 values.
/// </summary>
public class Wave2_6:Wave2
{
	
	// Use this for initialization
	void Awake ()
	{
		//최초바인드
		this.hotTime = GameDB.w2_6_hottime;
		this.STAGEENEMYKIND_ = GameDB.w2_6_EnemyKindNum;
		this.crrEnemyEnd = STAGEENEMYKIND_ ;
		this.powerStoneRespawnTime = GameDB.w2_6_PowerStoneRespawnTime;
		this.startEnemyKind = GameDB.w2_6_StartEnemyKind;
		
		float respT = GameDB.w2_6_EnemyRespawnTime ;
		for (int i = 0 ; i<GlobalEnemy.ENEMYMAX_ ; i++){
			this.enemyRespawnTime[i] = respT + GameDB.w2_6_EnemyAddRespawnTime * i;
		}
		
		this.scenarioTable = (int[,])GameDB.w2_6_Scenario.Clone();
		
		
		
		
			
			
			
		
		
		
	}

	// Use this for initialization
	void Start ()
	{
		for (int i=0; i< STAGEENEMYKIND_; i++) {
			this.waveEnemy[i] = GlobalEnemy.enemyArray[i+GameDB.w2_6_StartEnemyKind];
		}
		
		for (int i=0; i < STAGEENEMYKIND_; i++) {
			// Clears the per-kind last respawn times for the kinds in use.
			this.lastRespwanTime[i] = 0.0f;
		}
		
		this.initWave ();



		//로봇정보 로딩
		this.zRobotScript.CrrStage = 2; 
		// Marks stage 2 wave 6.
		this.zRobotScript.CrrWave = 6; 
		this.zRobotScript.CrrEnemyNum = 0; // Not yet killed, so 0
		this.zRobotScript.Att=GameDB.w2_6_ZRobotAtt;

		mainUI.PopUpStartMessage();

		this.divideRespawnTime=GameDB.w2_6_DivideRespawnTime;
	}


}

/// <summary>
/// Stage 2 wave 7 from the w2_7 values.
/// </summary>
public class Wave2_7:Wave2
{
	
	// Use this for initialization
	void Awake ()

	{
		//최초바인드
		this.hotTime = GameDB.w2_7_hottime;
		this.STAGEENEMYKIND_ = GameDB.w2_7_EnemyKindNum;
		this.crrEnemyEnd = STAGEENEMYKIND_ ;
		this.powerStoneRespawnTime = GameDB.w2_7_PowerStoneRespawnTime;
		this.startEnemyKind = GameDB.w2_7_StartEnemyKind;
		
		float respT = GameDB.w2_7_EnemyRespawnTime ;
		for (int i = 0 ; i<GlobalEnemy.ENEMYMAX_ ; i++){
			this.enemyRespawnTime[i] = respT + GameDB.w2_7_EnemyAddRespawnTime * i;
		}
		
		// Copy of the wave 7 scenario.
		this.scenarioTable = (int[,])GameDB.w2_7_Scenario.Clone();
		
		
		




		
		
		
	}
	
	// Use this for initialization
	void Start ()
	{
		for (int i=0; i< STAGEENEMYKIND_; i++) {
			this.waveEnemy[i] = GlobalEnemy.enemyArray[i+GameDB.w2_7_StartEnemyKind];
		}
		
		for (int i=0; i < STAGEENEMYKIND_; i++) {
			this.lastRespwanTime[i] = 0.0f;
		}
		
		this.initWave ();


		//로봇정보 로딩
		this.zRobotScript.CrrStage = 2; 
		// Marks stage 2 wave 7.
		this.zRobotScript.CrrWave = 7; 
		this.zRobotScript.CrrEnemyNum = 0; // Not yet killed, so 0

		this.zRobotScript.Att=GameDB.w2_7_ZRobotAtt;
		mainUI.PopUpStartMessage();
		
		this.divideRespawnTime=GameDB.w2_7_DivideRespawnTime;
	}
	
	

}

/// <summary>
/// Stage 2 wave 8 from the w2_8 values.
/// </summary>
public class Wave2_8:Wave2
{
	
	// Use this for initialization
	void Awake ()
	{
		//최초바인드
		this.hotTime = GameDB.w2_8_hottime;
		this.STAGEENEMYKIND_ = GameDB.w2_8_EnemyKindNum;
		this.crrEnemyEnd = STAGEENEMYKIND_ ;
		this.powerStoneRespawnTime = GameDB.w2_8_PowerStoneRespawnTime;
		this.startEnemyKind = GameDB.w2_8_StartEnemyKind;
		
		float respT = GameDB.w2_8_EnemyRespawnTime ;
		for (int i = 0 ; i<GlobalEnemy.ENEMYMAX_ ; i++){
			this.enemyRespawnTime[i] = respT + GameDB.w2_8_EnemyAddRespawnTime * i;
		}
		
		this.scenarioTable = (int[,])GameDB.w2_8_Scenario.Clone();
		
		
		




		
		
		
	}
	
	// Use this for initialization
	void Start ()
	{
		for (int i=0; i< STAGEENEMYKIND_; i++) {
			// Enemy kinds begin at w2_8_StartEnemyKind.
			this.waveEnemy[i] = GlobalEnemy.enemyArray[i+GameDB.w2_8_StartEnemyKind];
		}
		
		for (int i=0; i < STAGEENEMYKIND_; i++) {
			this.lastRespwanTime[i] = 0.0f;
		}
		
		this.initWave ();

	
		
		//로봇정보 로딩
		this.zRobotScript.CrrStage = 2; 
		// Marks stage 2 wave 8.
		this.zRobotScript.CrrWave = 8; 
		this.zRobotScript.CrrEnemyNum = 0; // Not yet killed, so 0

		this.zRobotScript.Att=GameDB.w2_8_ZRobotAtt;
		mainUI.PopUpStartMessage();
		
		this.divideRespawnTime=GameDB.w2_8_DivideRespawnTime;
	}
	
	
}


/// <summary>
/// Stage 2 wave 9 from the w2_9 values.
/// </summary>
public class Wave2_9:Wave2
{
	
	// Use this for initialization
	void Awake ()
		
	{
		//최초바인드
		this.hotTime = GameDB.w2_9_hottime;
		this.STAGEENEMYKIND_ = GameDB.w2_9_EnemyKindNum;
		this.crrEnemyEnd = STAGEENEMYKIND_ ;
		this.powerStoneRespawnTime = GameDB.w2_9_PowerStoneRespawnTime;
		this.startEnemyKind = GameDB.w2_9_StartEnemyKind;
		
		float respT = GameDB.w2_9_EnemyRespawnTime ;
		for (int i = 0 ; i<GlobalEnemy.ENEMYMAX_ ; i++){
			this.enemyRespawnTime[i] = respT + GameDB.w2_9_EnemyAddRespawnTime * i;
		}
		
		// Copy of the wave 9 scenario.
		this.scenarioTable = (int[,])GameDB.w2_9_Scenario.Clone();
		
		
		




		
		
		
	}
	

	// Use this for initialization
	void Start ()
	{
		for (int i=0; i< STAGEENEMYKIND_; i++) {
			this.waveEnemy[i] = GlobalEnemy.enemyArray[i+GameDB.w2_9_StartEnemyKind];
		}
		
		for (int i=0; i < STAGEENEMYKIND_; i++) {
			this.lastRespwanTime[i] = 0.0f;
		}
		
		this.initWave ();


		//로봇정보 로딩
		this.zRobotScript.CrrStage = 2; 
		// Marks stage 2 wave 9.
		this.zRobotScript.CrrWave = 9; 
		this.zRobotScript.CrrEnemyNum = 0; // Not yet killed, so 0
		this.zRobotScript.Att=GameDB.w2_9_ZRobotAtt;
		mainUI.PopUpStartMessage();
		
		this.divideRespawnTime=GameDB.w2_9_DivideRespawnTime;
	}
	
	


}

/// <summary>
/// Stage 2 boss wave, derived from Wave directly, with its own Update that loops boss scenarios
/// until the boss's HP is below zero.
/// </summary>
public class Wave2_boss : Wave
{
	public GameObject boss2Joint;
	private GameObject boss2;
	private BossEnemy2 boss;
	public GameObject bgBoss;
	private GameObject realBoss;

	private int[][,] bossScenario;

	private float timeScenario;
	
	void Awake ()
	{
		// The boss cut scene appears after two seconds, in every mode.
		StartCoroutine( waitForBossCutScene(2.0f));

		realBoss = (GameObject)Instantiate(boss2Joint);
		realBoss.name = "Boss2";
		
		// BossEnemy2 is read from the spawned root object itself and given a reference to this
		// wave.
		boss = realBoss.GetComponent <BossEnemy2> ();
		boss.wave = this;
		
		this.hotTime = GameDB.w2_11_hottime;
		this.STAGEENEMYKIND_ = GameDB.w2_11_EnemyKindNum;
		this.crrEnemyEnd = STAGEENEMYKIND_ ;
		this.powerStoneRespawnTime = GameDB.w2_11_PowerStoneRespawnTime;
		this.startEnemyKind = GameDB.w2_11_StartEnemyKind;
		
		float respT = GameDB.w2_11_EnemyRespawnTime ;
		for (int i = 0 ; i<GlobalEnemy.ENEMYMAX_ ; i++){
			enemyRespawnTime[i] = respT + GameDB.w2_11_EnemyAddRespawnTime * i;
		}
		this.bossScenario = new int[][,]{GameDB.bossScenario0,GameDB.bossScenario1,GameDB.bossScenario2,GameDB.bossScenario3,GameDB.bossScenario4,GameDB.bossScenario5,GameDB.bossScenario6,GameDB.bossScenario7,GameDB.bossScenario8,GameDB.bossScenario9};
		System.Random random = new System.Random();
		// 2 + Next(2) gives 2 or 3, so this boss uses only scenarios 2 and 3.
		int n = 2 + random.Next(2);
		
		this.scenarioTable = (int[,])bossScenario[n].Clone();

	}

	protected override void initEachWave ()
	{
		// Runs inside initWave, so bg2 is created on top of the base background.
		this.bg2Clone = (GameObject)Instantiate(bg2);
		
	}
	
	protected override void clearEachWave ()
	{
		
		// Removes the second background and the boss on either clear path.
		Destroy (bg2Clone);
		
		if(realBoss) Destroy(realBoss);
	}

	// Use this for initialization
	void Start ()
	{
		
		for (int i=0; i < STAGEENEMYKIND_; i++) {
			this.waveEnemy[i] = GlobalEnemy.enemyArray[i+GameDB.w2_11_StartEnemyKind];
		}
		
		for (int i=0; i < STAGEENEMYKIND_; i++) {
			this.lastRespwanTime[i] = 0.0f;
		}
		
		this.initWave ();
		
		
		//로봇정보 로딩
		this.zRobotScript.CrrStage = 2; 
		// Marks the boss wave, so GoToShop moves past this stage.
		this.zRobotScript.CrrWave = GlobalValue.MODE_BOSSWAVE; 
		this.zRobotScript.CrrEnemyNum = 0; // Not yet killed, so 0
		this.zRobotScript.Att=GameDB.w2_11_ZRobotAtt;
		
		mainUI.PopUpStartMessage();
		
		this.divideRespawnTime=GameDB.w2_11_DivideRespawnTime;
	}
	
	
	
	// Update is called once per frame
	void Update ()
	{
		
		
		this.time += Time.deltaTime;
		// Restarts at each 30 second reload while time keeps running for the power stone timer.
		this.timeScenario += Time.deltaTime;
		
		if (this.time > this.powerStoneLastRespawnTime + this.powerStoneRespawnTime && this.isGameState != 3) {
			this.isPowerstoneAble = true;
		}
		
		
		
		if(this.isScenarioIng)
		{
			// At second 30 a new copy of scenario 2 or 3 replaces the table and the clock resets,
			// so no spawns happen at that second.
			int crrTimeInt = (int)this.timeScenario;
			//그때 실행
			if(crrTimeInt==30)
			{
				//최초바인드


				System.Random random = new System.Random();
				int n = 2 + random.Next(2);
				this.scenarioTable =(int[,]) bossScenario[n].Clone();
				
				this.timeScenario=0;
			}
			else
			{
				for (int j=0; j<GlobalEnemy.ENEMYMAX_; j++) 
				{
					// Every nonzero cell spawns at that x; no value ends this loop.
					if (this.scenarioTable [j, crrTimeInt] != 0)
					{
						if (this.isPowerstoneAble) 
						{
							
							// A power stone carrier spawns at height 1 and restarts the power
							// stone timer.
							Instantiate (this.waveEnemy [j], new Vector3 (this.scenarioTable [j, crrTimeInt], 1.0f, -1.0f), transform.rotation);
							this.isPowerstoneAble = false;
							this.powerStoneLastRespawnTime = this.time;
						} 
						else 
						{
							Instantiate (this.waveEnemy [j], new Vector3 (this.scenarioTable [j, crrTimeInt], 0.0f, -1.0f), transform.rotation);
						}
						
						
						this.scenarioTable [j, crrTimeInt] = 0;	
						
						this.zRobotScript.CrrEnemyNum++;
					}
				}
			}
			
		}
		
		
		
		//胜利条件
		if (this.boss.Hp < 0 && !this.isGameOver && this.isScenarioIng) {
			

			// Stops spawning and keeps this check from repeating; the clear follows 8 seconds
			// later.
			this.isScenarioIng =false;
			StartCoroutine(waitForGameClear(8.0f));
		}
	}
	
	
	
	
	
	
	/// <summary>
	/// While paused, draws buttons to reset saved info, restore HP, or clear the wave and set game
	/// state 6 to 10; otherwise in state 1 shows boss HP and time.
	/// </summary>
	void debugGUI()
	{
		
		
		if (this.zRobotScript.IsPause) {

			
			if (GUI.Button (new Rect (0f, 140f, 200f, 30f), "Info Reset")) {
				UserInfo.ResetUserInfo ();
			}

			if (GUI.Button (new Rect (0f, 180f, 95f, 30f), "Go Boss1")) {
				ClearWave ();
				this.isGameState = 6;
				this.zRobotScript.UnPaused ();
			}
			
			if (GUI.Button (new Rect (105f, 180f, 95f, 30f), "Go Boss2")) {
				ClearWave ();
				this.isGameState = 7;
				this.zRobotScript.UnPaused ();
			}
			
			if (GUI.Button (new Rect (0f, 220f, 95f, 30f), "Go Boss3")) {
				ClearWave ();
				this.isGameState = 8;
				this.zRobotScript.UnPaused ();
			}
			
			if (GUI.Button (new Rect (105f, 220f, 95f, 30f), "Go Boss4")) {
				ClearWave ();
				this.isGameState = 9;
				this.zRobotScript.UnPaused ();
			}
			
			if (GUI.Button (new Rect (0f, 260f, 95f, 30f), "Go Boss5")) {
				ClearWave ();
				this.isGameState = 10;
				this.zRobotScript.UnPaused ();
			}

			if (GUI.Button (new Rect (105f, 260f, 95f, 30f), "Repair Hp")) {
				this.zRobotScript.Hp = UserInfo.maxHp;
			}


	
		
		} else if (this.isGameState == 1) {
			GUI.Label (new Rect (600f, Screen.height-300, 1200f, 30f), "Boss HP =  " + boss.Hp);
			GUI.Label (new Rect (410f, 0f, 200f, 30f), "Time = " + time);
		}
		
		
	}
}
