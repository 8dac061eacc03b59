/*
 * Starts stage 3, wave 7 through the Wave base. Awake copies the GameDB settings for this wave,
 * and Start, run by Unity after Awake, binds enemies from GlobalEnemy, calls initWave and sets the
 * robot's counters and attack before the start message pops up.
 */
using UnityEngine;

public class Wave3_7 : Wave
{
	private void Awake()
	{
        hotTime = GameDB.w3_7_hottime;//모든적이 핫타임이 되는 시간 //Wave1_10,2_10,4_10,5_10

        STAGEENEMYKIND_ = GameDB.w3_7_EnemyKindNum;
        crrEnemyEnd = STAGEENEMYKIND_;

        powerStoneRespawnTime = GameDB.w3_7_PowerStoneRespawnTime;
        startEnemyKind = GameDB.w3_7_StartEnemyKind;

        float temp_enemyRespawnTime = GameDB.w3_7_EnemyRespawnTime;//모든적의 처음 리스폰 시간 //Wave1_10,2_10,4_10,5_10
        // A base of 4 and a step of 2 give slot 3 a respawn time of 10.
        for (int i = 0; i < GlobalEnemy.ENEMYMAX_; i++)
        {
            enemyRespawnTime[i] = temp_enemyRespawnTime + GameDB.w3_7_EnemyAddRespawnTime * i;
        }

        // This wave owns its copy, so zeroed or edited cells leave GameDB unchanged.
        scenarioTable = (int[,])GameDB.w3_7_Scenario.Clone();
    }
	
	// Use this for initialization
	void Start()
	{
        for (int i = 0; i < STAGEENEMYKIND_; i++)
        {
            waveEnemy[i] = GlobalEnemy.enemyArray[i + GameDB.w3_7_StartEnemyKind];
        }
        for (int i = 0; i < STAGEENEMYKIND_; i++)
        {
            lastRespwanTime[i] = 0.0f;
        }
        initWave();
        zRobotScript.CrrStage = 3;
        zRobotScript.CrrWave = 7;
        zRobotScript.CrrEnemyNum = 0;
        zRobotScript.Att = GameDB.w3_7_ZRobotAtt;
        mainUI.PopUpStartMessage();

        divideRespawnTime = GameDB.w3_7_DivideRespawnTime;
    }
}
