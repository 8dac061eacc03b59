/*
 * Defines stage 1 wave 9 and the stage 1 boss wave as Wave subclasses. Awake copies timings and a
 * scenario clone from GameDB, Start maps enemy prefabs from GlobalEnemy, calls initWave and then
 * sets the robot's stage, wave and attack. The boss wave runs its own Update: a second clock
 * replays one of two boss scenarios every 30 seconds until the boss's HP drops below zero.
 */
using UnityEngine;
using System;




/// <summary>
/// Normal wave using the base Update, so it clears when the scenario's 9 is reached and no enemies
/// remain.
/// </summary>
public class Wave1_9 : Wave
{

	// Use this for initialization
	
	
	void Awake (){
		//최초바인드
		this.hotTime = GameDB.w1_9_hottime;
		this.STAGEENEMYKIND_ = GameDB.w1_9_EnemyKindNum;
		this.crrEnemyEnd = STAGEENEMYKIND_;
		this.powerStoneRespawnTime = GameDB.w1_9_PowerStoneRespawnTime;
		this.startEnemyKind = GameDB.w1_9_StartEnemyKind;
		
		float respT = GameDB.w1_9_EnemyRespawnTime ;
		for (int i = 0 ; i<GlobalEnemy.ENEMYMAX_ ; i++){
			// Respawn time rises linearly by kind: base 2 and step 0.5 give kind 3 a time of 3.5.
			this.enemyRespawnTime[i] = respT + GameDB.w1_9_EnemyAddRespawnTime * i;
		}
		
		// Cloned because Update zeroes cells, which would otherwise empty the shared GameDB table
		// for the next play.
		this.scenarioTable = (int[,])GameDB.w1_9_Scenario.Clone();
		
		

		
		
		
	}
	
	
	
	
	void Start ()
	{
		for (int i=0; i < STAGEENEMYKIND_; i++) {
			// Kind i of this wave is global enemy i + w1_9_StartEnemyKind.
			this.waveEnemy[i] = GlobalEnemy.enemyArray[i+GameDB.w1_9_StartEnemyKind];
		}
		
		for (int i=0; i < STAGEENEMYKIND_; i++) {
			this.lastRespwanTime[i] = 0.0f;
		}
		
		// Start runs after every Awake, and zRobotScript exists only after initWave, so the robot
		// fields are set after this call.
		this.initWave ();
		
		
		//로봇정보 로딩
		this.zRobotScript.CrrStage = 1; 
		this.zRobotScript.CrrWave = 9; 
		this.zRobotScript.CrrEnemyNum = 0; // 아직 안죽였으므로 0
		this.zRobotScript.Att=GameDB.w1_9_ZRobotAtt;
		
		mainUI.PopUpStartMessage();
		
		this.divideRespawnTime=GameDB.w1_9_DivideRespawnTime;
	}
	




	

}









/// <summary>
/// Boss wave: spawning loops until the boss's HP falls below zero, rather than ending on a 9 entry.
/// </summary>
public class Wave1_boss : Wave
{
	public GameObject boss1Joint;
	
	
	private GameObject boss1;
	
	private BossEnemy1 boss;
	
	private GameObject realBoss;
	
	private int[][,] bossScenario;
	
	private float timeScenario;
	
	void Awake ()
	{
		// The boss cut scene appears after two seconds.
		StartCoroutine( waitForBossCutScene(2.0f));
		
		realBoss = (GameObject)Instantiate(boss1Joint);
		realBoss.name = "Boss1";
		
		// BossEnemy1 is taken from the object named boss_01_body1 and given this wave.
		boss1 = GameObject.Find("boss_01_body1");
		boss = boss1.GetComponent <BossEnemy1> ();
		boss.wave = this;
		
		this.hotTime = GameDB.w1_11_hottime;
		this.STAGEENEMYKIND_ = GameDB.w1_11_EnemyKindNum;
		this.crrEnemyEnd = STAGEENEMYKIND_ ;
		this.powerStoneRespawnTime = GameDB.w1_11_PowerStoneRespawnTime;
		this.startEnemyKind = GameDB.w1_11_StartEnemyKind;
		
		float respT = GameDB.w1_11_EnemyRespawnTime ;
		for (int i = 0 ; i<GlobalEnemy.ENEMYMAX_ ; i++){
			enemyRespawnTime[i] = respT + GameDB.w1_11_EnemyAddRespawnTime*i;
		}

		this.bossScenario = new int[][,]{GameDB.bossScenario0,GameDB.bossScenario1,GameDB.bossScenario2,GameDB.bossScenario3,GameDB.bossScenario4,GameDB.bossScenario5,GameDB.bossScenario6,GameDB.bossScenario7,GameDB.bossScenario8,GameDB.bossScenario9};
		System.Random random = new System.Random();
		// Next(2) yields 0 or 1, so only boss scenarios 0 and 1 are used.
		int n = random.Next(2);
		
		this.scenarioTable = (int[,])bossScenario[n].Clone();
		
	}
	
	
	// Use this for initialization
	void Start ()
	{
		
		for (int i=0; i < STAGEENEMYKIND_; i++) {
			this.waveEnemy[i] = GlobalEnemy.enemyArray[i+GameDB.w1_11_StartEnemyKind];
		}
		
		
		this.initWave ();
		
		
		//로봇정보 로딩
		this.zRobotScript.CrrStage = 1; 
		this.zRobotScript.CrrWave = GlobalValue.MODE_BOSSWAVE; 
		this.zRobotScript.CrrEnemyNum = 0; // 아직 안죽였으므로 0

		this.zRobotScript.Att=GameDB.w1_11_ZRobotAtt;
		
		mainUI.PopUpStartMessage();
		
		this.divideRespawnTime=GameDB.w1_11_DivideRespawnTime;
	}
	
	
	
	// Update is called once per frame
	void Update ()
	{
		
		// Fade out is requested on every frame.
		mainUI.fadeOutAni();

		this.time += Time.deltaTime;
		// Separate from time so it can restart the pattern while time keeps running for the power
		// stone timer.
		this.timeScenario += Time.deltaTime;
		
		if (this.time > this.powerStoneLastRespawnTime + this.powerStoneRespawnTime && this.isGameState != 3) {
			this.isPowerstoneAble = true;
		}


		if(this.isScenarioIng)
		{
			// When this clock reaches second 30 a fresh copy of a random scenario replaces the
			// table and the clock restarts, so the pattern repeats every 30 seconds with no spawns
			// at that second.
			int crrTimeInt = (int)this.timeScenario;
			//그때 실행
			if(crrTimeInt==30)
			{
				//최초바인드

				System.Random random = new System.Random();
				int n = random.Next(2);
				this.scenarioTable =(int[,]) bossScenario[n].Clone();

				this.timeScenario=0;
			}
			else
			{
				for (int j=0; j<GlobalEnemy.ENEMYMAX_; j++) 
				{
					// Unlike the base loop, every nonzero cell spawns, with no 9 ending.
					if (this.scenarioTable [j, crrTimeInt] != 0)
					{
						if (this.isPowerstoneAble) 
						{
							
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
		

		
		// 胜利条件
		if (this.boss.Hp < 0 && !this.isGameOver && this.isScenarioIng) {
			// Turning the scenario off stops spawning and keeps this check from firing again; the
			// clear follows 8 seconds later.
			this.isScenarioIng =false;
			
			StartCoroutine(waitForGameClear(8.0f));
		}
	}
	
	protected override void clearEachWave ()
	{
		// Removes the spawned boss when the wave is cleared.
		if(realBoss) Destroy(realBoss);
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


		} else if (this.isGameState == 1) 
		{
			
			GUI.Label (new Rect (600f, Screen.height-300, 1200f, 30f), "Boss HP =  " + boss.Hp);
			GUI.Label (new Rect (410f, 0f, 200f, 30f), "Time = " + time);
		}
		
		
	}
}
