public class Wave5_10 : Wave {

	void Awake() {
		hotTime = GameDB.w5_10_hottime;
		STAGEENEMYKIND_ = GameDB.w5_10_EnemyKindNum;
		crrEnemyEnd = STAGEENEMYKIND_;
		powerStoneRespawnTime = GameDB.w5_10_PowerStoneRespawnTime;
		startEnemyKind = GameDB.w5_10_StartEnemyKind;
		
		float ertime = GameDB.w5_10_EnemyRespawnTime;
		for(int i = 0;i<GlobalEnemy.ENEMYMAX_;i++) {
			// Respawn times rise per kind, e.g. base 2 and step 1 give 2, 3, 4.
			enemyRespawnTime[i] = ertime + (GameDB.w5_10_EnemyAddRespawnTime*i);
		}
		
		// Cloned so changes made during the wave stay out of GameDB's table.
		scenarioTable = (int[,])GameDB.w5_10_Scenario.Clone();
	}
	
	void Start () {
		for (int i = 0; i < STAGEENEMYKIND_; i++) {
			// Uses the kind count from Awake; start kind plus kind count must not pass
			// enemyArray's end.
			waveEnemy [i] = GlobalEnemy.enemyArray [i + (GameDB.w5_10_StartEnemyKind)];
		}
		for(int i=0;i<STAGEENEMYKIND_;i++) {
			lastRespwanTime[i] = 0;
		}
		initWave ();
		zRobotScript.CrrStage = 5;
		zRobotScript.CrrWave = 10;
		zRobotScript.CrrEnemyNum = 0;
		zRobotScript.Att = GameDB.w5_10_ZRobotAtt;

		mainUI.PopUpStartMessage ();
		divideRespawnTime = GameDB.w5_10_DivideRespawnTime;
	}

}
