using UnityEngine;

public class Wave5_boss : Wave {
	
	public GameObject boss5Joint;
	GameObject boss5;
	BossEnemy5 boss;
	GameObject realBoss;
	
	int[][,] bossScenario;
	
	float timeScenario;
	
	void Awake() {
		// Runs at once up to its first yield, before the boss and fields below are set up.
		StartCoroutine(waitForBossCutScene(2));
		
		realBoss = (GameObject)Instantiate(boss5Joint);
		
		realBoss.name = "Boss5";
		
		// Must follow the Instantiate above; Find returns null if nothing has this name, and
		// GetComponent would then throw.
		boss5 = GameObject.Find("boss_05_body1");
		boss = boss5.GetComponent<BossEnemy5>();
		// Gives the boss a link back to this wave.
		boss.wave = this;
		hotTime = GameDB.w5_11_hottime;
		STAGEENEMYKIND_ = GameDB.w5_11_EnemyKindNum;
		crrEnemyEnd = STAGEENEMYKIND_;
		powerStoneRespawnTime = GameDB.w5_11_PowerStoneRespawnTime;
		startEnemyKind = GameDB.w5_11_StartEnemyKind;
		
		float ertime = GameDB.w5_11_EnemyRespawnTime;
		for(int i = 0;i<GlobalEnemy.ENEMYMAX_;i++) {
			enemyRespawnTime[i] = ertime + (GameDB.w5_11_EnemyAddRespawnTime*i);
		}
		
		bossScenario = new int[10][,];
		bossScenario[0] = GameDB.bossScenario0;
		bossScenario[1] = GameDB.bossScenario1;
		bossScenario[2] = GameDB.bossScenario2;
		bossScenario[3] = GameDB.bossScenario3;
		bossScenario[4] = GameDB.bossScenario4;
		bossScenario[5] = GameDB.bossScenario5;
		bossScenario[6] = GameDB.bossScenario6;
		bossScenario[7] = GameDB.bossScenario7;
		bossScenario[8] = GameDB.bossScenario8;
		bossScenario[9] = GameDB.bossScenario9;
		System.Random random = new System.Random ();
		// Next(4) gives 0 to 3, so the pick is scenario 6 to 9, the last four of the ten.
		int randomNum = random.Next (4)+6;
		
		// Cloned because spawned entries get zeroed; the GameDB tables stay whole for later picks.
		scenarioTable = (int[,])bossScenario[randomNum].Clone ();
	}
	
	void Start () {
		for (int i = 0; i < STAGEENEMYKIND_; i++) {
			waveEnemy [i] = GlobalEnemy.enemyArray [i + (GameDB.w5_11_StartEnemyKind)];
		}
		for(int i=0;i<STAGEENEMYKIND_;i++) {
			lastRespwanTime[i] = 0;
		}
		initWave ();
		zRobotScript.CrrStage = 5;
		zRobotScript.CrrWave = GlobalValue.MODE_BOSSWAVE;
		zRobotScript.CrrEnemyNum = 0;
		zRobotScript.Att = GameDB.w5_11_ZRobotAtt;

		mainUI.PopUpStartMessage ();
	}
	
	void Update() {
		
		time +=Time.deltaTime;
		timeScenario += Time.deltaTime;
		// Never turns on while isGameState is 3.
		if(time > powerStoneLastRespawnTime+powerStoneRespawnTime && isGameState != 3) {
			isPowerstoneAble = true;
		}
		
		if(isScenarioIng) {
			int timeNow = (int)timeScenario;
			
			// At 30 seconds a fresh copy is drawn and the clock restarts, so zeroed entries
			// return; columns 0 to 29 are read.
			if(timeNow==30) {
				System.Random random = new System.Random ();
				int randomNum = random.Next (4)+6;
				scenarioTable = (int[,])bossScenario[randomNum].Clone ();
				
				timeScenario = 0;
			}
			else {
				for(int i=0;i<GlobalEnemy.ENEMYMAX_;i++) {
					// A nonzero entry is the x position of a spawn; zero means none, so x 0 cannot
					// be used.
					if(scenarioTable[i,timeNow]!=0) {
						// The first spawn after a power stone falls due goes at y 1 and restarts
						// the power stone timer.
						if(isPowerstoneAble) {
							Instantiate (waveEnemy[i],
							             new Vector3(scenarioTable[i,timeNow],1,-1),
							             transform.rotation);
							isPowerstoneAble = false;
							powerStoneLastRespawnTime = time;
						}
						else {
							Instantiate (waveEnemy[i],
							             new Vector3(scenarioTable[i,timeNow],0,-1),
							             transform.rotation);
						}		
						// Zeroed so that the many frames within one second spawn this entry only
						// once.
						scenarioTable[i,timeNow] = 0;
						
						// Counts spawns since Start reset it to 0.
						zRobotScript.CrrEnemyNum ++;
					}
				}
			}
		}
		// Only fires below zero; clearing isScenarioIng stops spawning and starts the clear
		// coroutine just once.
		if (boss.Hp < 0 && !isGameOver && isScenarioIng ) {
			isScenarioIng = false;
			StartCoroutine (waitForGameClear(8f));
		}
	}
	protected override void clearEachWave() {
		// Called ahead of the Destroy below.
		boss.UiReturn ();
		// A destroyed object tests false, so a repeated call does nothing.
		if(realBoss) {
			Destroy (realBoss);
		}
	}
	void debugGUI() {
		if (zRobotScript.IsPause) {
			if (GUI.Button (new Rect (0, 140, 200, 30), "Info Reset")) {
				UserInfo.ResetUserInfo();
			}
			if (GUI.Button (new Rect (0, 180, 95, 30), "Go Boss1")) {
				ClearWave();
				isGameState=6;
				zRobotScript.UnPaused();
			}
			if (GUI.Button (new Rect (105, 180, 95, 30), "Go Boss2")) {
				ClearWave();
				isGameState=7;
				zRobotScript.UnPaused();
			}
			if (GUI.Button (new Rect (0, 220, 95, 30), "Go Boss3")) {
				ClearWave();
				isGameState=8;
				zRobotScript.UnPaused();
			}
			if (GUI.Button (new Rect (105, 220, 95, 30), "Go Boss4")) {
				ClearWave();
				isGameState=9;
				zRobotScript.UnPaused();
			}
			if (GUI.Button (new Rect (0, 260, 95, 30), "Go Boss5")) {
				ClearWave();
				isGameState=10;
				zRobotScript.UnPaused();
			}
			if (GUI.Button (new Rect (105, 260, 95, 30), "Repair Hp")) {
				zRobotScript.Hp = UserInfo.maxHp;
			}
		}
		else if (isGameState == 1) {
			GUI.Label (new Rect (600, Screen.height - 300, 1200, 30) ,
			           "Boss HP =  " + boss.Hp);
			GUI.Label (new Rect (410, 0, 200, 30) ,
			           "Time = " + time);
		}
	}
}
