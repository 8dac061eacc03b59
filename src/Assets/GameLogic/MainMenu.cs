/*
 * Runs the title screen as a Wave. Awake clones the menu prefab, looks up its child parts by path
 * and starts the intro animations. Update raycasts each new left click against tagged menu
 * colliders: the settings and sound buttons flip UserInfo flags, swap icons and save through
 * HSFile, while the story and challenge buttons aim the robot arm, fire a short burst and, after a
 * delay, destroy the menu and set isGameState.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class MainMenu : Wave {
	public GameObject mainMenu; 
	public GameObject bullet; 
	
	private GameObject zRobotBg;
	private GameObject settingMenu;	
	
	private GameObject zRobotArm;
	private GameObject spawnPoint;
	
	private GameObject collBox;
	
	private Animation mainAni;
	private Animation settingAni;
	private Animation zRobotAni;
	
	/// <summary>
	/// isSetting records whether the settings panel is open, so the next click plays the opposite
	/// animation; once isSelect is true, Update ignores all later clicks.
	/// </summary>
	private bool isSetting = false;
	private bool isSelect = false;
	
	private Vector3 storyPosition = new Vector3(-1.20f, 0.07f, 9);
	private Vector3 chalPosition = new Vector3(-1.04f, -0.50f, 9);
	private Vector3 rankPosition = new Vector3(-1.85f, -1.54f, 9);
	private Vector3 achPosition = new Vector3(-0.81f, -1.32f, 9);

	
	private void Awake(){
		
		fadeInInitial();
		isGameState = 100;
		// The prefab reference is overwritten by its clone, which is renamed "mainMenu" so the
		// absolute Find paths below resolve; without the rename they return null and the
		// GetComponent calls throw.
		mainMenu = (GameObject)Instantiate(mainMenu);
		mainMenu.name = "mainMenu";
		
		
		settingMenu = GameObject.Find("/mainMenu/main_setting");
		zRobotBg = GameObject.Find("/mainMenu/ZROBOT_bg");
		
		zRobotAni = zRobotBg.GetComponent<Animation>();
		zRobotAni.Play("jumpidle");
		
		zRobotArm = GameObject.Find("/mainMenu/ZROBOT_bg/z_r_body/ZROBOT_arm/z_arm_a2/z_arm_a1-1");
		spawnPoint = GameObject.Find("/mainMenu/ZROBOT_bg/z_r_body/ZROBOT_arm/z_arm_a2/z_arm_a1-1/gungun/spawnPoint");
		spawnPoint.active = false;
		
		collBox = GameObject.Find("/mainMenu/CollBox");
		
		mainAni = mainMenu.GetComponent<Animation>();
		settingAni = settingMenu.GetComponent<Animation>();
		
		zRobot = GameObject.Find("ZROBOT");
		
		zRobotScript = zRobot.GetComponent<ZRobot>();
		zRobotScript.IsControl = false;
		zRobotScript.WaveScript = this;
		

		mainAni.Play("intro");
		
		soundBg = (GameObject)Instantiate(soundBg);	
		
		soundBg.transform.parent = this.gameObject.transform;
		
	}
	
	
	
	/// <summary>
	/// Fires count bullets from spawnPoint, 0.05 s apart after the first wait, by restarting itself
	/// with count-1 until it reaches 0. The impulse points against the angle: for -10 it is about
	/// (-9.85, 1.74, 0), left and slightly up.
	/// </summary>
	IEnumerator waitForFire(float waitTime,int count,float angle){
		yield return new WaitForSeconds(waitTime);
		if(count>0) {
			GameObject bulletClone = (GameObject)Instantiate(bullet ,spawnPoint.transform.position, Quaternion.Euler(0,0,angle));
			bulletClone.rigidbody.AddForce(Mathf.Cos(angle * Mathf.Deg2Rad)*-10,Mathf.Sin(angle * Mathf.Deg2Rad)*-10,0,ForceMode.Impulse);
			StartCoroutine(waitForFire(0.05f,count-1,angle));
		}
	}

	
	/// <summary>
	/// Together with the 0.5 s passed from Update and the fixed 0.8 s below, the menu is destroyed
	/// and isGameState set to 13 about 1.3 s after the click; the challenge pair does the same with
	/// 14.
	/// </summary>
	IEnumerator waitForStoryAni(float waitTime){
		yield return new WaitForSeconds(waitTime);
		mainAni.Play("story");
		StartCoroutine(waitForGoStory(0.8f));
	}
	
	IEnumerator waitForGoStory(float waitTime){
		yield return new WaitForSeconds(waitTime);
		Destroy( this.mainMenu );
		isGameState = 13;
	}
	
	IEnumerator waitForChalAni(float waitTime){
		yield return new WaitForSeconds(waitTime);
		mainAni.Play("chal");
		StartCoroutine(waitForGoChal(0.8f));
	}
	
	IEnumerator waitForGoChal(float waitTime){
		yield return new WaitForSeconds(waitTime);
		Destroy( this.mainMenu );
		isGameState = 14;
	}
	
	// Update is called once per frame
	void Update () {
	
		// GetMouseButtonDown is true only on the press frame, and the ray reaches 10 units. A
		// GameObject has one tag, so at most one branch below runs per click.
		if(Input.GetMouseButtonDown(0) && !isSelect) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit, 10)) {	
				// 1 means on and any other value counts as off, so both 0 and 2 switch to 1; the
				// new choice is saved at once.
				if(hit.collider.gameObject.CompareTag("UI_1")){
					BGMLoop bgm = soundBg.GetComponent<BGMLoop>();
					Texture2D texture;
					if(UserInfo.isBgm==1) {
						UserInfo.isBgm=0;				
						bgm.StopSound();						
						texture = Resources.Load("MainMenu/main_setting.fbm/main_bgmBT_off") as Texture2D;
					}else{
						UserInfo.isBgm=1;
						bgm.StartSound();					
						texture = Resources.Load("MainMenu/main_setting.fbm/main_bgmBT") as Texture2D;
					}				
						
					hit.collider.gameObject.renderer.material.SetTexture("_MainTex",texture);
					HSFile.FileWrite();					
				}
				
				if(hit.collider.gameObject.CompareTag("UI_2")){
					Texture2D texture;
					if(UserInfo.isSound==1) {
						UserInfo.isSound=0;				
						texture = Resources.Load("MainMenu/main_setting.fbm/main_soundBT_off") as Texture2D;
					}else{
						UserInfo.isSound=1;
						texture = Resources.Load("MainMenu/main_setting.fbm/main_soundBT") as Texture2D;
					}				
					hit.collider.gameObject.renderer.material.SetTexture("_MainTex",texture);
					HSFile.FileWrite();					
				}
				
				if(hit.collider.gameObject.CompareTag("MAINMENU_STORY")) {
					zRobotArm.transform.rotation = Quaternion.Euler(0,0,-10);
					collBox.transform.position = storyPosition;
					
	    			StartCoroutine(waitForFire(0,5,-10));
					StartCoroutine(waitForStoryAni(0.5f));
					// Bullets tagged EnemyBullet are cleared before the menu leaves; the check
					// skips entries already destroyed.
					GameObject[] enemyBullet = GameObject.FindGameObjectsWithTag("EnemyBullet");				
					for(int i=0;i<enemyBullet.Length;i++) {							
						if(enemyBullet[i]) {
							Destroy(enemyBullet[i]);
						}
					}
					isSelect = true;

				}
				
				if(hit.collider.gameObject.CompareTag("MAINMENU_ACH")) {
					zRobotArm.transform.rotation = Quaternion.Euler(0,0,20);
					collBox.transform.position = achPosition;
					
					// isPause is raised only for the duration of the launch call.
					UserInfo.isPause=true;
					OpenFeintController.openFeint.LaunchAchievements();
					UserInfo.isPause=false;
				}
				
				if(hit.collider.gameObject.CompareTag("MAINMENU_RANK")) {
					zRobotArm.transform.rotation = Quaternion.Euler(0,0,20);
					collBox.transform.position = rankPosition;
					UserInfo.isPause=true;
					OpenFeintController.openFeint.LaunchLeaderboards();
					UserInfo.isPause=false;
				}
				
				if(hit.collider.gameObject.CompareTag("MAINMENU_CHAL")) {
					zRobotArm.transform.rotation = Quaternion.Euler(0,0,5);
					collBox.transform.position = chalPosition;
					StartCoroutine(waitForFire(0,5,5));
					StartCoroutine(waitForChalAni(0.5f));
					GameObject[] enemyBullet = GameObject.FindGameObjectsWithTag("EnemyBullet");				
					for(int i=0;i<enemyBullet.Length;i++) {							
						if(enemyBullet[i]) {
							Destroy(enemyBullet[i]);
						}
					}
					isSelect = true;

				}
				
				// The animation is picked before isSetting flips, so the first press plays "open"
				// and the next "close". Both icons are rebuilt from freshly read UserInfo flags on
				// every toggle.
				if(hit.collider.gameObject.CompareTag("MAINMENU_SET")) {
					if(isSetting) {
						settingAni.Play("close");
					} else {
						settingAni.Play("open");
					}
					HSFile.FileRead();
					Texture2D texture;
					GameObject button = GameObject.Find("mainMenu/main_setting/main_soundBT");
					if(UserInfo.isSound==1) {
						texture = Resources.Load("MainMenu/main_setting.fbm/main_soundBT") as Texture2D;
					}else{
						texture = Resources.Load("MainMenu/main_setting.fbm/main_soundBT_off") as Texture2D;
					}
					button.renderer.material.SetTexture("_MainTex", texture);
					
					button = GameObject.Find("mainMenu/main_setting/main_bgmBT");
					if(UserInfo.isBgm==1) {
						texture = Resources.Load("MainMenu/main_setting.fbm/main_bgmBT") as Texture2D;
					}else{
						texture = Resources.Load("MainMenu/main_setting.fbm/main_bgmBT_off") as Texture2D;
					}
					
					button.renderer.material.SetTexture("_MainTex", texture);
					
					isSetting = !isSetting;
				}
			}
		}
		
		
	}
}
