/*
 * Stage 1 wave 8: Awake loads timings and a copy of the scenario from GameDB, and Start maps its
 * enemy prefabs, runs initWave and sets the robot to stage 1 wave 8.
 */
using UnityEngine;




public class Wave1_8 : Wave
{

	// Use this for initialization
	
	
	
	void Awake (){
		//최초바인드
		this.hotTime = GameDB.w1_8_hottime;
		this.STAGEENEMYKIND_ = GameDB.w1_8_EnemyKindNum;
		this.crrEnemyEnd = STAGEENEMYKIND_;
		this.powerStoneRespawnTime = GameDB.w1_8_PowerStoneRespawnTime;
		this.startEnemyKind = GameDB.w1_8_StartEnemyKind;
		
		float respT = GameDB.w1_8_EnemyRespawnTime ;
		for (int i = 0 ; i<GlobalEnemy.ENEMYMAX_ ; i++){
			this.enemyRespawnTime[i] = respT + GameDB.w1_8_EnemyAddRespawnTime * i;
		}
		
		// Cloned so the base Update's zeroing leaves the GameDB table intact.
		this.scenarioTable = (int[,])GameDB.w1_8_Scenario.Clone();
		

		



	}
	
	
	
	
	void Start ()
	{
		for (int i=0; i < STAGEENEMYKIND_; i++) {
			this.waveEnemy[i] = GlobalEnemy.enemyArray[i+GameDB.w1_8_StartEnemyKind];
		}
		
		for (int i=0; i < STAGEENEMYKIND_; i++) {
			this.lastRespwanTime[i] = 0.0f;
		}
		
		this.initWave ();
		
		
		
		//로봇정보 로딩
		this.zRobotScript.CrrStage = 1; 
		this.zRobotScript.CrrWave = 8; 
		this.zRobotScript.CrrEnemyNum = 0; // 아직 안죽였으므로 0

		this.zRobotScript.Att=GameDB.w1_8_ZRobotAtt;
		
		mainUI.PopUpStartMessage();
		
		this.divideRespawnTime=GameDB.w1_8_DivideRespawnTime;
	}

	



	
}
