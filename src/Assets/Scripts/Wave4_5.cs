/*
 * Readies stage 4, wave 5. Awake copies this wave's GameDB tuning into the inherited Wave fields,
 * and Start, called after Awake, binds the enemy prefabs, runs initWave and tells the robot script
 * and main UI that this wave has started.
 */
using UnityEngine;

public class Wave4_5 : Wave
{
	private void Awake()
	{
        hotTime = GameDB.w4_5_hottime;//모든적이 핫타임이 되는 시간 //Wave1_10,2_10,4_10,5_10

        STAGEENEMYKIND_ = GameDB.w4_5_EnemyKindNum;
        crrEnemyEnd = STAGEENEMYKIND_;

        powerStoneRespawnTime = GameDB.w4_5_PowerStoneRespawnTime;
        startEnemyKind = GameDB.w4_5_StartEnemyKind;

        float temp_enemyRespawnTime = GameDB.w4_5_EnemyRespawnTime;//모든적의 처음 리스폰 시간 //Wave1_10,2_10,4_10,5_10
        // Slot i gets base + step*i; base 2 and step 2 give slot 4 a time of 10.
        for (int i = 0; i < GlobalEnemy.ENEMYMAX_; i++)
        {
            enemyRespawnTime[i] = temp_enemyRespawnTime + GameDB.w4_5_EnemyAddRespawnTime * i;
        }

        // Clone gives this wave its own array, so GameDB's table stays unchanged.
        scenarioTable = (int[,])GameDB.w4_5_Scenario.Clone();
    }
	
	// Use this for initialization
	void Start()
	{
        for (int i = 0; i < STAGEENEMYKIND_; i++)
        {
            waveEnemy[i] = GlobalEnemy.enemyArray[i + GameDB.w4_5_StartEnemyKind];
        }
        for (int i = 0; i < STAGEENEMYKIND_; i++)
        {
            lastRespwanTime[i] = 0.0f;
        }
        initWave();
        zRobotScript.CrrStage = 4;
        zRobotScript.CrrWave = 5;
        zRobotScript.CrrEnemyNum = 0;
        zRobotScript.Att = GameDB.w4_5_ZRobotAtt;
        mainUI.PopUpStartMessage();

        divideRespawnTime = GameDB.w4_5_DivideRespawnTime;
    }
}
