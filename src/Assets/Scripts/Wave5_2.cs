public class Wave5_2 : Wave {

	void Awake() {
		hotTime = GameDB.w5_2_hottime;
		STAGEENEMYKIND_ = GameDB.w5_2_EnemyKindNum;
		crrEnemyEnd = STAGEENEMYKIND_;
		powerStoneRespawnTime = GameDB.w5_2_PowerStoneRespawnTime;
		startEnemyKind = GameDB.w5_2_StartEnemyKind;
		
		float ertime = GameDB.w5_2_EnemyRespawnTime;
		for(int i = 0;i<GlobalEnemy.ENEMYMAX_;i++) {
			// Kind i gets base plus i steps, e.g. base 3 and step 1 give 3, 4, 5.
			enemyRespawnTime[i] = ertime + (GameDB.w5_2_EnemyAddRespawnTime*i);
		}
		
		// A copy, so the wave's edits never reach GameDB's table.
		scenarioTable = (int[,])GameDB.w5_2_Scenario.Clone();
	}
	
	void Start () {
		for (int i = 0; i < STAGEENEMYKIND_; i++) {
			// STAGEENEMYKIND_ is set in Awake, which runs first; the range read must lie inside
			// enemyArray.
			waveEnemy [i] = GlobalEnemy.enemyArray [i + (GameDB.w5_2_StartEnemyKind)];
		}
		for(int i=0;i<STAGEENEMYKIND_;i++) {
			lastRespwanTime[i] = 0;
		}
		initWave ();
		zRobotScript.CrrStage = 5;
		zRobotScript.CrrWave = 2;
		zRobotScript.CrrEnemyNum = 0;
		zRobotScript.Att = GameDB.w5_2_ZRobotAtt;

		mainUI.PopUpStartMessage ();
		divideRespawnTime = GameDB.w5_2_DivideRespawnTime;
	}

}
