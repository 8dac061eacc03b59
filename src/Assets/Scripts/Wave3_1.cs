/*
 * Stage 3 wave 1: starts the stage cut scene outside infinity mode, loads timings and a scenario
 * copy from GameDB, then in Start maps enemy prefabs, runs initWave and sets the robot to stage 3
 * wave 1.
 */
using UnityEngine;


public class Wave3_1 : Wave
{

	// Use this for initialization
	void Awake ()
	{
		StartCoroutine( waitForCutScene(0.0f));
		
		//최초바인드
		this.hotTime = GameDB.w3_1_hottime;
		this.STAGEENEMYKIND_ = GameDB.w3_1_EnemyKindNum;
		this.crrEnemyEnd = STAGEENEMYKIND_ ;
		this.powerStoneRespawnTime = GameDB.w3_1_PowerStoneRespawnTime;
		this.startEnemyKind = GameDB.w3_1_StartEnemyKind;
		
		float respT = GameDB.w3_1_EnemyRespawnTime ;
		for (int i = 0 ; i<GlobalEnemy.ENEMYMAX_ ; i++){
			this.enemyRespawnTime[i] = respT + GameDB.w3_1_EnemyAddRespawnTime * i;
		}
		
		this.scenarioTable = (int[,])GameDB.w3_1_Scenario.Clone();
		
		


		
		
		
	}


	// Use this for initialization
	void Start ()
	{
		for (int i=0; i < STAGEENEMYKIND_; i++) {
			this.waveEnemy[i] = GlobalEnemy.enemyArray[i+GameDB.w3_1_StartEnemyKind];
		}
		
		for (int i=0; i < STAGEENEMYKIND_; i++) {
			this.lastRespwanTime[i] = 0.0f;
		}
		
		// zRobotScript is null until initWave runs, so the stage, wave and attack are set after
		// it.
		this.initWave ();

		
		this.zRobotScript.CrrStage = 3; 
		this.zRobotScript.CrrWave = 1; 
		this.zRobotScript.CrrEnemyNum = 0; // Not yet killed, so 0

		this.zRobotScript.Att=GameDB.w3_1_ZRobotAtt;


		mainUI.PopUpStartMessage();

		this.divideRespawnTime=GameDB.w3_1_DivideRespawnTime;


	}

	



}
