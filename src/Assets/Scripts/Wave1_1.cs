using UnityEngine;

public class Wave1_1 : Wave
{	
	// Use this for initialization
	
	void Awake ()
	{
		// Runs at once up to its first yield, so it sees only the fields set before this line.
		StartCoroutine(waitForCutScene1_1 (0));
		hotTime = GameDB.w1_1_hottime;
		
		STAGEENEMYKIND_ = GameDB.w1_1_EnemyKindNum;
		
		crrEnemyEnd = STAGEENEMYKIND_;
		
		powerStoneRespawnTime = GameDB.w1_1_PowerStoneRespawnTime;
		
		startEnemyKind = GameDB.w1_1_StartEnemyKind;
		
		//웨이브의 적 리스폰 시간 배열을 구한다. 1배열의 번호만  받는다.
		float crrEnemyRespawnTime = GameDB.w1_1_EnemyRespawnTime;
		for(int i=0; i<GlobalEnemy.ENEMYMAX_; i++){
			// Each kind waits a fixed step longer than the last, e.g. base 3 and step 0.5 give 3,
			// 3.5, 4.
			enemyRespawnTime[i] =  crrEnemyRespawnTime + GameDB.w1_1_EnemyAddRespawnTime * i;
		}
		
		// A copy, so zeroing entries during play leaves GameDB's table whole for the next play.
		scenarioTable = (int[,])GameDB.w1_1_Scenario.Clone();
	}
	
	void Start ()
	{
		
		//웨이브의 킨드 숫자 별로 웨이브의 적 배열을 구한다.
		for(int i=0; i<STAGEENEMYKIND_; i++){
			// Start runs after Awake, so the kind count is set; start kind plus kind count must
			// stay within enemyArray.
			waveEnemy[i] = GlobalEnemy.enemyArray[i+GameDB.w1_1_StartEnemyKind];
		}
		
		//웨이브 적의 숫자만큼 마지막 리스폰 시간 순서를 초기화시킨다.
		for(int i=0; i<STAGEENEMYKIND_ ; i++){
			lastRespwanTime[i] = 0;
		}
		
		
		//처음 wave 들어왔을 때만 생기는 코드
		initWave();
		
		//load styat from storage
		zRobotScript.CrrStage = 1;	//자로봇 현재 스테이지
		zRobotScript.CrrWave = 1;	//자로봇 현재 웨이브
		zRobotScript.CrrEnemyNum = 0;	//자로봇 현재 나오는 적의 숫자
		
		mainUI.PopUpStartMessage();
	
		divideRespawnTime = GameDB.w1_1_DivideRespawnTime;
	
	}
}
