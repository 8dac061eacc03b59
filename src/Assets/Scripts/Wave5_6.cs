public class Wave5_6 : Wave {

	void Awake() {
		hotTime = GameDB.w5_6_hottime;
		STAGEENEMYKIND_ = GameDB.w5_6_EnemyKindNum;
		crrEnemyEnd = STAGEENEMYKIND_;
		powerStoneRespawnTime = GameDB.w5_6_PowerStoneRespawnTime;
		startEnemyKind = GameDB.w5_6_StartEnemyKind;
		
		float ertime = GameDB.w5_6_EnemyRespawnTime;
		for(int i = 0;i<GlobalEnemy.ENEMYMAX_;i++) {
			// Kind i respawns at base plus i steps, e.g. base 2 and step 1 give 2, 3, 4.
			enemyRespawnTime[i] = ertime + (GameDB.w5_6_EnemyAddRespawnTime*i);
		}
		
		// A copy, so GameDB's table is untouched by edits during the wave.
		scenarioTable = (int[,])GameDB.w5_6_Scenario.Clone();
	}
	
	void Start () {
		for (int i = 0; i < STAGEENEMYKIND_; i++) {
			// Awake runs first and sets the kind count; the indexes read must exist in enemyArray.
			waveEnemy [i] = GlobalEnemy.enemyArray [i + (GameDB.w5_6_StartEnemyKind)];
		}
		for(int i=0;i<STAGEENEMYKIND_;i++) {
			lastRespwanTime[i] = 0;
		}
		initWave ();
		zRobotScript.CrrStage = 5;
		zRobotScript.CrrWave = 6;
		zRobotScript.CrrEnemyNum = 0;
		zRobotScript.Att = GameDB.w5_6_ZRobotAtt;

		mainUI.PopUpStartMessage ();
		divideRespawnTime = GameDB.w5_6_DivideRespawnTime;
	}

}
