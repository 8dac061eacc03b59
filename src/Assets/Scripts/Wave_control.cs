/*
 * Runs the game's screen flow by keeping one current instantiated prefab (main menu, stage select,
 * infinity wave select, shop, survival or a numbered wave) along with its Wave-typed script. The
 * script's GameState is polled every frame. Awake creates the main menu first, so Update always
 * has a script to read. When GameState reports a value this class handles, Update destroys the
 * current clone and instantiates the next prefab. Wave prefabs are chosen from the stage and wave
 * numbers that UserInfo holds for the active game mode. The retry states also write the arcade
 * stage and wave back into UserInfo before loading a boss wave.
 */
using UnityEngine;

public class Wave_control : MonoBehaviour {

    /// <summary>
    /// Stage 1 wave prefabs, picked in Update when the stage is 1; wave numbers 1 to 10 map to
    /// wave1_1 to wave1_10, and GlobalValue.MODE_BOSSWAVE maps to wave1_boss. Each prefab must
    /// carry the matching WaveX_Y component, because Update reads GameState from whatever
    /// GetComponent returns.
    /// </summary>
    public GameObject wave1_1;
    public GameObject wave1_2;
    public GameObject wave1_3;
    public GameObject wave1_4;
    public GameObject wave1_5;
    public GameObject wave1_6;
    public GameObject wave1_7;
    public GameObject wave1_8;
    public GameObject wave1_9;
    public GameObject wave1_10;
    public GameObject wave1_boss;

    /// <summary>
    /// Stage 2 prefabs, laid out the same way as stage 1: ten numbered waves plus a boss wave, each
    /// needing its matching Wave2_* component.
    /// </summary>
    public GameObject wave2_1;
    public GameObject wave2_2;
    public GameObject wave2_3;
    public GameObject wave2_4;
    public GameObject wave2_5;
    public GameObject wave2_6;
    public GameObject wave2_7;
    public GameObject wave2_8;
    public GameObject wave2_9;
    public GameObject wave2_10;
    public GameObject wave2_boss;

    /// <summary>
    /// Stage 3 prefabs, the same ten-plus-boss layout, read by the case 3 branch of Update.
    /// </summary>
    public GameObject wave3_1;
    public GameObject wave3_2;
    public GameObject wave3_3;
    public GameObject wave3_4;
    public GameObject wave3_5;
    public GameObject wave3_6;
    public GameObject wave3_7;
    public GameObject wave3_8;
    public GameObject wave3_9;
    public GameObject wave3_10;
    public GameObject wave3_boss;

    /// <summary>
    /// Stage 4 prefabs, the same ten-plus-boss layout, read by the case 4 branch of Update.
    /// </summary>
    public GameObject wave4_1;
    public GameObject wave4_2;
    public GameObject wave4_3;
    public GameObject wave4_4;
    public GameObject wave4_5;
    public GameObject wave4_6;
    public GameObject wave4_7;
    public GameObject wave4_8;
    public GameObject wave4_9;
    public GameObject wave4_10;
    public GameObject wave4_boss;

    /// <summary>
    /// Stage 5 prefabs, the same ten-plus-boss layout. Stage 5 is the highest stage the wave switch
    /// in Update handles.
    /// </summary>
    public GameObject wave5_1;
    public GameObject wave5_2;
    public GameObject wave5_3;
    public GameObject wave5_4;
    public GameObject wave5_5;
    public GameObject wave5_6;
    public GameObject wave5_7;
    public GameObject wave5_8;
    public GameObject wave5_9;
    public GameObject wave5_10;
    public GameObject wave5_boss;

    /// <summary>
    /// Non-wave screens. Each is instantiated when GameState reports its value, and each must carry
    /// the component type Update asks for (MainMenu, StageSelect, InfinitySelectWave, Wave_shop,
    /// Wave_Survival).
    /// </summary>
    public GameObject mainMenu;
    public GameObject stageSelect;
    public GameObject infinitySelectWave;
    public GameObject shop;
    public GameObject survivalWave;

    /// <summary>
    /// The stage number copied from UserInfo for the active game mode when GameState reaches 0. It
    /// is a field, not a local, so an unmatched mode leaves the previous value in place for the
    /// switch.
    /// </summary>
    private int crrStage;
    /// <summary>
    /// The wave number copied alongside crrStage. It is either 1 to 10 or GlobalValue.MODE_BOSSWAVE
    /// for the inner switch to load a prefab.
    /// </summary>
    private int crrWave;


    //ETC
    public GameObject waveSound12;
    /// <summary>
    /// Sound objects kept as public fields so Unity serializes them and they can be set in the
    /// Inspector; no code in this class reads them.
    /// </summary>
    public GameObject waveSound12b;
    public GameObject waveSound34;
    public GameObject waveSound34b;
    public GameObject waveSound5;
    public GameObject waveSound5b;

    public GameObject waveSoundMenu;
    public GameObject waveSoundSurvival;




    /// <summary>
    /// The current screen or wave instance. Every transition destroys it before a replacement is
    /// instantiated into this field.
    /// </summary>
    private GameObject waveclone;
    /// <summary>
    /// The Wave component on waveclone, whose GameState drives every transition in Update. It is
    /// always reassigned in the same step as waveclone.
    /// </summary>
    private Wave waveScript;
    /// <summary>
    /// Exposes the current script to other components. Assigning it changes what Update polls but
    /// leaves waveclone unchanged, so a later transition destroys the last instantiated clone and
    /// the assigned script separately.
    /// </summary>
    public Wave WaveScript
    {
        get { return waveScript; }
        set { waveScript = value; }
    }

    /// <summary>
    /// The scene's camera object, looked up by name once in Awake.
    /// </summary>
    private GameObject camera;
    /// <summary>
    /// The MainUI component taken from the camera in Awake.
    /// </summary>
    private MainUI mainUi;

	// Use this for initialization
	void Awake () 
    {
        // GameObject.Find returns null when no object has this exact name. The next line would
        // then throw, so the scene needs an object named "Main Camera" before Awake runs.
        camera = GameObject.Find("Main Camera");
        mainUi = camera.GetComponent<MainUI>();

        // The main menu is created in Awake rather than Start, so waveScript is set before the
        // first Update reads GameState.
        waveclone = (GameObject)Instantiate(mainMenu);
        // MainMenu must be assignable to Wave. If the prefab lacks the component, GetComponent
        // yields null and the first Update throws on GameState.
        waveScript = waveclone.GetComponent<MainMenu>();
	}
	void Start () {        
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Only one branch of this else-if chain runs per frame. A newly instantiated script that
        // still reports a trigger value would make the same transition run again on the next
        // frame, so each new screen has to start in a different state.
        if (waveScript.GameState == 0)
        {
            // Unity delays the actual destruction until the end of the frame, so the old clone
            // still exists while the replacement is instantiated below.
            Destroy(waveclone);
            // Also destroys the script component explicitly. It normally sits on waveclone and
            // goes with it, but it may differ when WaveScript was assigned from outside.
            Destroy(waveScript);

            // Each game mode keeps its own progress fields in UserInfo: arcade uses stage/wave,
            // story uses storyStage/storyWave, and infinity uses infinityStage/infinityWave. The
            // choice here decides which pair the switch below reads.
            if (UserInfo.gameMode == GlobalValue.GAME_MODE_ARCADE)
            {
                crrStage = UserInfo.stage;
                crrWave = UserInfo.wave;

                // Arcade stage 6 wave 11 goes back to the main menu. The outer switch has no case
                // 6, so it instantiates nothing further and this menu stays as the current screen.
                if (crrStage == 6 && crrWave == 11)
                {
                    //survival까지 끝났다...
                    waveclone = (GameObject)Instantiate(mainMenu);
                    waveScript = waveclone.GetComponent<MainMenu>();
                }

            }
            else if (UserInfo.gameMode == GlobalValue.GAME_MODE_STORY)
            {
                // Story mode example: with storyStage 3 and storyWave set to
                // GlobalValue.MODE_BOSSWAVE, the switch below instantiates wave3_boss and reads
                // its Wave3_boss component.
                crrStage = UserInfo.storyStage;
                crrWave = UserInfo.storyWave;
            }
            else if (UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY)
            {
                // Infinity mode reads its own stage and wave pair, so picking a wave on the
                // infinity select screen only affects these fields.
                crrStage = UserInfo.infinityStage;
                crrWave = UserInfo.infinityWave;
            }
            
            // The outer switch picks the stage block, and the inner switch picks the wave prefab.
            // Arcade stage 2 wave 4, for example, leads to case 2, then case 4, then wave2_4 with
            // Wave2_4.
            switch (crrStage)	
            {
                case 1:
                    // The inner switch accepts 1 to 10 and GlobalValue.MODE_BOSSWAVE. It is a
                    // constant case label, so it has to differ from 1 to 10 or the switch would
                    // not compile.
                    switch (crrWave)
                    {
                        case 1:
                            waveclone = (GameObject)Instantiate(wave1_1);
                            waveScript = waveclone.GetComponent<Wave1_1>();
                           
                            break;
                        case 2:
                            waveclone = (GameObject)Instantiate(wave1_2);
                            waveScript = waveclone.GetComponent<Wave1_2>();
                              
                            break;
                        case 3:
                            waveclone = (GameObject)Instantiate(wave1_3);
                            waveScript = waveclone.GetComponent<Wave1_3>();
                          
                            break;
                        case 4:
                            waveclone = (GameObject)Instantiate(wave1_4);
                            waveScript = waveclone.GetComponent<Wave1_4>();

                            break;
                        case 5:
                            waveclone = (GameObject)Instantiate(wave1_5);
                            waveScript = waveclone.GetComponent<Wave1_5>();
                           
                            break;
                        case 6:
                            waveclone = (GameObject)Instantiate(wave1_6);
                            waveScript = waveclone.GetComponent<Wave1_6>();
                          
                            break;
                        case 7:
                            waveclone = (GameObject)Instantiate(wave1_7);
                            waveScript = waveclone.GetComponent<Wave1_7>();
                         
                            break;
                        case 8:
                            waveclone = (GameObject)Instantiate(wave1_8);
                            waveScript = waveclone.GetComponent<Wave1_8>();
                          
                            break;
                        case 9:
                            waveclone = (GameObject)Instantiate(wave1_9);
                            waveScript = waveclone.GetComponent<Wave1_9>();
                         
                            break;
                        case 10:
                            waveclone = (GameObject)Instantiate(wave1_10);
                            waveScript = waveclone.GetComponent<Wave1_10>();
                         
                            break;
                        // The boss case shares the constant with the retry branches further down,
                        // which set UserInfo.wave to the same value before loading a boss prefab
                        // directly.
                        case GlobalValue.MODE_BOSSWAVE:
                            waveclone = (GameObject)Instantiate(wave1_boss);
                            waveScript = waveclone.GetComponent<Wave1_boss>();
                       
                            break;
                    }
                    break;

                // Stage 2 repeats the stage 1 mapping, using the wave2_* prefabs and matching
                // component types.
                case 2:
                    switch (crrWave)
                    {
                        case 1:
                            waveclone = (GameObject)Instantiate(wave2_1);
                            waveScript = waveclone.GetComponent<Wave2_1>();
                           
                            break;
                        case 2:
                            waveclone = (GameObject)Instantiate(wave2_2);
                            waveScript = waveclone.GetComponent<Wave2_2>();
                        
                            break;
                        case 3:
                            waveclone = (GameObject)Instantiate(wave2_3);
                            waveScript = waveclone.GetComponent<Wave2_3>();
                           
                            break;
                        case 4:
                            waveclone = (GameObject)Instantiate(wave2_4);
                            waveScript = waveclone.GetComponent<Wave2_4>();
                          
                            break;
                        case 5:
                            waveclone = (GameObject)Instantiate(wave2_5);
                            waveScript = waveclone.GetComponent<Wave2_5>();
                         
                            break;
                        case 6:
                            waveclone = (GameObject)Instantiate(wave2_6);
                            waveScript = waveclone.GetComponent<Wave2_6>();
                        
                            break;
                        case 7:
                            waveclone = (GameObject)Instantiate(wave2_7);
                            waveScript = waveclone.GetComponent<Wave2_7>();
                        
                            break;
                        case 8:
                            waveclone = (GameObject)Instantiate(wave2_8);
                            waveScript = waveclone.GetComponent<Wave2_8>();
                       
                            break;
                        case 9:
                            waveclone = (GameObject)Instantiate(wave2_9);
                            waveScript = waveclone.GetComponent<Wave2_9>();
                        
                            break;
                        case 10:
                            waveclone = (GameObject)Instantiate(wave2_10);
                            waveScript = waveclone.GetComponent<Wave2_10>();
                         
                            break;
                        case GlobalValue.MODE_BOSSWAVE:
                            waveclone = (GameObject)Instantiate(wave2_boss);
                            waveScript = waveclone.GetComponent<Wave2_boss>();
                       
                            break;
                    }
                    break;

                // Stage 3 repeats the same mapping with the wave3_* prefabs.
                case 3:
                    switch (crrWave)
                    {
                        case 1:
                            waveclone = (GameObject)Instantiate(wave3_1);
                            waveScript = waveclone.GetComponent<Wave3_1>();
                          
                            break;
                        case 2:
                            waveclone = (GameObject)Instantiate(wave3_2);
                            waveScript = waveclone.GetComponent<Wave3_2>();
                         
                            break;
                        case 3:
                            waveclone = (GameObject)Instantiate(wave3_3);
                            waveScript = waveclone.GetComponent<Wave3_3>();
                      
                            break;
                        case 4:
                            waveclone = (GameObject)Instantiate(wave3_4);
                            waveScript = waveclone.GetComponent<Wave3_4>();
                       
                            break;
                        case 5:
                            waveclone = (GameObject)Instantiate(wave3_5);
                            waveScript = waveclone.GetComponent<Wave3_5>();
                        
                            break;
                        case 6:
                            waveclone = (GameObject)Instantiate(wave3_6);
                            waveScript = waveclone.GetComponent<Wave3_6>();
                        
                            break;
                        case 7:
                            waveclone = (GameObject)Instantiate(wave3_7);
                            waveScript = waveclone.GetComponent<Wave3_7>();
                       
                            break;
                        case 8:
                            waveclone = (GameObject)Instantiate(wave3_8);
                            waveScript = waveclone.GetComponent<Wave3_8>();
                       
                            break;
                        case 9:
                            waveclone = (GameObject)Instantiate(wave3_9);
                            waveScript = waveclone.GetComponent<Wave3_9>();
                            
                            break;
                        case 10:
                            waveclone = (GameObject)Instantiate(wave3_10);
                            waveScript = waveclone.GetComponent<Wave3_10>();
                           
                            break;
                        case GlobalValue.MODE_BOSSWAVE:
                            waveclone = (GameObject)Instantiate(wave3_boss);
                            waveScript = waveclone.GetComponent<Wave3_boss>();
                         
                            break;
                    }
                    break;

                // Stage 4 repeats the same mapping with the wave4_* prefabs.
                case 4:
                    switch (crrWave)
                    {
                        case 1:
                            waveclone = (GameObject)Instantiate(wave4_1);
                            waveScript = waveclone.GetComponent<Wave4_1>();
                        
                            break;
                        case 2:
                            waveclone = (GameObject)Instantiate(wave4_2);
                            waveScript = waveclone.GetComponent<Wave4_2>();
                          
                            break;
                        case 3:
                            waveclone = (GameObject)Instantiate(wave4_3);
                            waveScript = waveclone.GetComponent<Wave4_3>();
                        
                            break;
                        case 4:
                            waveclone = (GameObject)Instantiate(wave4_4);
                            waveScript = waveclone.GetComponent<Wave4_4>();
                         
                            break;
                        case 5:
                            waveclone = (GameObject)Instantiate(wave4_5);
                            waveScript = waveclone.GetComponent<Wave4_5>();
                          
                            break;
                        case 6:
                            waveclone = (GameObject)Instantiate(wave4_6);
                            waveScript = waveclone.GetComponent<Wave4_6>();
                        
                            break;
                        case 7:
                            waveclone = (GameObject)Instantiate(wave4_7);
                            waveScript = waveclone.GetComponent<Wave4_7>();
                      
                            break;
                        case 8:
                            waveclone = (GameObject)Instantiate(wave4_8);
                            waveScript = waveclone.GetComponent<Wave4_8>();
                         
                            break;
                        case 9:
                            waveclone = (GameObject)Instantiate(wave4_9);
                            waveScript = waveclone.GetComponent<Wave4_9>();
                           
                            break;
                        case 10:
                            waveclone = (GameObject)Instantiate(wave4_10);
                            waveScript = waveclone.GetComponent<Wave4_10>();
                         
                            break;
                        case GlobalValue.MODE_BOSSWAVE:
                            waveclone = (GameObject)Instantiate(wave4_boss);
                            waveScript = waveclone.GetComponent<Wave4_boss>();
                           
                            break;
                    }
                    break;

                // Stage 5 repeats the same mapping with the wave5_* prefabs and is the last stage
                // case.
                case 5:
                    switch (crrWave)
                    {
                        case 1:
                            waveclone = (GameObject)Instantiate(wave5_1);
                            waveScript = waveclone.GetComponent<Wave5_1>();
                           
                            break;
                        case 2:
                            waveclone = (GameObject)Instantiate(wave5_2);
                            waveScript = waveclone.GetComponent<Wave5_2>();
                           
                            break;
                        case 3:
                            waveclone = (GameObject)Instantiate(wave5_3);
                            waveScript = waveclone.GetComponent<Wave5_3>();
                         
                            break;
                        case 4:
                            waveclone = (GameObject)Instantiate(wave5_4);
                            waveScript = waveclone.GetComponent<Wave5_4>();
                           
                            break;
                        case 5:
                            waveclone = (GameObject)Instantiate(wave5_5);
                            waveScript = waveclone.GetComponent<Wave5_5>();
                           
                            break;
                        case 6:
                            waveclone = (GameObject)Instantiate(wave5_6);
                            waveScript = waveclone.GetComponent<Wave5_6>();
                            
                            break;
                        case 7:
                            waveclone = (GameObject)Instantiate(wave5_7);
                            waveScript = waveclone.GetComponent<Wave5_7>();
                         
                            break;
                        case 8:
                            waveclone = (GameObject)Instantiate(wave5_8);
                            waveScript = waveclone.GetComponent<Wave5_8>();
                         
                            break;
                        case 9:
                            waveclone = (GameObject)Instantiate(wave5_9);
                            waveScript = waveclone.GetComponent<Wave5_9>();
                            
                            break;
                        case 10:
                            waveclone = (GameObject)Instantiate(wave5_10);
                            waveScript = waveclone.GetComponent<Wave5_10>();
                          
                            break;
                        // Loads the stage 5 boss; after this, the new Wave5_boss script's
                        // GameState is what the next frame polls.
                        case GlobalValue.MODE_BOSSWAVE:
                            waveclone = (GameObject)Instantiate(wave5_boss);
                            waveScript = waveclone.GetComponent<Wave5_boss>();
                           
                            break;
                    }
                    break;
            }
        }
        else if (waveScript.GameState == 6)
        {
        #region 1-11 재도전
            // GameState 6 reloads the stage 1 boss wave. The arcade stage and wave fields are set
            // first so UserInfo matches the prefab being loaded. The story and infinity fields are
            // left as they were.
            UserInfo.stage = 1; UserInfo.wave = GlobalValue.MODE_BOSSWAVE;
            Destroy(waveclone);
            Destroy(waveScript);
            waveclone = (GameObject)Instantiate(wave1_boss);
            waveScript = waveclone.GetComponent<Wave1_boss>();
            #endregion
        }

        else if (waveScript.GameState == 7)
        {
        #region 2-11 재도전
            // GameState 7 does the same for stage 2: arcade fields become stage 2 and the boss
            // wave, then wave2_boss replaces the current clone.
            UserInfo.stage = 2; UserInfo.wave = GlobalValue.MODE_BOSSWAVE;
            Destroy(waveclone);
            Destroy(waveScript);
            waveclone = (GameObject)Instantiate(wave2_boss);
            waveScript = waveclone.GetComponent<Wave2_boss>();
            #endregion
        }
        else if (waveScript.GameState == 8)
        {
        #region 3-11 재도전
            // GameState 8 reloads the stage 3 boss, following the same order of steps: update
            // UserInfo, destroy, then instantiate.
            UserInfo.stage = 3; UserInfo.wave = GlobalValue.MODE_BOSSWAVE;
            Destroy(waveclone);
            Destroy(waveScript);
            waveclone = (GameObject)Instantiate(wave3_boss);
            waveScript = waveclone.GetComponent<Wave3_boss>();
            #endregion
        }
        else if (waveScript.GameState == 9)
        {
        #region 4-11 재도전
            // GameState 9 reloads the stage 4 boss with the same sequence.
            UserInfo.stage = 4; UserInfo.wave = GlobalValue.MODE_BOSSWAVE;
            Destroy(waveclone);
            Destroy(waveScript);
            waveclone = (GameObject)Instantiate(wave4_boss);
            waveScript = waveclone.GetComponent<Wave4_boss>();
            #endregion
        }
        else if (waveScript.GameState == 10)
        {
        #region 5-11 재도전
            // GameState 10 reloads the stage 5 boss. The states 6 to 10 map in order to stages 1
            // to 5.
            UserInfo.stage = 5; UserInfo.wave = GlobalValue.MODE_BOSSWAVE;
            Destroy(waveclone);
            Destroy(waveScript);
            waveclone = (GameObject)Instantiate(wave5_boss);
            waveScript = waveclone.GetComponent<Wave5_boss>();
            #endregion
        }
        else if (waveScript.GameState == GlobalValue.GAME_STATE_READY)
        {
        #region 시작화면 바로가기
            // GlobalValue.GAME_STATE_READY returns to the main menu without touching UserInfo, so
            // the progress fields keep their values for the next wave load.
            Destroy(waveclone);
            Destroy(waveScript);

            waveclone = (GameObject)Instantiate(mainMenu);
            waveScript = waveclone.GetComponent<MainMenu>();
            #endregion
        }
        else if (waveScript.GameState == GlobalValue.GAME_STATE_SHOP)
        {
        #region 슈퍼마켓
            // GlobalValue.GAME_STATE_SHOP swaps in the shop. Its Wave_shop script then sets the
            // GameState that decides where the flow goes next.
            Destroy(waveclone);
            Destroy(waveScript);

            waveclone = (GameObject)Instantiate(shop);
            waveScript = waveclone.GetComponent<Wave_shop>();
            #endregion
        }
        else if (waveScript.GameState == 13)
        {
        #region 시작화면에서 스토리단계선택으로
            // GameState 13 opens the stage select screen. Its StageSelect script then reports a
            // later state, for example 0 to load a wave from the UserInfo fields.
            Destroy(waveclone);
            Destroy(waveScript);

            waveclone = (GameObject)Instantiate(stageSelect);
            waveScript = waveclone.GetComponent<StageSelect>();
            #endregion
        }
        else if (waveScript.GameState == 14)
        {
        #region 시작화면에서 무한모드웨이브선택으로
            // GameState 14 opens the infinity wave select screen, using the InfinitySelectWave
            // component on that prefab.
            Destroy(waveclone);
            Destroy(waveScript);
            waveclone = (GameObject)Instantiate(infinitySelectWave);
            waveScript = waveclone.GetComponent<InfinitySelectWave>();
            #endregion
        }
        else if (waveScript.GameState == 15)
        {
            // GameState 15 loads the survival prefab. It is the only transition here that has no
            // region label, and it follows the same destroy-then-instantiate order as the rest.
            Destroy(waveclone);
            Destroy(waveScript);
            waveclone = (GameObject)Instantiate(survivalWave);
            waveScript = waveclone.GetComponent<Wave_Survival>();
        }
	}
}
