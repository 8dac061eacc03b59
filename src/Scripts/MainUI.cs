/*
 * Manages the in-game HUD: digit displays for points, money, weapon levels and HP built by
 * HSNumber under the uiUp and uiDown bars, three power-stone slots, a special button with four
 * colored UV animations, gun lock covers and the black fade view. The point value shown depends on
 * UserInfo.gameMode: survival, infinity, or story for any other mode. Callers redraw numbers
 * through setUIPointMoney, UpdatePoint or UpDateHp and clear them with delUIPointMoney.
 * PopUpGameOver saves HP and opens the game-over popup for the current mode, wired to the wave
 * script found on Main Camera.
 */
using UnityEngine;

public class MainUI : MonoBehaviour 
{
	//gameOverts
	public GameObject popupGameover;
	public GameObject popupInfinityGameover;
	public GameObject popupSurvivalGameover; // survival mode
	
	private GameObject gunLock1;
	private GameObject gunLock2;
	private GameObject gunLock3;
	
	private GameObject ui_Button;
	private GameObject ui_Slot1;
	private GameObject ui_Slot2;
	private GameObject ui_Slot3;
	
	private GameObject[] ui_Slot;
	
	public GameObject number;
	public GameObject startPopUp;
	
	private GameObject blackView;
	private BlackView blackViewScript;
	
	public Texture redOn;
	public Texture greenOn;
	public Texture blueOn;
	public Texture violetOn;
	
	public Texture redStone;
	public Texture greenStone;
	public Texture blueStone;
	private Texture[] stoneTexture;
	
	private UVAnimation redAni;
	private UVAnimation greenAni;
	private UVAnimation blueAni;
	private UVAnimation violetAni;
	
	private GameObject[] pointNumber = new GameObject[10];
	private GameObject[] moneyNumber = new GameObject[10];
	
	private GameObject[] gun1Level = new GameObject[10];
	private GameObject[] gun2Level = new GameObject[10];
	private GameObject[] gun3Level = new GameObject[10];
	private GameObject[] gun4Level = new GameObject[10];
	
	private GameObject[] maxHp = new GameObject[10];
	private GameObject[] crrHp = new GameObject[10];
	
	private GameObject uiUp;
	private GameObject uiDown;
	
	private Wave wave;
	private ZRobot zRobotScript;
	
	/// <summary>
	/// Static, so shared by every instance; in this class it only gates UpDateHp.
	/// </summary>
	public static bool isUiAble = true;

	public ZRobot ZRobotScript {
		get { return zRobotScript; }
		set { zRobotScript = value; }
	}
	
	void Awake() 
	{
		zRobotScript = GameObject.Find("ZROBOT").GetComponent<ZRobot>();
		
		ui_Button = GameObject.Find("/UI_down/game_UI_redBT");
		// All four color animations live on the same button; ChangeSpecialButton stops the others
		// before starting one, so only one plays at a time.
		redAni = ui_Button.AddComponent("UVAnimation") as UVAnimation;
		redAni.initAnimation(ui_Button, redOn, 2, 2, 1.0f);
		greenAni = ui_Button.AddComponent("UVAnimation") as UVAnimation;
		greenAni.initAnimation(ui_Button, greenOn, 2, 2, 1.0f);
		blueAni = ui_Button.AddComponent("UVAnimation") as UVAnimation;
		blueAni.initAnimation(ui_Button, blueOn, 2, 2, 1.0f);
		violetAni = ui_Button.AddComponent("UVAnimation") as UVAnimation;
		violetAni.initAnimation(ui_Button, violetOn, 2, 2, 1.0f);
		
		ui_Slot1 = GameObject.Find("/UI_up/PowerStoneSlot1");
		ui_Slot2 = GameObject.Find("/UI_up/PowerStoneSlot2");
		ui_Slot3 = GameObject.Find("/UI_up/PowerStoneSlot3");
		
		ui_Slot = new GameObject[]{ui_Slot1, ui_Slot2,ui_Slot3};
		
		// Order red, green, blue means stone index 0, 1 and 2 in ChangePowerStoneSlot select those
		// textures.
		stoneTexture = new Texture[]{redStone, greenStone, blueStone};
		
		// gunLock1 to gunLock3 map to GunLock2 to GunLock4, covering weapons 2 to 4.
		gunLock1 = GameObject.Find("/UI_down/GunLock2");
		gunLock2 = GameObject.Find("/UI_down/GunLock3");
		gunLock3 = GameObject.Find("/UI_down/GunLock4");
		
		uiUp = GameObject.Find("UI_up");
		uiDown = GameObject.Find("UI_down");
		
		blackView = GameObject.Find("BlackView");
		blackViewScript = blackView.GetComponent<BlackView>();
		
		// The no-argument overload hides all three stone slots at start.
		ChangePowerStoneSlot();
	}

	public void UpDateHp() 
	{
		// Current HP is redrawn only while isUiAble is true; otherwise the old digits stay.
		if(isUiAble) {
			// UP
			HSNumber.updateNumberWithParent(uiUp, number, crrHp, zRobotScript.Hp, new Vector3(2.29f, 2.29f, 8.0f), 0.1f, 1);
		}
	}
	
	public void UpdatePoint() 
	{
		// Survival and infinity keep their own point totals, so the value drawn follows the active
		// mode.
		if(UserInfo.gameMode == GlobalValue.GAME_MODE_SURVIVAL) {	// 서바이벌
			HSNumber.updateNumberWithParent(uiUp, number, pointNumber, UserInfo.point_Survival, new Vector3(-1.91f, 2.31f, 8.0f), 0.1f, 1);
		} else if (UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY) {	// 무한
			HSNumber.updateNumberWithParent(uiUp, number, pointNumber, UserInfo.point_Infinity, new Vector3(-1.91f, 2.31f, 8.0f), 0.1f, 1);
		} else {	// 스토리
			HSNumber.updateNumberWithParent(uiUp, number, pointNumber, UserInfo.point, new Vector3(-1.91f, 2.31f, 8.0f), 0.1f, 1);
		}
	}
	
	public void setUIPointMoney() 
	{
		if(UserInfo.gameMode == GlobalValue.GAME_MODE_SURVIVAL) {	// 서바이벌
			HSNumber.updateNumberWithParent(uiUp, number, pointNumber, UserInfo.point_Survival, new Vector3(-1.91f, 2.31f, 8.0f), 0.1f, 1);
		} else if (UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY) {	// 무한
			HSNumber.updateNumberWithParent(uiUp, number, pointNumber, UserInfo.point_Infinity, new Vector3(-1.91f, 2.31f, 8.0f), 0.1f, 1);
		} else {	// 스토리
			HSNumber.updateNumberWithParent(uiUp, number, pointNumber, UserInfo.point, new Vector3(-1.91f, 2.31f, 8.0f), 0.1f, 1);
		}
		
		// Money, the four weapon levels, max HP and current HP are redrawn on every call, along
		// with the mode's points.
		HSNumber.updateNumberWithParent(uiUp, number, moneyNumber, UserInfo.money, new Vector3(-3.5f, 2.31f, 8.0f), 0.1f, 1);
		HSNumber.updateNumberWithParent(uiDown, number, gun1Level, UserInfo.weapon_1_Level, new Vector3(-2.71f, -2.35f, 8.0f), 0.1f, 1);
		HSNumber.updateNumberWithParent(uiDown, number, gun2Level, UserInfo.weapon_2_Level, new Vector3(-1.95f, -2.35f, 8.0f), 0.1f, 1);
		HSNumber.updateNumberWithParent(uiDown, number, gun3Level, UserInfo.weapon_3_Level, new Vector3(-1.19f, -2.35f, 8.0f), 0.1f, 1);
		HSNumber.updateNumberWithParent(uiDown, number, gun4Level, UserInfo.weapon_4_Level, new Vector3(-0.42f, -2.35f, 8.0f), 0.1f, 1);
		HSNumber.updateNumberWithParent(uiUp, number, maxHp, UserInfo.maxHp, new Vector3(2.03f, 2.29f, 8.0f), 0.1f, -1);
		HSNumber.updateNumberWithParent(uiUp, number, crrHp, zRobotScript.Hp, new Vector3(2.29f, 2.29f, 8.0f), 0.1f, 1);
	}
	
	/// <summary>
	/// Removes every digit set that setUIPointMoney draws; call it before tearing down or
	/// rebuilding the HUD.
	/// </summary>
	public void delUIPointMoney() 
	{
		HSNumber.delNumber(pointNumber);
		HSNumber.delNumber(moneyNumber);
		HSNumber.delNumber(gun1Level);
		HSNumber.delNumber(gun2Level);
		HSNumber.delNumber(gun3Level);
		HSNumber.delNumber(gun4Level);
		
		HSNumber.delNumber(maxHp);
		HSNumber.delNumber(crrHp);
	}
	
	public void ChangePowerStoneSlot() 
	{
		for( int i = 0; i < 3; i++) {
			ui_Slot[i].active = false;
		}
	}
	
	/// <summary>
	/// Shows the first count slots, each textured by stoneCase[i] as an index into stoneTexture;
	/// e.g. count 2 with stoneCase {2, 0} shows blue then red and hides slot 3. stoneCase needs at
	/// least count entries, each 0 to 2, and a count above 3 just shows all three.
	/// </summary>
	public void ChangePowerStoneSlot(int count, int[] stoneCase) 
	{
		for( int i = 0; i < 3; i++) {
			if( i < count) {
				ui_Slot[i].active = true;
				ui_Slot[i].renderer.material.SetTexture("_MainTex", stoneTexture[stoneCase[i]]);
			} else {
				ui_Slot[i].active = false;
			}
		}
	}
	/// <summary>
	/// kind 5 hides the button, 0 plays red, 1 violet, 2 blue and 3 green; any other value changes
	/// nothing.
	/// </summary>
	public void ChangeSpecialButton(int kind) 
	{
		if(kind == 5) {
			ui_Button.active = false;
		} else if(kind == 0) {
			ui_Button.active = true;
			greenAni.stop();
			blueAni.stop();
			violetAni.stop();
			redAni.start();
		} else if(kind == 1) {
			ui_Button.active = true;
			redAni.stop();
			blueAni.stop();
			greenAni.stop();
			violetAni.start();
		} else if(kind == 2) {
			ui_Button.active = true;
			redAni.stop();
			greenAni.stop();
			violetAni.stop();
			blueAni.start();
		} else if(kind == 3) {
			ui_Button.active = true;
			redAni.stop();
			violetAni.stop();
			blueAni.stop();
			greenAni.start();
		}
	}
	
	public void PopUpGameOver() 
	{
		// Current HP goes into UserInfo and is saved before the popup appears.
		UserInfo.crrHp = zRobotScript.Hp;
		HSFile.FileWrite();

		GameObject gameOverPrefab;
		GameObject waveObject = GameObject.Find("Main Camera");
		// The popup gets its wave reference from the Wave_control on Main Camera.
		Wave_control waveControl = waveObject.GetComponent<Wave_control>();

		if(UserInfo.gameMode == GlobalValue.GAME_MODE_SURVIVAL) {	// 서바이벌
			gameOverPrefab = Instantiate(popupSurvivalGameover) as GameObject;
			POPUP_Result UIResult = gameOverPrefab.GetComponent<POPUP_Result>();
			UIResult.WaveScript = waveControl.WaveScript;
		} else if(UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY) {	// 무한
			gameOverPrefab = Instantiate(popupInfinityGameover) as GameObject;
			UI_GAMEOVER_Infinity UIInfinity = gameOverPrefab.GetComponent<UI_GAMEOVER_Infinity>();
			UIInfinity.WaveScript = waveControl.WaveScript;
		} else {	// 스토리
			gameOverPrefab = Instantiate(popupGameover) as GameObject;
			UI_GAMEOVER UIOver = gameOverPrefab.GetComponent<UI_GAMEOVER>();
			UIOver.WaveScript = waveControl.WaveScript;
		}
	}
	

	/// <summary>
	/// Lock covers follow the stage: below 2 all three show, below 3 only the first is removed,
	/// below 4 the first two, and from 4 on none; e.g. stage 3 hides gunLock1 and gunLock2.
	/// </summary>
	public void setGunLock() 
	{
		if (UserInfo.stage < 2) {
			gunLock1.active = true;
			gunLock2.active = true;
			gunLock3.active = true;
		} else if (UserInfo.stage < 3) {
			gunLock1.active = false;
			gunLock2.active = true;
			gunLock3.active = true;
		} else if (UserInfo.stage < 4) {
			gunLock1.active = false;
			gunLock2.active = false;
			gunLock3.active = true;
		} else {
			gunLock1.active = false;
			gunLock2.active = false;
			gunLock3.active = false;
		}
	}
	
	/// <summary>
	/// Fades are passed straight to the BlackView found in Awake.
	/// </summary>
	public void fadeInAni() 
	{
		blackViewScript.fadeInAni();
	}
	
	public void fadeOutAni() {
		blackViewScript.fadeOutAni();
	}

	public void PopUpStartMessage() 
	{
		Instantiate(startPopUp);
	}
}
