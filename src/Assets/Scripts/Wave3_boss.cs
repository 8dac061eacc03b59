/*
 * Runs the stage 3 boss fight. Awake spawns the boss from a prefab, links its BossEnemy3 component
 * back to this wave and picks one of the GameDB boss scenarios. Update then spawns minions from
 * that table once per whole second, swaps in a fresh table when the scenario clock reaches 30
 * seconds, and starts the clear sequence once the boss's Hp drops below zero. clearEachWave
 * destroys the spawned boss instance.
 */
using UnityEngine;

public class Wave3_boss : Wave {

    /// <summary>
    /// Prefab instantiated once in Awake to create the boss.
    /// </summary>
    public GameObject boss3Joint;
    /// <summary>
    /// Scene object found by name after the prefab is spawned.
    /// </summary>
    private GameObject boss3;
    /// <summary>
    /// Its Hp is polled every frame to detect the boss's defeat.
    /// </summary>
    private BossEnemy3 boss;

    /// <summary>
    /// Spawned boss instance that clearEachWave destroys.
    /// </summary>
    private GameObject realBoss;

    /// <summary>
    /// The ten GameDB boss tables; only indices 4 and 5 are ever picked.
    /// </summary>
    private int[][,] bossScenario;

    /// <summary>
    /// Seconds since the current table was chosen; reset to 0 at each swap.
    /// </summary>
    private float timeScenario;

	void Awake ()
    {
        StartCoroutine(waitForBossCutScene(2f));
        
        realBoss = (GameObject)Instantiate(boss3Joint);
        realBoss.name = "Boss3";

        // Find needs an active object with this exact name, which the instance created above is
        // expected to supply; if none is found, GetComponent throws a NullReferenceException.
        boss3 = GameObject.Find("boss_03_body");
        boss = boss3.GetComponent<BossEnemy3>();
        boss.wave = this;

        hotTime = GameDB.w3_11_hottime;//모든적이 핫타임이 되는 시간 //Wave1_10,2_10,4_10,5_10

        STAGEENEMYKIND_ = GameDB.w3_11_EnemyKindNum;
        crrEnemyEnd = STAGEENEMYKIND_;

        powerStoneRespawnTime = GameDB.w3_11_PowerStoneRespawnTime;
        startEnemyKind = GameDB.w3_11_StartEnemyKind;

        float temp_enemyRespawnTime = GameDB.w3_11_EnemyRespawnTime;//모든적의 처음 리스폰 시간 //Wave1_10,2_10,4_10,5_10
        for (int i = 0; i < GlobalEnemy.ENEMYMAX_; i++)
        {
            enemyRespawnTime[i] = temp_enemyRespawnTime + GameDB.w3_11_EnemyAddRespawnTime * i;
        }

        bossScenario = new int[][,] { GameDB.bossScenario0, GameDB.bossScenario1, GameDB.bossScenario2, GameDB.bossScenario3, GameDB.bossScenario4,
                                        GameDB.bossScenario5, GameDB.bossScenario6, GameDB.bossScenario7, GameDB.bossScenario8, GameDB.bossScenario9};
        System.Random rand = new System.Random();
        // Next(2) returns 0 or 1, so index is 4 or 5.
        int index = rand.Next(2) + 4;
        scenarioTable = (int[,])bossScenario[index].Clone();
	}
	
	void Start ()
    {
        for (int i = 0; i < STAGEENEMYKIND_; i++)
        {
            waveEnemy[i] = GlobalEnemy.enemyArray[i + GameDB.w3_11_StartEnemyKind];
        }
        for (int i = 0; i < STAGEENEMYKIND_; i++)
        {
            lastRespwanTime[i] = 0.0f;
        }
        initWave();
        zRobotScript.CrrStage = 3;
        zRobotScript.CrrWave = GlobalValue.MODE_BOSSWAVE;
        zRobotScript.CrrEnemyNum = 0;
        zRobotScript.Att = GameDB.w3_11_ZRobotAtt;
        mainUI.PopUpStartMessage();
    }

    void Update()
    {

        time += Time.deltaTime;
        timeScenario += Time.deltaTime;

        // The powerstone flag comes back once the interval has passed since the last powerstone
        // spawn, unless isGameState is 3.
        if (time > powerStoneLastRespawnTime + powerStoneRespawnTime && isGameState != 3)
            isPowerstoneAble = true;

        if (isScenarioIng)
        {
            // Whole seconds select the table column: a timeScenario of 12.7 reads column 12.
            int t = (int)timeScenario;
            // The swap only happens on frames whose timer lands between 30 and 31; the reset then
            // restarts the column count at 0.
            if (t == 30)
            {
                System.Random rand = new System.Random();
                int index = rand.Next(2) + 4;
                scenarioTable = (int[,])bossScenario[index].Clone();
                timeScenario = 0;
            }
            else 
            {
                for (int i = 0; i < GlobalEnemy.ENEMYMAX_; i++)
                {
                    // A nonzero cell is the spawn x position; for example scenarioTable[2,12] = 5
                    // spawns waveEnemy[2] at (5, 0, -1).
                    if (scenarioTable[i, t] != 0)
                    {
                        // Only the first spawn after the flag is set goes to y = 1, and it clears
                        // the flag.
                        if (isPowerstoneAble)
                        {
                            Instantiate(waveEnemy[i], new Vector3(scenarioTable[i, t], 1, -1), transform.rotation);
                            isPowerstoneAble = false;
                            powerStoneLastRespawnTime = time;
                        }
                        else
                        {
                            Instantiate(waveEnemy[i], new Vector3(scenarioTable[i, t], 0, -1), transform.rotation);
                        }
                        // Zeroing the cell stops the many frames within that same second from
                        // spawning the enemy again.
                        scenarioTable[i, t] = 0;
                        zRobotScript.CrrEnemyNum++;
                    }
                }
            }
        }
        
        // Hp must be strictly below zero; clearing isScenarioIng makes this block run once, so
        // waitForGameClear starts only once.
        if(boss.Hp < 0 && !isGameOver && isScenarioIng)
        {
            isScenarioIng = false;
            StartCoroutine(waitForGameClear(8f));
        }
    }

    /// <summary>
    /// The Unity null check skips the call if the boss instance is already destroyed.
    /// </summary>
    protected override void clearEachWave()
    {
        if (realBoss)
        {
            Destroy(realBoss);
        }
    }

    /// <summary>
    /// While paused, it draws buttons for resetting the user, jumping to boss states, or refilling
    /// Hp; during state 1 it shows the boss's Hp and the elapsed time.
    /// </summary>
    void debugGUI()
    {

        if (zRobotScript.IsPause)
        {
            if (GUI.Button(new Rect(0.0f, 140.0f, 200.0f, 30.0f), "Info Reset"))
            {
                UserInfo.ResetUserInfo();
            }
            if (GUI.Button(new Rect(0.0f, 180.0f, 95.0f, 30.0f), "Go Boss1"))
            {
                ClearWave();
                // Boss buttons clear the wave, then set isGameState to a value from 6 to 10 and
                // unpause.
                isGameState = 6;
                zRobotScript.UnPaused();
            }
            if (GUI.Button(new Rect(105.0f, 180.0f, 95.0f, 30.0f), "Go Boss2"))
            {
                ClearWave();
                isGameState = 7;
                zRobotScript.UnPaused();
            }
            if (GUI.Button(new Rect(0.0f, 220.0f, 95.0f, 30.0f), "Go Boss3"))
            {
                ClearWave();
                isGameState = 8;
                zRobotScript.UnPaused();
            }
            if (GUI.Button(new Rect(105.0f, 220.0f, 95.0f, 30.0f), "Go Boss4"))
            {
                ClearWave();
                isGameState = 9;
                zRobotScript.UnPaused();
            }
            if (GUI.Button(new Rect(0.0f, 260.0f, 95.0f, 30.0f), "Go Boss5"))
            {
                ClearWave();
                isGameState = 10;
                zRobotScript.UnPaused();
            }
            if (GUI.Button(new Rect(105.0f, 260.0f, 95.0f, 30.0f), "Repair Hp"))
            {
                zRobotScript.Hp = UserInfo.maxHp;
            }
        }
        else if (isGameState == 1)
        {

            GUI.Label(new Rect(600, Screen.height - 300, 1200, 30), "Boss HP =  " + boss.Hp);
            GUI.Label(new Rect(410.0f, 0.0f, 200.0f, 30.0f), "Time = " + time);
        }
    }
}
