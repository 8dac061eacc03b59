/*
 * Runs one play wave as a MonoBehaviour base class. Stage subclasses load its fields from GameDB
 * in Awake and Start, then call initWave, which builds the background, reads the save file, arms
 * the robot found as ZROBOT from UserInfo and links the Main Camera MainUI. Update advances a
 * clock and spawns enemies from scenarioTable, a grid of enemy kind by whole second, until an
 * entry of 9 ends the script and the robot's enemy count drops below one. That starts
 * waitForGameClear, which purges tagged objects and shows the clear popup; GoToShop later saves
 * progress and opens the shop.
 */
using UnityEngine;
using System.Collections;

public class Wave : MonoBehaviour
{
	
	//cutScene
	public GameObject cutScene;
	public GameObject cutSceneInfinity;
	
	public GameObject powerStone;
	/// <summary>
	/// Found by name in initWave, so this and zRobotScript stay null until initWave runs.
	/// </summary>
	protected GameObject zRobot;
	public GameObject superMarket;
	public GameObject clearPopUp;
	
	//bg
	public GameObject bg;
	public GameObject bg2;
	
	/// <summary>
	/// Clones made from the bg and bg2 prefabs; ClearWave and waitForGameClear destroy bgClone, and
	/// only subclasses that create bg2Clone destroy it.
	/// </summary>
	protected GameObject bgClone;
	protected GameObject bg2Clone;
	
	//shop
	protected GameObject superMarketTemp;
	
	//shield
	private GameObject shieldClone;
	
	//zRobotScript
	protected ZRobot zRobotScript;
	public ZRobot ZRobotScript{
    	get { return zRobotScript; }
    	set { zRobotScript = value; }
 	}
	
	public Texture redStone;
	public Texture yellowStone;
	public Texture blueStone;
	public Texture jewelryStone;
	
	protected GameObject hpBar;
	protected Vector3 hpBarPosition;
	
	//wave hot time
	protected float hotTime;
	
	/// <summary>
	/// Number of enemy kinds a subclass copies into waveEnemy; crrEnemyEnd is set to the same
	/// count.
	/// </summary>
	protected int STAGEENEMYKIND_ = 0;
	protected int crrEnemyEnd = 0;
	
	// power Stone Respawn Time;
	protected float powerStoneRespawnTime = 0;
	protected float powerStoneLastRespawnTime = 0;
	protected float divideRespawnTime = 0;

	protected int startEnemyKind = 0;

	//game state
	protected int isGameState = 1;
	protected bool isGameOver = false;
	public int IsGameState{
    	get { return isGameState; }
    	set { isGameState = value; }
 	}
	public bool IsGameOver{
    	get { return isGameOver; }
    	set { isGameOver = value; }
 	}
	public int GameState{
    	get { return isGameState; }
    	set { isGameState = value; }
 	}
	
	//next button
	protected int enemyArrayCount;
	
	//shop
	protected Shop shop;
	
	//play data
	protected int getPoint;
	protected int getMoney;
	protected int getPowerStone;
	protected int getJewelStone;
	public int GetPoint{
    	get { return getPoint; }
    	set { getPoint = value; }
 	}
	public int GetMoney{
    	get { return getMoney; }
    	set { getMoney = value; }
 	}
	public int GetPowerStone{
    	get { return getPowerStone; }
    	set { getPowerStone = value; }
 	}
	public int GetJewelStone{
    	get { return getJewelStone; }
    	set { getJewelStone = value; }
 	}
	
	//pause
	private bool isGamePause = false;
	public bool IsGamePause{
    	get { return isGamePause; }
    	set { isGamePause = value; }
 	}
	
	//power stone
	protected bool isPowerstoneAble = false;
	
	//energy
	protected float time = 0.0f;
	/// <summary>
	/// Seconds since the wave began, summed from Time.deltaTime, so it halts while timeScale is 0;
	/// its whole part picks the scenarioTable column.
	/// </summary>
	public float GameTime{
    	get { return time; }
    	set { time = value; }
 	}
 	public bool IsSurvivalIng{
    	get { return isSurvivalIng; }
    	set { isSurvivalIng = value; }
 	}
	
	/// <summary>
	/// Filled in initWave from the four saved weapon levels, in weapon order.
	/// </summary>
	protected int[] gunLevels;
	
	//main UI
	protected GameObject mainUIObject;
	protected MainUI mainUI;
	
	//background music
	public GameObject soundBg;
	
	/// <summary>
	/// Must be called from a subclass Start: it fills zRobotScript and mainUI, so subclasses set
	/// CrrStage, CrrWave and Att only after it returns. HSFile.FileRead runs before any UserInfo
	/// value is read below.
	/// </summary>
	protected void initWave()
	{
		
		//초기화 : 기본 포지션
		positionY_3[0] = 1.44f;
		positionY_3[1] = 0.16f;
		positionY_3[2] = -0.87f;
		
		//초기화: 스톤 텍스처
		stoneTexture[0] = redStone;
		stoneTexture[1] = yellowStone;
		stoneTexture[2] = blueStone;
		stoneTexture[3] = jewelryStone;
	
		//초기화: 스톤 케이스
		stoneCase[0] = "RedAtt";
		stoneCase[1] = "YellowAtt";
		stoneCase[2] = "BlueAtt";
		stoneCase[3] = "EveryAtt";
		
		//배경 생성
		bgClone = (GameObject)Instantiate(bg);
		
		//저장 파일 읽기
		HSFile.FileRead();
		
//			make zrobot 
		zRobot = GameObject.Find("ZROBOT");
		// The scene must hold an object named ZROBOT carrying a ZRobot, or this line throws; the
		// robot gets a back-reference to this wave.
		zRobotScript = zRobot.GetComponent<ZRobot>();
		zRobotScript.IsControl = true;
		zRobotScript.WaveScript = this;
		zRobotScript.stoneKindCheck();//스톤조각 정하기
		
		//set start gun type
  		zRobotScript.GunType = 0;
		// Every wave starts on gun 0, applied through changeGun.
		zRobotScript.changeGun(zRobotScript.GunType);
		
		// HP carries over between waves through UserInfo.crrHp, which GoToShop writes.
		zRobotScript.Hp = UserInfo.crrHp;
		
		// Subclass hook, run after the robot is linked and before the weapon numbers are set.
		initEachWave();
		

		
		//load styat from storage
		//무기 레벨 데이터 저장
		gunLevels = new int[]{UserInfo.weapon_1_Level,UserInfo.weapon_2_Level,UserInfo.weapon_3_Level,UserInfo.weapon_4_Level};
		
		// Attack speed per gun, one entry for each of the four guns.
		zRobotScript.AttSpeed4 = new float[]{0.15f,0.15f,1,0.5f};

		
		//hp
		hpBar = GameObject.Find("/UI_up/game_UI_hp");
		
		//get sum of point
		mainUIObject = GameObject.Find("Main Camera");
		// MainUI comes from the Main Camera; point, money and gun lock display are set right away.
		mainUI = GameObject.Find("Main Camera").GetComponent<MainUI>();
		
		mainUI.setUIPointMoney();
		
		mainUI.setGunLock();
		
		
		//gun heating time = number
		zRobotScript.GunHeatingTimeFixed[0] = 100000000;
		// The level divides as integers, so each ten levels adds one before the multiply:
		// weapon_2_Level 25 gives 25/10 = 2, so (3 + 2) * coollingLevel2.
		zRobotScript.GunHeatingTimeFixed[1] = (3 + UserInfo.weapon_2_Level/10) * UserInfo.coollingLevel2;
		zRobotScript.GunHeatingTimeFixed[2] = (5 + UserInfo.weapon_3_Level/10) * UserInfo.coollingLevel3;
		zRobotScript.GunHeatingTimeFixed[3] = (4 + UserInfo.weapon_4_Level/10) * UserInfo.coollingLevel4;
		
		
		//gun heating false
		zRobotScript.IsGunHeating[0] = false;
		zRobotScript.IsGunHeating[1] = false;
		zRobotScript.IsGunHeating[2] = false;
		zRobotScript.IsGunHeating[3] = false;
		
		//gun heat 0
		zRobotScript.GunHeatingTime[0] = zRobotScript.GunHeatingTime[1] = zRobotScript.GunHeatingTime[2] = zRobotScript.GunHeatingTime[3] = 0;
		
		
		
		zRobotScript.UpDateReds();
		
		
		mainUI.UpDateHp();
		zRobotScript.UpDateHpBar(); //hpbar fill amount
		
		zRobotScript.ReDefence(); //defence
		
		//attack = number assemble
		zRobotScript.Att1 = (UserInfo.weapon_1_Level + 4) * UserInfo.attackLevel1;
		// Att2 drops five for every ten levels: level 25 gives 25 + 4 - 2*5 = 19, times
		// attackLevel2.
		zRobotScript.Att2 = (UserInfo.weapon_2_Level + 4 - UserInfo.weapon_2_Level/10*5) * UserInfo.attackLevel2;
		// Att3 grows ten per level: level 3 gives 40 + 30 = 70, times attackLevel3.
		zRobotScript.Att3 = (40 + UserInfo.weapon_3_Level*10) * UserInfo.attackLevel3;
		zRobotScript.Att4 = (25 + UserInfo.weapon_4_Level*5) * UserInfo.attackLevel4;
		
		
		// The field now points at the clone, so later Destroy(soundBg) removes the playing copy;
		// parenting ties it to this wave object.
		soundBg = (GameObject)Instantiate(soundBg);
		soundBg.transform.parent = gameObject.transform;
		mainUI.fadeOutAni();
	}
	
	
	/// <summary>
	/// Empty hooks; initEachWave runs inside initWave, clearEachWave inside both clear paths, for
	/// per-wave extras such as a boss or second background.
	/// </summary>
	protected virtual void initEachWave()
	{
		
	}
	
	protected virtual void clearEachWave()
	{
		
	}
	
  	/// <summary>
  	/// The three spawn heights set in initWave.
  	/// </summary>
  	protected float[] positionY_3 = new float[3];
	
	protected bool isScenarioIng = true;
	
	/// <summary>
	/// Sized for every enemy kind, but subclasses fill only the first STAGEENEMYKIND_ entries of
	/// waveEnemy.
	/// </summary>
	protected float[] enemyRespawnTime = new float[GlobalEnemy.ENEMYMAX_];
	protected float[] lastRespwanTime = new float[GlobalEnemy.ENEMYMAX_];
	protected GameObject[] waveEnemy = new GameObject[GlobalEnemy.ENEMYMAX_];
	
	
	//boss
	protected bool isSurvivalIng = true;
	
	/// <summary>
	/// Static helpers look up the Main Camera MainUI on each call, so they work without a Wave
	/// instance.
	/// </summary>
	static public void fadeOutInitial()
	{
		
	
		
		GameObject mainUIObject = GameObject.Find("Main Camera");
		MainUI mainUI = mainUIObject.GetComponent<MainUI>();
		mainUI.fadeOutAni();
		
	}
	
	static public void fadeInInitial()
	{
		
		GameObject mainUIObject = GameObject.Find("Main Camera");
		MainUI mainUI = mainUIObject.GetComponent<MainUI>();
		mainUI.fadeInAni();
	}
	
	/// <summary>
	/// After the delay shows cutSceneInfinity in infinity mode and cutScene otherwise.
	/// </summary>
	public IEnumerator waitForCutScene1_1(float waitTime){
		yield return new WaitForSeconds (waitTime);
		
		if(UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY){
			Instantiate(cutSceneInfinity);
		} else {
			Instantiate(cutScene);
		}
        
    }
	
	/// <summary>
	/// Shows cutScene after the delay in every mode.
	/// </summary>
	public IEnumerator waitForBossCutScene(float waitTime){
		yield return new WaitForSeconds (waitTime);
		
		Instantiate(cutScene);
	
	}
	
	/// <summary>
	/// Shows cutScene after the delay, except in infinity mode, where nothing is shown.
	/// </summary>
	public IEnumerator waitForCutScene(float waitTime) {
        yield return new WaitForSeconds (waitTime);
		
		if(UserInfo.gameMode != GlobalValue.GAME_MODE_INFINITY){
			Instantiate(cutScene);
		} 
	
    }
    
	public void EndCutScene(){
		Instantiate(cutSceneInfinity);
	}
	
	/// <summary>
	/// Set by Update when the clear is scheduled; isGameOver only turns true after the delay, so
	/// without this flag Update would start a new clear coroutine every frame of the wait.
	/// </summary>
	bool gameOver = false;
	
	/// <summary>
	/// The isGameOver check lets only the first call past the delay purge the scene and open the
	/// popup.
	/// </summary>
	public IEnumerator waitForGameClear(float waitTime) {
        
      
		yield return new WaitForSeconds (waitTime);
		
		if(isGameOver == false){
			isGameOver = true;
			isGameState = 3;
		
			GameObject[] number = GameObject.FindGameObjectsWithTag("Number");
			
			for(int i =0; i<number.Length; i++){
				
				// Entries already destroyed test false and are skipped.
				if(number[i]){Destroy(number[i]);}
			}
			
		
			
			GameObject[] zolraBeam = GameObject.FindGameObjectsWithTag("ZolraBeam");
		
			for(int i =0; i<zolraBeam.Length; i++){
				
				if(zolraBeam[i]){Destroy(zolraBeam[i]);}
			}
			
			GameObject[] zolraPower = GameObject.FindGameObjectsWithTag("ZolraPower");
		
			for(int i =0; i<zolraPower.Length; i++){
				
				if(zolraPower[i]){Destroy(zolraPower[i]);}
			}
			
			
			
			GameObject[] blackHole = GameObject.FindGameObjectsWithTag("BlackHole");
		
			for(int i =0; i<blackHole.Length; i++){
				
				if(blackHole[i]){Destroy(blackHole[i]);}
			}
			

			GameObject[] normalEnemy = GameObject.FindGameObjectsWithTag("NormalEnemy");
		
			for(int i =0; i<normalEnemy.Length; i++){
				
				if(normalEnemy[i]){Destroy(normalEnemy[i]);}
			}
			
			
			
			//파워스톤, 에네르기 아이템 초기화
	
	        
			GameObject[] powerStone = GameObject.FindGameObjectsWithTag("PowerStone");
		
			for(int i =0; i<powerStone.Length; i++){
				
				if(powerStone[i]){Destroy(powerStone[i]);}
			}
			
			//적탄 초기화
	        
			GameObject[] enemyBullet = GameObject.FindGameObjectsWithTag("EnemyBullet");
		
			for(int i =0; i<enemyBullet.Length; i++){
				
				if(enemyBullet[i]){Destroy(enemyBullet[i]);}
			}
			
			//배경 지우기
			Destroy(bgClone);
			//wave 파괴
			clearEachWave();
		
			//게임 클리어 팝업 출력
			
			
			GameObject clearPopUpClone = (GameObject)Instantiate(clearPopUp);
			
			// The popup is handed this wave through WaveScript.
			POPUP_Clear clearSclipt = clearPopUpClone.GetComponent<POPUP_Clear>();
			
			clearSclipt.WaveScript = this;
		}
	
		
	}
	
	/// <summary>
	/// Ends a cleared wave: banks the wave's points and money, moves the stage and wave counters
	/// for the game mode, submits scores, saves, and opens the shop.
	/// </summary>
	public void GoToShop()
	{
		mainUI.fadeInAni();
		
		//info save
		if(UserInfo.gameMode != GlobalValue.GAME_MODE_SURVIVAL){
			// Survival mode does not add the wave's points and money to the saved totals.
			UserInfo.point = UserInfo.point + getPoint;
			UserInfo.money = UserInfo.money + getMoney;
		}
		UserInfo.crrHp = zRobotScript.Hp;
		
		//스테이지 및 웨이브 전송
		if(UserInfo.gameMode == GlobalValue.GAME_MODE_ARCADE){
			// Arcade and story step one wave; passing MODE_BOSSWAVE rolls to wave 1 of the next
			// stage, e.g. the boss wave of stage 2 leads to stage 3 wave 1.
			zRobotScript.CrrWave++;
			if( zRobotScript.CrrWave > GlobalValue.MODE_BOSSWAVE ){
	        	zRobotScript.CrrStage += 1;
	        	zRobotScript.CrrWave = 1;
	        	
	        	// Past stage 5 the counters are pinned at stage 6 wave 11.
	        	if( zRobotScript.CrrStage > 5){
					zRobotScript.CrrStage = 6;
					zRobotScript.CrrWave = 11;
				}
	        }
			
			
			
			UserInfo.stage = zRobotScript.CrrStage;
			UserInfo.wave = zRobotScript.CrrWave;
			
		} else if(UserInfo.gameMode == GlobalValue.GAME_MODE_STORY){
			zRobotScript.CrrWave++;
			if( zRobotScript.CrrWave > GlobalValue.MODE_BOSSWAVE ){
	        	zRobotScript.CrrStage += 1;
	        	zRobotScript.CrrWave = 1;
				if( zRobotScript.CrrStage > 5){
					zRobotScript.CrrStage = 6;
					zRobotScript.CrrWave = 11;
				}
	        }
			UserInfo.storyStage = zRobotScript.CrrStage;
			UserInfo.storyWave = zRobotScript.CrrWave;
		} else if(UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY){
			// Infinity also adds the wave's points to its own total.
			UserInfo.point_Infinity = UserInfo.point_Infinity + getPoint;
			// Infinity steps two waves; passing MODE_BOSSWAVE resets to wave 1, which moves to the
			// next stage, and after stage 5 wraps to stage 1 and raises infinityLevel.
			zRobotScript.CrrWave = zRobotScript.CrrWave + 2;
			if( zRobotScript.CrrWave > GlobalValue.MODE_BOSSWAVE ){
				zRobotScript.CrrWave = 1;
			}	
			if(zRobotScript.CrrWave == 1){

		       	zRobotScript.CrrStage++;
				if( zRobotScript.CrrStage > 5){
					zRobotScript.CrrStage = 1;
					UserInfo.infinityLevel++;
				}
			}
			//정보 저장
			UserInfo.infinityStage = zRobotScript.CrrStage;
			UserInfo.infinityWave = zRobotScript.CrrWave;
		} 
			
			
		
		//	openfeint 점수 보내기
		if(OpenFeintController.openFeint.isUserLoggedIn()) {
			// Scores go to the leaderboards only when a user is logged in; the infinity board only
			// in infinity mode.
			OpenFeintController.openFeint.SubmitScore("LEADERBOARD_ID_POINTS",UserInfo.point);
			if(UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY){
				OpenFeintController.openFeint.SubmitScore("LEADERBOARD_ID_INFINITY",UserInfo.point_Infinity);
			}
		}
		
		//업적 달성 완료신청 하기
		if(UserInfo.ach_Hp_Full_end == 0){
			// Both achievement flags move from 0 to 1; other values are left as they are.
			UserInfo.ach_Hp_Full_end = 1;
		}
		if(UserInfo.ach_Hp_Under100_end == 0){
			UserInfo.ach_Hp_Under100_end = 1;
		}
		
			
			// Saves only after every UserInfo update above, so stage, wave, HP and totals are all
			// written together.
			HSFile.FileWrite();
		
		
		//destroy background music
		Destroy(soundBg);
		
		
		//초기화
	
			
		superMarketTemp = (GameObject)Instantiate(superMarket);
		
		// The shop gets a reference back to this wave.
		shop = superMarketTemp.GetComponent<Shop>();
		shop.WaveScript = this;
		
		
		mainUI.delUIPointMoney();
	
				
	}
	
	
	/// <summary>
	/// Purges the same tagged objects as waitForGameClear plus boss bullets, but sets no game state
	/// and shows no popup; the background and music are checked first because they may already be
	/// gone.
	/// </summary>
	public virtual void ClearWave()
	{
		
			GameObject[] number = GameObject.FindGameObjectsWithTag("Number");
		
			for(int i =0; i<number.Length; i++){
				
				if(number[i]){Destroy(number[i]);}
			}
			
		
			
			GameObject[] zolraBeam = GameObject.FindGameObjectsWithTag("ZolraBeam");
		
			for(int i =0; i<zolraBeam.Length; i++){
				
				if(zolraBeam[i]){Destroy(zolraBeam[i]);}
			}
			
			GameObject[] zolraPower = GameObject.FindGameObjectsWithTag("ZolraPower");
		
			for(int i =0; i<zolraPower.Length; i++){
				
				if(zolraPower[i]){Destroy(zolraPower[i]);}
			}
			
			
			
			GameObject[] blackHole = GameObject.FindGameObjectsWithTag("BlackHole");
		
			for(int i =0; i<blackHole.Length; i++){
				
				if(blackHole[i]){Destroy(blackHole[i]);}
			}
			

			GameObject[] normalEnemy = GameObject.FindGameObjectsWithTag("NormalEnemy");
		
			for(int i =0; i<normalEnemy.Length; i++){
				
				if(normalEnemy[i]){Destroy(normalEnemy[i]);}
			}
			
			
			
			//파워스톤, 에네르기 아이템 초기화
	
	        
			GameObject[] powerStone = GameObject.FindGameObjectsWithTag("PowerStone");
		
			for(int i =0; i<powerStone.Length; i++){
				
				if(powerStone[i]){Destroy(powerStone[i]);}
			}
			
			//적탄 초기화
	        
			GameObject[] enemyBullet = GameObject.FindGameObjectsWithTag("EnemyBullet");
		
			for(int i =0; i<enemyBullet.Length; i++){
				
				if(enemyBullet[i]){Destroy(enemyBullet[i]);}
			}
			
			//보스 탄 초기화
	        
			enemyBullet = GameObject.FindGameObjectsWithTag("BossEnemyBullet");
		
			// The enemyBullet array is reused for the two boss bullet tags.
			for(int i =0; i<enemyBullet.Length; i++){
				
				if(enemyBullet[i]){Destroy(enemyBullet[i]);}
			}
			
			enemyBullet = GameObject.FindGameObjectsWithTag("BossParaBullet");
		
			for(int i =0; i<enemyBullet.Length; i++){
				
				if(enemyBullet[i]){Destroy(enemyBullet[i]);}
			}
			
			//배경 지우기
			if(bgClone){
				Destroy(bgClone);
			}
		
			//배경 음악 지우기
				
			if(soundBg){
				Destroy(soundBg);
			}
			
			
			
			
			mainUI.delUIPointMoney();
			//wave 파괴
			clearEachWave();
			
			
			
			// Ends with a fade in, matching the fade out at the end of initWave.
			mainUI.fadeInAni();
		
	}
	
	/// <summary>
	/// Per-frame driver: advances the clock, arms the power stone, spawns the current second's
	/// scenario column, and schedules the clear.
	/// </summary>
	void Update ()
	{
		
		//시간 측정
		time += Time.deltaTime;
		
		
		//파워 스톤 출력
		if(time > powerStoneLastRespawnTime + powerStoneRespawnTime && isGameState != 3){
			// Stays false once the game state is 3, so no power stone spawns after the clear
			// begins.
			isPowerstoneAble = true;
		}
		
		
		//해당 wave에 대한 웨이브 처리
		//시나리오  출력
	
		if(isScenarioIng){
			
			// Column index is the whole second, e.g. time 4.7 reads column 4 on every frame of
			// that second.
			int second = (int)time;
			
			for(int i =0; i<GlobalEnemy.ENEMYMAX_; i++){
				// A nonzero cell both triggers a spawn and gives its x position.
				if(scenarioTable[i,second] != 0){
					// A 9 in any row ends the scenario instead of spawning.
					if(scenarioTable[i,second] == 9){
	 					
	 					//시나리오 끝났다.
	 					isScenarioIng = false;
	 				}
					else{
						
						//파워스톤이면
						if(isPowerstoneAble){
							// The power stone carrier spawns at height 1 instead of 0, then the
							// timer restarts from now.
							Instantiate (waveEnemy[i], new Vector3(scenarioTable[i,second], 1, -1), transform.rotation);
							isPowerstoneAble = false;
							powerStoneLastRespawnTime = time;
						}
						//적 a
						else{
							Instantiate (waveEnemy[i], new Vector3(scenarioTable[i,second], 0, -1), transform.rotation);
						}
						// Zeroing the cell stops the same spawn repeating on later frames within
						// that second.
						scenarioTable[i,second] = 0;
						// The robot counts live enemies; the clear below waits for this to drop
						// below one.
						zRobotScript.CrrEnemyNum ++;
					}
				}
			}
		
		}
		
		//시나리오가 종료되면 스테이지 클리어 처리
		if(isScenarioIng == false && zRobotScript.CrrEnemyNum < 1 && isGameOver == false && gameOver == false){
			
			// Clear comes 3 seconds after the last enemy is gone.
			gameOver = true;
			StartCoroutine(waitForGameClear (3));
		}
	
	
	}
		
	
	/// <summary>
	/// Reads IsPause before flipping it: paused restores timeScale 1, running sets 0.
	/// </summary>
	protected void GamePause()
	{
		if(zRobotScript.IsPause){
			Time.timeScale = 1;
   		}else{
   			Time.timeScale= 0;
   		}
   		

		zRobotScript.IsPause = !zRobotScript.IsPause;
		
	}
		
	/// <summary>
	/// Rows are enemy kinds and columns whole seconds; subclasses assign a clone because Update
	/// overwrites cells with zero.
	/// </summary>
	protected int[,]scenarioTable;	//시나리오
	
	/// <summary>
	/// Stone textures and attack case names, indexed red, yellow, blue, then jewel, filled in
	/// initWave.
	/// </summary>
	protected Texture[] stoneTexture = new Texture[4];
	
	protected string[] stoneCase = new string[4];
}
