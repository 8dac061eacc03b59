public class Wave4_9 : Wave {

	void Awake() {
		hotTime = GameDB.w4_9_hottime;
		STAGEENEMYKIND_ = GameDB.w4_9_EnemyKindNum;
		crrEnemyEnd = STAGEENEMYKIND_;
		powerStoneRespawnTime = GameDB.w4_9_PowerStoneRespawnTime;
		startEnemyKind = GameDB.w4_9_StartEnemyKind;

		float ertime = GameDB.w4_9_EnemyRespawnTime;
		for(int i = 0;i<GlobalEnemy.ENEMYMAX_;i++) {
			// Kind i waits base plus i steps, e.g. base 2 and step 0.5 give 2, 2.5, 3.
			enemyRespawnTime[i] = ertime + (GameDB.w4_9_EnemyAddRespawnTime*i);
		}
		// A copy, so edits during the wave leave GameDB's table intact.
		scenarioTable = (int[,])GameDB.w4_9_Scenario.Clone();
	}

	void Start () {
		for (int i = 0; i < STAGEENEMYKIND_; i++) {
			// Awake has set the kind count; start kind plus kind count must stay inside
			// enemyArray.
			waveEnemy [i] = GlobalEnemy.enemyArray [i + (GameDB.w4_9_StartEnemyKind)];
		}
		for(int i=0;i<STAGEENEMYKIND_;i++) {
			lastRespwanTime[i] = 0;
		}
		initWave ();
		zRobotScript.CrrStage = 4;
		zRobotScript.CrrWave = 9;
		zRobotScript.CrrEnemyNum = 0;
		zRobotScript.Att = GameDB.w4_9_ZRobotAtt;
		mainUI.PopUpStartMessage ();
		divideRespawnTime = GameDB.w4_9_DivideRespawnTime;
	}

}
