using UnityEngine;

public class Wave1_10 : Wave {

	// Use this for initialization
	void Awake ()
	{
		
		hotTime = GameDB.w1_10_hottime;
		
		STAGEENEMYKIND_ = GameDB.w1_10_EnemyKindNum;
		
		crrEnemyEnd = STAGEENEMYKIND_;
		
		powerStoneRespawnTime = GameDB.w1_10_PowerStoneRespawnTime;
		
		startEnemyKind = GameDB.w1_10_StartEnemyKind;
		
		//웨이브의 적 리스폰 시간 배열을 구한다. 1배열의 번호만  받는다.
		float crrEnemyRespawnTime = GameDB.w1_10_EnemyRespawnTime;
		for(int i=0; i<GlobalEnemy.ENEMYMAX_; i++){
			// Respawn times climb by the add step per kind, e.g. base 2 and step 1 give 2, 3, 4.
			enemyRespawnTime[i] =  crrEnemyRespawnTime + GameDB.w1_10_EnemyAddRespawnTime * i;
		}
		
		// Cloned so edits during the wave never touch the shared GameDB table.
		scenarioTable = (int[,])GameDB.w1_10_Scenario.Clone();
		
		
	}
	
	void Start ()
	{
		
		//웨이브의 킨드 숫자 별로 웨이브의 적 배열을 구한다.
		for(int i=0; i<STAGEENEMYKIND_; i++){
			// Awake has already set STAGEENEMYKIND_; entries start..start+count-1 of enemyArray
			// must exist, e.g. start 4 and 3 kinds use 4 to 6.
			waveEnemy[i] = GlobalEnemy.enemyArray[i+GameDB.w1_10_StartEnemyKind];
		}
		
		//웨이브 적의 숫자만큼 마지막 리스폰 시간 순서를 초기화시킨다.
		for(int i=0; i<STAGEENEMYKIND_ ; i++){
			lastRespwanTime[i] = 0;
		}

		initWave();
		
		//load styat from storage
		zRobotScript.CrrStage = 1;	//자로봇 현재 스테이지
		zRobotScript.CrrWave = 10;	//자로봇 현재 웨이브
		zRobotScript.CrrEnemyNum = 0;	//자로봇 현재 나오는 적의 숫자
 		zRobotScript.Att = GameDB.w1_10_ZRobotAtt;//자로봇 공격력 reset
		
		mainUI.PopUpStartMessage();
	
		divideRespawnTime = GameDB.w1_10_DivideRespawnTime;
		
	}
}
