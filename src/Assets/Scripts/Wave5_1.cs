public class Wave5_1 : Wave {

	void Awake() {
		StartCoroutine(waitForCutScene(0));
		hotTime = GameDB.w5_1_hottime;
		STAGEENEMYKIND_ = GameDB.w5_1_EnemyKindNum;
		crrEnemyEnd = STAGEENEMYKIND_;
		powerStoneRespawnTime = GameDB.w5_1_PowerStoneRespawnTime;
		startEnemyKind = GameDB.w5_1_StartEnemyKind;
		
		float ertime = GameDB.w5_1_EnemyRespawnTime;
		for(int i = 0;i<GlobalEnemy.ENEMYMAX_;i++) {
			// Kind i respawns at base plus i steps, e.g. base 3 and step 0.5 give 3, 3.5, 4.
			enemyRespawnTime[i] = ertime + (GameDB.w5_1_EnemyAddRespawnTime*i);
		}
		
		// A copy, so edits during the wave leave GameDB's table unchanged.
		scenarioTable = (int[,])GameDB.w5_1_Scenario.Clone();
	}
	
	void Start () {
		for (int i = 0; i < STAGEENEMYKIND_; i++) {
			// Awake has set the kind count; start kind plus kind count must stay within
			// enemyArray.
			waveEnemy [i] = GlobalEnemy.enemyArray [i + (GameDB.w5_1_StartEnemyKind)];
		}
		for(int i=0;i<STAGEENEMYKIND_;i++) {
			lastRespwanTime[i] = 0;
		}
		initWave ();
		zRobotScript.CrrStage = 5;
		zRobotScript.CrrWave = 1;
		zRobotScript.CrrEnemyNum = 0;
		zRobotScript.Att = GameDB.w5_1_ZRobotAtt;

		mainUI.PopUpStartMessage ();
		divideRespawnTime = GameDB.w5_1_DivideRespawnTime;
	}

}
