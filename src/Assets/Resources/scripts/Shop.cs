/*
 * Runs the shop screen shown between play sessions. The player spends UserInfo.money on four gun
 * upgrades, on maximum HP, on heal speed and on repair, and the shop redraws its digits, gauges
 * and button textures after each change. Awake finds the scene objects by "/Shop/..." paths, loads
 * textures and draws the gun 1 tab. Update raycasts each tap from the main camera. Mouse-down
 * shows the pressed look, and mouse-up restores textures and then acts. selectGun, isUpgradeAble
 * and the HP button flags carry state between frames. Leaving clears every digit array and
 * destroys the shop, which needs the Wave reference from WaveScript.
 */
using UnityEngine;
using System.Collections;

public class Shop : MonoBehaviour {
	
	public GameObject shopBgm;
	/// <summary>
	/// Found by name in Awake. Its ZRobot component has control switched off while the shop is
	/// open, and its Hp is set whenever HP is bought or repaired.
	/// </summary>
	private GameObject zRobot;
	public GameObject number;
	public GameObject numberGreen;
	public GameObject numberYellow;
	
	public GameObject selectBar;
	public GameObject gunImage;
	public GameObject gunText;
	public GameObject moneyAni;
	public GameObject att2PopUp;
	public GameObject cool2PopUp;
	
	public GameObject goldSound;
	public GameObject selectSound;
	public GameObject cashShop;
	
	/// <summary>
	/// Each array holds the digit objects for one on-screen value and is passed to every HSNumber
	/// set, update or delete call for that value. All of them are deleted before the shop destroys
	/// itself.
	/// </summary>
	private GameObject[] pointNumber = new GameObject[10];
	private GameObject[] moneyNumber = new GameObject[10];
	private GameObject[] autoLevelNumber = new GameObject[10];
	private GameObject[] needMoneyNumber = new GameObject[10];
	private GameObject[] needNextMoneyNumber = new GameObject[10];
	private GameObject[] crrGunLevelNumber = new GameObject[10];
	private GameObject[] crrHp = new GameObject[10];
	private GameObject[] maxHp = new GameObject[10];
	private GameObject[] hpUpgradeMoney = new GameObject[10];
	private GameObject[] hpUpgradeMoneyNext = new GameObject[10];
	private GameObject[] healUpgradeMoney = new GameObject[10];
	private GameObject[] healUpgradeMoneyNext = new GameObject[10];
	private GameObject[] repairMoney = new GameObject[10]; 
	
	/// <summary>
	/// Plain gun pictures, shown when a tab is chosen and that gun has not been bought during this
	/// shop visit.
	/// </summary>
	private Texture2D gunModel1Tex;  
	private Texture2D gunModel2Tex;  
	private Texture2D gunModel3Tex;  
	private Texture2D gunModel4Tex;  
	
	/// <summary>
	/// Upgraded gun pictures. One is shown right after a purchase, and again on later selection
	/// once the matching isGunNUp flag is set.
	/// </summary>
	private Texture2D gunModel1Tex_up;  
	private Texture2D gunModel2Tex_up;  
	private Texture2D gunModel3Tex_up;  
	private Texture2D gunModel4Tex_up;  
	
	public Texture2D gun1Tex;
	public Texture2D gun2Tex;
	public Texture2D gun3Tex;
	public Texture2D gun4Tex;
	public Texture2D hpTex;
	
	/// <summary>
	/// Pressed or highlighted textures loaded in Awake. Their unpressed counterparts come from the
	/// inspector fields above or from the Resources loads in Awake.
	/// </summary>
	private Texture2D gun1Tex_on;
	private Texture2D gun2Tex_on;
	private Texture2D gun3Tex_on;
	private Texture2D gun4Tex_on;
	private Texture2D hpTex_on;
	
	private Texture2D mainTex;
	private Texture2D nextTex;
	private Texture2D upgradeTex;
	private Texture2D buygoldTex;
	private Texture2D att2Tex;
	private Texture2D cool2Tex;
	
	private Texture2D mainTex_on;
	private Texture2D nextTex_on;
	private Texture2D upgradeTex_on;
	private Texture2D buygoldTex_on;
	private Texture2D att2Tex_on;
	private Texture2D cool2Tex_on;
	
	/// <summary>
	/// Put on the upgrade button whenever the current tab cannot be bought, either because money is
	/// short or because the level cap is reached.
	/// </summary>
	private Texture2D upgradeTex_lock;
	
	private GameObject gun1;
	private GameObject gun2;
	private GameObject gun3;
	private GameObject gun4;
	private GameObject hp;
	
	private GameObject main;
	private GameObject next;
	private GameObject upgrade;
	private GameObject buygold;
	private GameObject att2;
	private GameObject cool2;
	private GameObject attx2;
	private GameObject coolx2;
	
	/// <summary>
	/// These hold the scene objects GunLock2, GunLock3 and GunLock4. Awake turns them on or off
	/// from UserInfo.stage.
	/// </summary>
	private GameObject gunLock1;
	private GameObject gunLock2;
	private GameObject gunLock3;
	
	/// <summary>
	/// Ten gauge boxes each, found as shop_05_damage0..9 and shop_05_speed_on0..9. Only upDateGage
	/// retextures them.
	/// </summary>
	private GameObject[] redBoxes;
	private GameObject[] blueBoxes;
	
	private GameObject hpBar;
	
	public Texture2D redBox;
	public Texture2D blueBox;
	public Texture2D blackBox;
	
	/// <summary>
	/// The HP panel. It is moved to depth 9.6 when the HP tab is chosen and to -8.5 when any gun
	/// tab is chosen.
	/// </summary>
	private GameObject hpCenter;
	private GameObject hpButton1;
	private GameObject hpButton2;
	private GameObject hpButton3;
	
	/// <summary>
	/// The two unpressed HP textures are read from the buttons' own materials in Awake. Whatever
	/// the scene assigned there is the look that mouse-up restores.
	/// </summary>
	private Texture2D hpRepairTex;
	private Texture2D hpUpgradeTex;
	public Texture2D hpRepairTex_on;
	public Texture2D hpUpgradeTex_on;
	public Texture2D hpRepairTex_lock;
	public Texture2D hpUpgradeTex_lock;
	/// <summary>
	/// Start true and are changed only by checkPossibleUpgrade, which only ever sets them false.
	/// While a flag is false, mouse-up skips restoring that button's texture and tapping it buys
	/// nothing.
	/// </summary>
	private bool isButton1Able = true;
	private bool isButton2Able = true;
	private bool isButton3Able = true;
	
	/// <summary>
	/// Set when a gun is bought during this visit, so that reselecting its tab shows the upgraded
	/// picture instead of the plain one.
	/// </summary>
	private bool isGun1Up = false;
	private bool isGun2Up = false;
	private bool isGun3Up = false;
	private bool isGun4Up = false;
	
	/// <summary>
	/// Level cap shared by all four guns. A second, next-step price is drawn only while the level
	/// is below maxLevel - 1, which is 39.
	/// </summary>
	private int maxLevel = 40;
	
	/// <summary>
	/// Y target of the last selectBar tween. It starts at 1.04, which is not in barPosition, so the
	/// first moveBar call always starts a tween.
	/// </summary>
	private float barDestination = 1.04f;
	/// <summary>
	/// Decides whether tapping the upgrade button attempts a purchase. It is recomputed on each gun
	/// tab switch and after each gun purchase, and forced false on the HP tab.
	/// </summary>
	private bool isUpgradeAble = true;
	/// <summary>
	/// Y positions for selectBar, indexed by selectGun: 0 to 3 for the gun tabs and 4 for the HP
	/// tab.
	/// </summary>
	private float[] barPosition;
	private GameObject levelBarButton;
	
	private ZRobot zRobotScript;
	private Wave wave;
	/// <summary>
	/// Current tab: 0 to 3 for guns 1 to 4, and 4 for the HP panel. It defaults to 0, matching the
	/// gun 1 view that Awake draws.
	/// </summary>
	private int selectGun;

	void Awake() {
		
		// Survival points are cleared on every shop visit. Infinity points are cleared only when
		// wave 1, stage 1 and level 2 are all current.
		if(UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY){
			if(UserInfo.infinityWave == 1 && UserInfo.infinityStage == 1 && UserInfo.infinityLevel == 2)
				UserInfo.point_Infinity = 0;
		} else if(UserInfo.gameMode == GlobalValue.GAME_MODE_SURVIVAL){
			UserInfo.point_Survival = 0;
		}
			
		// Saves UserInfo before anything else runs here. HSFile.FileRead further down reloads it
		// before any numbers are drawn.
		HSFile.FileWrite();
		Wave.fadeInInitial();
		
		// Swaps the prefab reference for a live instance parented to the shop, so destroying the
		// shop also destroys this music object.
		shopBgm = (GameObject)Instantiate(shopBgm);
		shopBgm.transform.parent = gameObject.transform;
		zRobot = GameObject.Find("ZROBOT");
		// Throws if no object named ZROBOT exists, because GetComponent is called on the result of
		// Find.
		zRobotScript = zRobot.GetComponent<ZRobot>();
		zRobotScript.IsControl = false;
		// Every GameObject.Find below uses a path beginning with "/Shop", so this rename has to
		// come before them.
		gameObject.name = "Shop";
		
		levelBarButton = GameObject.Find("/Shop/shop_05_lv_up");
		hpBar = GameObject.Find("/Shop/game_UI_hp");
		
		hpCenter = GameObject.Find("/Shop/shop_UI_android_sel2");
		
		Vector3 hpBarScale = hpBar.transform.localScale;
		
		// Fill ratio of the HP bar; for example, 750 / 1000 gives 0.75. The float casts stop
		// integer division from truncating the ratio to 0.
		hpBarScale.x = (float)UserInfo.crrHp / (float)UserInfo.maxHp;
		
		hpBar.transform.localScale = hpBarScale;
		
		gun1 = GameObject.Find("/Shop/shop_01_bt_gun01");
		gun2 = GameObject.Find("/Shop/shop_01_bt_gun02");
		gun3 = GameObject.Find("/Shop/shop_01_bt_gun03");
		gun4 = GameObject.Find("/Shop/shop_01_bt_gun04");
		hp = GameObject.Find("/Shop/shop_01_bt_gun05");
		
		main = GameObject.Find("/Shop/shop_05_bt_main");
		next = GameObject.Find("/Shop/shop_05_bt_next");
		upgrade = GameObject.Find("/Shop/shop_05_bt_upgrade");
		buygold = GameObject.Find("/Shop/shop_05_bt_cashshop");
		att2 = GameObject.Find("/Shop/shop_05_bt_x2");
		cool2 = GameObject.Find("/Shop/shop_05_bt_max");
		attx2 = GameObject.Find("/Shop/attx2");
		coolx2 = GameObject.Find("/Shop/coolx2");
		
		hpButton1 = GameObject.Find("/Shop/shop_UI_android_sel2/shop_armor_upgrade_hp");
		hpButton2 = GameObject.Find("/Shop/shop_UI_android_sel2/shop_armor_upgrade_auto");
		hpButton3 = GameObject.Find("/Shop/shop_UI_android_sel2/shop_armor_repair");
		
		// hpButton2 also uses the upgrade texture as its normal look, as the mouse-up reset shows.
		hpRepairTex = hpButton3.renderer.material.GetTexture("_MainTex") as Texture2D;
		hpUpgradeTex = hpButton1.renderer.material.GetTexture("_MainTex") as Texture2D;
		
		redBoxes = new GameObject[10];
		blueBoxes = new GameObject[10];
		
		string buffer;
		
		// Suffixes 0 to 9 match the ten boxes that upDateGage's loop paints.
		for(int i = 0; i < 10; i++){
			buffer = "/Shop/shop_05_damage" + i;
			redBoxes[i] = GameObject.Find(buffer);
			buffer = "/Shop/shop_05_speed_on" + i;
			blueBoxes[i] = GameObject.Find(buffer);
		}
		
		// Can run before the Resources loads below, because it only uses the inspector textures
		// redBox, blueBox and blackBox.
		upDateGage(1);
		
		gunModel1Tex = Resources.Load("Shop/ETC/shop_05_gun1") as Texture2D;
		gunModel2Tex = Resources.Load("Shop/ETC/shop_05_gun2") as Texture2D;
		gunModel3Tex = Resources.Load("Shop/ETC/shop_05_gun3") as Texture2D;
		gunModel4Tex = Resources.Load("Shop/ETC/shop_05_gun4") as Texture2D;
		
		gunModel1Tex_up = Resources.Load("Shop/shop_UI_android.fbm/shop_05_gun1_up") as Texture2D;
		gunModel2Tex_up = Resources.Load("Shop/shop_UI_android.fbm/shop_05_gun2_up") as Texture2D;
		gunModel3Tex_up = Resources.Load("Shop/shop_UI_android.fbm/shop_05_gun3_up") as Texture2D;
		gunModel4Tex_up = Resources.Load("Shop/shop_UI_android.fbm/shop_05_gun4_up") as Texture2D;
		
		gun1Tex_on = Resources.Load("UI/BT/game_UI_gunBT_01_on") as Texture2D;
		gun2Tex_on = Resources.Load("UI/BT/game_UI_gunBT_02_on") as Texture2D;
		gun3Tex_on = Resources.Load("UI/BT/game_UI_gunBT_03_on") as Texture2D;
		gun4Tex_on = Resources.Load("UI/BT/game_UI_gunBT_04_on") as Texture2D;
		hpTex_on = Resources.Load("Shop/shop_UI_android.fbm/shop_UI_armorBT_on") as Texture2D;
		
		mainTex = Resources.Load("Shop/shop_UI_android.fbm/shop_05_bt_main") as Texture2D;
		nextTex = Resources.Load("Shop/shop_UI_android.fbm/shop_05_bt_next") as Texture2D;
		upgradeTex = Resources.Load("Shop/shop_UI_android.fbm/shop_05_bt_upgrade") as Texture2D;
		buygoldTex = Resources.Load("Shop/shop_UI_android.fbm/shop_05_bt_cashshop") as Texture2D;
		att2Tex = Resources.Load("Shop/shop_UI_android.fbm/shop_05_bt_x2") as Texture2D;
		cool2Tex = Resources.Load("Shop/shop_UI_android.fbm/shop_05_bt_max") as Texture2D;
		
		mainTex_on = Resources.Load("Shop/shop_UI_android.fbm/shop_05_bt_main_on") as Texture2D;
		nextTex_on = Resources.Load("Shop/shop_UI_android.fbm/shop_05_bt_next_on") as Texture2D;
		upgradeTex_on = Resources.Load("Shop/shop_UI_android.fbm/shop_05_bt_upgrade_on") as Texture2D;
		buygoldTex_on = Resources.Load("Shop/shop_UI_android.fbm/shop_05_bt_cashshop_on") as Texture2D;
		att2Tex_on = Resources.Load("Shop/shop_UI_android.fbm/shop_05_bt_x2_on") as Texture2D;
		cool2Tex_on = Resources.Load("Shop/shop_UI_android.fbm/shop_05_bt_max_on") as Texture2D;
		
		upgradeTex_lock = Resources.Load("Shop/shop_UI_android.fbm/shop_05_bt_upgrade_lock") as Texture2D;
			
		main.renderer.material.SetTexture("_MainTex", mainTex);
		next.renderer.material.SetTexture("_MainTex", nextTex);
		buygold.renderer.material.SetTexture("_MainTex", buygoldTex);
		att2.renderer.material.SetTexture("_MainTex", att2Tex);
		cool2.renderer.material.SetTexture("_MainTex", cool2Tex);
			
		// Reloads UserInfo so the digits drawn next reflect the saved file.
		HSFile.FileRead();
		
		// Survival shows 0 because point_Survival was cleared above. Infinity shows
		// point_Infinity, and every other mode shows point.
		if(UserInfo.gameMode == GlobalValue.GAME_MODE_SURVIVAL){
			HSNumber.setNumber(number, pointNumber, 0, new Vector3(-2.04f, 2.145f, 9.5f), 0.1f, 1);
		} else if(UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY){
			HSNumber.setNumber(number, pointNumber, UserInfo.point_Infinity, new Vector3(-2.04f, 2.145f, 9.5f), 0.1f, 1);
		} else	{
			HSNumber.setNumber(number, pointNumber, UserInfo.point, new Vector3(-2.04f, 2.145f, 9.5f), 0.1f, 1);
		}
		HSNumber.setNumber(number, moneyNumber, UserInfo.money, new Vector3(-2.04f, 1.8f, 9.5f), 0.1f, 1);
		HSNumber.setNumber(number, autoLevelNumber, UserInfo.healSpeed, new Vector3(0.7f, 1.87f, 9.5f), 0.1f, 1);
		// Gun 1 costs level * 100, so level 7 costs 700. The following price, 800, is drawn only
		// while the level is below 39, since at 39 the next step would reach the cap.
		if(UserInfo.weapon_1_Level < maxLevel){
			HSNumber.setNumber(numberYellow, needMoneyNumber, UserInfo.weapon_1_Level * 100, new Vector3(-0.5f, -0.87f, 9.5f), 0.2f, -1, new Vector3(0.13f, 0.2f, 1.0f));
			if(UserInfo.weapon_1_Level < maxLevel - 1){
				HSNumber.setNumber(numberYellow, needNextMoneyNumber, (UserInfo.weapon_1_Level + 1) * 100, new Vector3(-0.93f, -1.29f, 9.5f), 0.1f, -1);
			}
			// The upgrade button starts unlocked only when money covers the current price.
			if(UserInfo.weapon_1_Level * 100 <= UserInfo.money){
				upgrade.renderer.material.SetTexture("_MainTex", upgradeTex);
				isUpgradeAble = true;
			} else {
				upgrade.renderer.material.SetTexture("_MainTex", upgradeTex_lock);
				isUpgradeAble = false;
			}
		} else {
			HSNumber.delNumber(needNextMoneyNumber);
			upgrade.renderer.material.SetTexture("_MainTex", upgradeTex_lock);
			isUpgradeAble = false;
		}
		
		HSNumber.setNumber(number, crrHp, UserInfo.crrHp, new Vector3(1.72f, 2.087f, 9.5f), 0.1f, 1, new Vector3(0.05f, 0.07f, 1.0f));
		HSNumber.setNumber(number, maxHp, UserInfo.maxHp, new Vector3(1.45f, 2.087f, 9.5f), 0.1f, -1, new Vector3(0.05f, 0.07f, 1.0f));
		
		// Places the level marker for gun 1, because the shop opens on that tab.
		moveLevelButton(UserInfo.weapon_1_Level);
		
		gunLock1 = GameObject.Find("/Shop/GunLock2");
		gunLock2 = GameObject.Find("/Shop/GunLock3");
		gunLock3 = GameObject.Find("/Shop/GunLock4");
		
		// Stage decides the locks. Below 2, all three stay on. At 2 the first is removed, at 3 the
		// first two, and at 4 or above all three.
		if(UserInfo.stage < 2) {
			gunLock1.active = true;
			gunLock2.active = true;
			gunLock3.active = true;
		}else if(UserInfo.stage < 3) {
			gunLock1.active = false;
			gunLock2.active = true;
			gunLock3.active = true;
		}else if(UserInfo.stage < 4) {
			gunLock1.active = false;
			gunLock2.active = false;
			gunLock3.active = true;
		}else {
			gunLock1.active = false;
			gunLock2.active = false;
			gunLock3.active = false;
		}
		
		// Filled this late because nothing in Awake calls moveBar.
		barPosition = new float[]{1.21658f, 0.59f, -0.027612f, -0.65726f, -1.3924f};
		
		Wave.fadeInInitial();
		// The cooldown button is hidden on gun 1's tab, matching checkX2Image(0), which never
		// shows the cooldown marker.
		cool2.active = false;
		checkX2Image(0);
	}
	
	/// <summary>
	/// Slides selectBar vertically to the slot for a tab; positionNum must be 0 to 4.
	/// </summary>
	private void moveBar(int positionNum) {
		
		// Repeated taps on the same tab start no new tween because the stored target already
		// matches.
		if(barDestination == barPosition[positionNum]){
			return;
		}
		
		// Stops any running tween on selectBar so two MoveTo tweens never drive it at once, then
		// starts a 0.2 second linear move.
		iTween.Stop(selectBar);
		Hashtable iHash = new Hashtable();
		iHash.Add("y", barPosition[positionNum]);
		iHash.Add("time", 0.2f);
		iHash.Add("easetype", "linear");
		
		iTween.MoveTo(selectBar, iHash);
		
		// Stores the target rather than the bar's current position, so a tap made during the tween
		// compares against where the bar is heading.
		barDestination = barPosition[positionNum];
	}
	
	/// <summary>
	/// Redraws the money digits using the same position and parameters Awake used for moneyNumber.
	/// Inside this class, the same update is written out inline after each purchase.
	/// </summary>
	public void UpdateShopMoney() {
		
		HSNumber.updateNumber(number, moneyNumber, UserInfo.money, new Vector3(-2.04f, 1.8f, 9.5f), 0.1f, 1);
	}
	
	/// <summary>
	/// Moves the level marker by a fixed step per level, x = 2.85 - 0.05452205 * level. Level 1
	/// sits near 2.795 and level 40 near 0.669. The level digits are redrawn at the marker's x and
	/// a fixed y of -1.3.
	/// </summary>
	private void moveLevelButton(int level){
		
		Vector3 buttonPosition = levelBarButton.transform.position;
		buttonPosition.x = 2.85f - 0.05452205f * level;
		levelBarButton.transform.position = buttonPosition;
		
		HSNumber.updateNumber(numberGreen, crrGunLevelNumber, level, new Vector3(buttonPosition.x, -1.3f, 9.5f), 0.1f, 0);
	}
	
	/// <summary>
	/// Fills the gauges for gun kind 1 to 4. Red is a per-gun value converted to boxes by value /
	/// 50 + 1, while blue is already a box count. The loop lights at most 10 boxes of each colour
	/// and paints the rest black.
	/// </summary>
	private void upDateGage(int gunKind) {
		
		int redGauge = 0;
		int blueGauge = 0;
		
		switch(gunKind){
		case 1://기본
			// Level 1 gives (1+4)*6 = 30, which becomes 1 red box. Level 40 gives 264, which
			// becomes 6 red boxes. Blue always stays empty.
			redGauge = (UserInfo.weapon_1_Level + 4) * 6;
			blueGauge = 0;
			break;
			
		case 2://연발
			// Level 10 gives (10+4-5)*6 = 54, which becomes 2 red boxes, and blue is 3 + 1 = 4.
			redGauge = (UserInfo.weapon_2_Level + 4 - UserInfo.weapon_2_Level/2) * 6;
			blueGauge = 3 + UserInfo.weapon_2_Level/10;
			break;
			
		case 3://대형
			// Level 1 gives 50, which becomes 2 red boxes, and blue is 5.
			redGauge = 40 + UserInfo.weapon_3_Level * 10;
			blueGauge = 5 + UserInfo.weapon_3_Level/10;
			break;
			
		case 4://수류탄
			// Level 1 gives (25+5)*2 = 60, which becomes 2 red boxes, and blue is 4.
			redGauge = (25 + UserInfo.weapon_4_Level * 5) * 2;
			blueGauge = 4 + UserInfo.weapon_4_Level/10;
			break;
		}
		
		// Integer division: values 0 to 49 light one box and 50 to 99 light two. Any other gunKind
		// leaves red at 0, so exactly one red box and no blue are shown.
		redGauge = redGauge/50 + 1;
		
		for(int i = 0; i < 10; i++){
			
			if(i < redGauge){
				redBoxes[i].renderer.material.SetTexture("_MainTex", redBox);
			} else {
				redBoxes[i].renderer.material.SetTexture("_MainTex", blackBox);
			}
				
			if(i < blueGauge){
				blueBoxes[i].renderer.material.SetTexture("_MainTex", blueBox);
			} else {
				blueBoxes[i].renderer.material.SetTexture("_MainTex", blackBox);
			}
			
		}
		
	}
	
	/// <summary>
	/// Shows the attx2 and coolx2 markers when the matching attack or cooling level in UserInfo
	/// equals 2. kind follows selectGun from 0 to 3. Kind 0 always hides coolx2, and any other kind
	/// leaves both markers unchanged.
	/// </summary>
	public void checkX2Image(int kind){

		switch(kind){
			case 0:
				if(UserInfo.attackLevel1 == 2){
					attx2.active = true;
				} else {
					attx2.active = false;
				}
				coolx2.active= false;

				break;
			case 1:
				if(UserInfo.attackLevel2 == 2){
					attx2.active = true;
				} else {
					attx2.active = false;
				}
				if(UserInfo.coollingLevel2 == 2){
					coolx2.active= true;
				} else {
					coolx2.active= false;
				}
				break;
			case 2:
				if(UserInfo.attackLevel3 == 2){
					attx2.active = true;
				} else {
					attx2.active = false;
				}
				if(UserInfo.coollingLevel3 == 2){
					coolx2.active= true;
				} else {
					coolx2.active= false;
				}
				break;
			case 3:
				if(UserInfo.attackLevel4 == 2){
					attx2.active = true;
				} else {
					attx2.active = false;
				}
				if(UserInfo.coollingLevel4 == 2){
					coolx2.active= true;
				} else {
					coolx2.active= false;
				}
				break;
		}
	}
		
	
	/// <summary>
	/// Refreshes the HP panel. It locks each of the three HP buttons whose purchase is no longer
	/// possible, then redraws current HP, max HP, all prices and heal speed.
	/// </summary>
	private void checkPossibleUpgrade() {
		
		// HP upgrade price: maxHp 1000 gives step 1 and costs 100, and maxHp 2500 gives step 16
		// and costs 1600.
		int hpStep = UserInfo.maxHp/100-9;
		int hpNeedMoney = hpStep * 100;
		
		
		// Locks at the 5000 cap or when money is short. These checks only lock and never unlock,
		// so a button stays locked for the rest of this shop instance.
		if(UserInfo.maxHp >= 5000 || UserInfo.money - hpNeedMoney < 0){
			isButton1Able = false;
			hpButton1.renderer.material.SetTexture("_MainTex", hpUpgradeTex_lock);
		}
		
		// Heal speed costs healSpeed * 500 and stops at 10.
		if(UserInfo.healSpeed >= 10 || UserInfo.money - UserInfo.healSpeed * 500<0){
			isButton2Able = false;
			hpButton2.renderer.material.SetTexture("_MainTex", hpUpgradeTex_lock);
		}
		
		// Repair costs maxHp / 10, and the button also locks when HP is already full.
		if(UserInfo.money - UserInfo.maxHp/10<0 || UserInfo.maxHp == UserInfo.crrHp){
			isButton3Able = false;
			hpButton3.renderer.material.SetTexture("_MainTex", hpRepairTex_lock);
		}
		
		HSNumber.updateNumber(number, crrHp, UserInfo.crrHp, new Vector3(1.72f, 2.087f, 9.5f), 0.1f, 1, new Vector3(0.05f, 0.07f, 1.0f));
		HSNumber.updateNumber(number, maxHp, UserInfo.maxHp, new Vector3(1.45f, 2.087f, 9.5f), 0.1f, -1, new Vector3(0.05f, 0.07f, 1.0f));
		
		// At 5000 no HP price is drawn. At 4900 only the current price, 4000, is drawn, since one
		// more step would pass the cap.
		if(UserInfo.maxHp >= 5000){
			HSNumber.delNumber(hpUpgradeMoney);
			HSNumber.delNumber(hpUpgradeMoneyNext);
		} else {
			if(UserInfo.maxHp == 4900){
				HSNumber.updateNumber(numberYellow, hpUpgradeMoney, hpNeedMoney, new Vector3(-0.1f, 0.96f, 9.7f), 0.19f, 1, new Vector3(0.14f, 0.2f, 1.0f));
				HSNumber.delNumber(hpUpgradeMoneyNext);
			} else {
				HSNumber.updateNumber(numberYellow, hpUpgradeMoney, hpNeedMoney, new Vector3(-0.1f, 0.96f, 9.7f), 0.19f, 1, new Vector3(0.14f, 0.2f, 1.0f));

				// Price of the step after this one; maxHp 1000 shows 200 here.
				hpStep = hpStep + 1;
				hpNeedMoney = hpStep * 100;
				
				
				HSNumber.updateNumber(number, hpUpgradeMoneyNext, hpNeedMoney, new Vector3(-1.8f, 0.65f, 9.7f), 0.1f, 1, new Vector3(0.06f, 0.07f, 1.0f));
			}
		}
		
		// Heal speed above 9 draws no prices. At exactly 9 it draws only the current price, 4500.
		if(UserInfo.healSpeed > 9){
			HSNumber.delNumber(healUpgradeMoney);
			HSNumber.delNumber(healUpgradeMoneyNext);
		} else {
			if(UserInfo.healSpeed == 9){
				HSNumber.updateNumber(numberYellow, healUpgradeMoney, UserInfo.healSpeed * 500, new Vector3(-0.1f, 0.04f, 9.7f), 0.19f, 1, new Vector3(0.14f, 0.2f, 1.0f));
				HSNumber.delNumber(healUpgradeMoneyNext);
			} else {
				HSNumber.updateNumber(numberYellow, healUpgradeMoney, UserInfo.healSpeed * 500, new Vector3(-0.1f, 0.04f, 9.7f), 0.19f, 1, new Vector3(0.14f, 0.2f, 1.0f));
				HSNumber.updateNumber(number, healUpgradeMoneyNext, (UserInfo.healSpeed + 1) * 500, new Vector3(-1.8f, -0.28f, 9.7f), 0.1f, 1,  new Vector3(0.06f, 0.07f, 1.0f));
			}
		}
		
		// Repair price, for example 120 at maxHp 1200.
		HSNumber.updateNumber(numberYellow, repairMoney, UserInfo.maxHp/10, new Vector3(-0.1f, -0.9f, 9.7f), 0.19f, 1, new Vector3(0.14f, 0.2f, 1.0f));
		HSNumber.updateNumber(number, autoLevelNumber, UserInfo.healSpeed, new Vector3(0.7f, 1.87f, 9.5f), 0.1f, 1);
	}
	
	/// <summary>
	/// Clears the five HP-panel price displays. Every gun tab calls it before drawing gun data, and
	/// both exits call it before Destroy.
	/// </summary>
	private void delHpCenterNumber() {
		HSNumber.delNumber(hpUpgradeMoney);
		HSNumber.delNumber(hpUpgradeMoneyNext);
		HSNumber.delNumber(healUpgradeMoney);
		HSNumber.delNumber(healUpgradeMoneyNext);
		HSNumber.delNumber(repairMoney);
	}
	
	void Update () {
		
		// On release, each button gets its normal texture back, undoing the pressed look from
		// mouse-down, and only then does the action run. Locked upgrade and HP buttons are skipped
		// so their lock textures stay. Tab buttons are not reset, so the chosen tab keeps its
		// highlight.
		if(Input.GetMouseButtonUp(0)){

			next.renderer.material.SetTexture("_MainTex", nextTex);
			if(isUpgradeAble){
				upgrade.renderer.material.SetTexture("_MainTex", upgradeTex);
			}
			att2.renderer.material.SetTexture("_MainTex", att2Tex);
			cool2.renderer.material.SetTexture("_MainTex", cool2Tex);
			main.renderer.material.SetTexture("_MainTex", mainTex);
			buygold.renderer.material.SetTexture("_MainTex", buygoldTex);
			if(isButton1Able)
				hpButton1.renderer.material.SetTexture("_MainTex", hpUpgradeTex);
			if(isButton2Able)
				hpButton2.renderer.material.SetTexture("_MainTex", hpUpgradeTex);
			if(isButton3Able)
				hpButton3.renderer.material.SetTexture("_MainTex", hpRepairTex);
			
			Ray ray;
			
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
			RaycastHit hit;
		
			// Only colliders within 10 units of the main camera count, and the tag of the first
			// hit picks the action.
			if(Physics.Raycast(ray, out hit, 10.0f)){
			
				if(hit.collider.gameObject.CompareTag("UI_Next")){
				
					// Sets the state wave uses once the shop closes: survival 15, infinity 0,
					// arcade stage 6 ends the cut scene and goes to ready, and anything else 0.
					// wave is assigned only through WaveScript, so this throws if that was never
					// set.
					if(UserInfo.gameMode == GlobalValue.GAME_MODE_SURVIVAL){
						wave.IsGameState = 15;
					} else if (UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY){
						wave.IsGameState = 0;
					} else if(UserInfo.stage == 6 && UserInfo.gameMode == GlobalValue.GAME_MODE_ARCADE){
						wave.EndCutScene();
						wave.IsGameState = GlobalValue.GAME_STATE_READY;
					} else {
						wave.IsGameState = 0;
					}
					
					// Every digit array is cleared before the shop object is destroyed.
					HSNumber.delNumber(pointNumber);
					HSNumber.delNumber(moneyNumber);
					HSNumber.delNumber(autoLevelNumber);
					HSNumber.delNumber(needMoneyNumber);
					HSNumber.delNumber(needNextMoneyNumber);
					HSNumber.delNumber(crrGunLevelNumber);
					HSNumber.delNumber(crrHp);
					HSNumber.delNumber(maxHp);
					
					delHpCenterNumber();

					Destroy(gameObject);
				} else if(hit.collider.gameObject.CompareTag("UI_UpGradeButton")){
				
					// False on the HP tab, so the switch below never sees selectGun 4.
					if(isUpgradeAble){
					
						switch(selectGun){
						case 0:

							// Level 5 with enough money pays 500 and becomes level 6. Afterwards
							// 600 is drawn as the price and 700 as the following one.
							if(UserInfo.weapon_1_Level < maxLevel){
								if(UserInfo.money - UserInfo.weapon_1_Level * 100 >= 0){
									UserInfo.money -= UserInfo.weapon_1_Level * 100;
									UserInfo.weapon_1_Level++;
									isGun1Up = true;
									
									gunImage.renderer.material.SetTexture("_MainTex", gunModel1Tex_up);
									
									// Grows the gun picture from 1.4 times its size back to normal
									// over 0.2 seconds with a spring ease.
									Hashtable iHash = new Hashtable();
									iHash.Add("time", 0.2f);
									iHash.Add("scale", new Vector3(1.4f, 1.4f, 1.0f));
									iHash.Add("easetype", "spring");
									
									iTween.ScaleFrom(gunImage, iHash);
									
									Instantiate(moneyAni, new Vector3(-0.1f, -0.9f, 9.7f), Quaternion.Euler(0, 0, 0));
									Instantiate(goldSound);
								}
							
								// Price, lock state and next price are recomputed for the current
								// level whether or not money was spent.
								if(UserInfo.weapon_1_Level < maxLevel){
									HSNumber.updateNumber(numberYellow, needMoneyNumber, UserInfo.weapon_1_Level * 100, new Vector3(-0.5f, -0.87f, 9.5f), 0.2f, -1, new Vector3(0.13f, 0.2f, 1.0f));
									if(UserInfo.weapon_1_Level * 100 <= UserInfo.money){
										upgrade.renderer.material.SetTexture("_MainTex", upgradeTex);
										isUpgradeAble = true;
									} else {
										upgrade.renderer.material.SetTexture("_MainTex", upgradeTex_lock);
										isUpgradeAble = false;
									}
									if(UserInfo.weapon_1_Level < maxLevel - 1){
										HSNumber.updateNumber(numberYellow, needNextMoneyNumber, (UserInfo.weapon_1_Level + 1) * 100, new Vector3(-0.93f, -1.29f, 9.5f), 0.1f, -1);
									} else {
										HSNumber.delNumber(needNextMoneyNumber);
									}
								} else {
									// Reached when this purchase hit the cap: the price is removed
									// and the button locked.
									upgrade.renderer.material.SetTexture("_MainTex", upgradeTex_lock);
									HSNumber.delNumber(needMoneyNumber);
									isUpgradeAble = false;
								}
								
								moveLevelButton(UserInfo.weapon_1_Level);
								
								upDateGage(1);
							} else {
								upgrade.renderer.material.SetTexture("_MainTex", upgradeTex_lock);
								isUpgradeAble = false;
							}
							break;
						case 1:
							// Gun 2 costs (level + 1) * 100, one step above gun 1, so level 5
							// costs 600.
							if(UserInfo.weapon_2_Level < maxLevel){
								if(UserInfo.money - (UserInfo.weapon_2_Level + 1) * 100 >= 0){
									UserInfo.money -= (UserInfo.weapon_2_Level + 1) * 100;
									UserInfo.weapon_2_Level++;
									isGun2Up = true;
									
									gunImage.renderer.material.SetTexture("_MainTex", gunModel2Tex_up);
									
									Hashtable iHash = new Hashtable();
									iHash.Add("time", 0.2f);
									iHash.Add("scale", new Vector3(1.4f, 1.4f, 1.0f));
									iHash.Add("easetype", "spring");
									
									iTween.ScaleFrom(gunImage, iHash);
									
									Instantiate(moneyAni, new Vector3(-0.1f, -0.9f, 9.8f), Quaternion.Euler(0, 0, 0));
									Instantiate(goldSound);
								}
								
								if(UserInfo.weapon_2_Level < maxLevel){
									HSNumber.updateNumber(numberYellow, needMoneyNumber, (UserInfo.weapon_2_Level + 1) * 100, new Vector3(-0.5f, -0.87f, 9.5f), 0.2f, -1, new Vector3(0.13f, 0.2f, 1.0f));
									if((UserInfo.weapon_2_Level + 1) * 100 <= UserInfo.money){
										upgrade.renderer.material.SetTexture("_MainTex", upgradeTex);
										isUpgradeAble = true;
									} else {
										upgrade.renderer.material.SetTexture("_MainTex", upgradeTex_lock);
										isUpgradeAble = false;
									}
									if(UserInfo.weapon_2_Level < maxLevel - 1){
										HSNumber.updateNumber(numberYellow, needNextMoneyNumber, (UserInfo.weapon_2_Level + 2) * 100, new Vector3(-0.93f, -1.29f, 9.5f), 0.1f, -1);
									} else {
										HSNumber.delNumber(needNextMoneyNumber);
									}
								} else {
									upgrade.renderer.material.SetTexture("_MainTex", upgradeTex_lock);
									HSNumber.delNumber(needMoneyNumber);
									isUpgradeAble = false;
								}
								
								moveLevelButton(UserInfo.weapon_2_Level);
								
								upDateGage(2);
							} else {
								upgrade.renderer.material.SetTexture("_MainTex", upgradeTex_lock);
								isUpgradeAble = false;
							}
							break;
						case 2:
							if(UserInfo.weapon_3_Level < maxLevel){
								// Gun 3 costs 300 + (level - 1) * 200: level 1 costs 300 and level
								// 4 costs 900. The next price, 300 + level * 200, is the same
								// formula one level up.
								if(UserInfo.money - (300 + (UserInfo.weapon_3_Level - 1) * 200) >= 0){
									UserInfo.money -= 300 + (UserInfo.weapon_3_Level - 1) * 200;
									UserInfo.weapon_3_Level++;
									isGun3Up = true;
									
									gunImage.renderer.material.SetTexture("_MainTex", gunModel3Tex_up);
									
									Hashtable iHash = new Hashtable();
									iHash.Add("time", 0.2f);
									iHash.Add("scale", new Vector3(1.4f, 1.4f, 1.0f));
									iHash.Add("easetype", "spring");
									
									iTween.ScaleFrom(gunImage, iHash);
									
									Instantiate(moneyAni, new Vector3(-0.1f, -0.9f, 9.8f), Quaternion.Euler(0, 0, 0));
									Instantiate(goldSound);
								}
								
								if(UserInfo.weapon_3_Level < maxLevel){
									HSNumber.updateNumber(numberYellow, needMoneyNumber, 300 + (UserInfo.weapon_3_Level - 1) * 200, new Vector3(-0.5f, -0.87f, 9.5f), 0.2f, -1, new Vector3(0.13f, 0.2f, 1.0f));
									if(300 + (UserInfo.weapon_3_Level - 1) * 200 <= UserInfo.money){
										upgrade.renderer.material.SetTexture("_MainTex", upgradeTex);
										isUpgradeAble = true;
									} else {
										upgrade.renderer.material.SetTexture("_MainTex", upgradeTex_lock);
										isUpgradeAble = false;
									}
									if(UserInfo.weapon_3_Level < maxLevel - 1){
										HSNumber.updateNumber(numberYellow, needNextMoneyNumber, 300 + UserInfo.weapon_3_Level * 200, new Vector3(-0.93f, -1.29f, 9.5f), 0.1f, -1);
									} else {
										HSNumber.delNumber(needNextMoneyNumber);
									}
								} else {
									upgrade.renderer.material.SetTexture("_MainTex", upgradeTex_lock);
									HSNumber.delNumber(needMoneyNumber);
									isUpgradeAble = false;
								}
								
								moveLevelButton(UserInfo.weapon_3_Level);
								
								upDateGage(3);
							} else {
								upgrade.renderer.material.SetTexture("_MainTex", upgradeTex_lock);
								isUpgradeAble = false;
							}
							break;
						case 3:
							if(UserInfo.weapon_4_Level < maxLevel){
								// Gun 4 costs 400 + (level - 1) * 300: level 1 costs 400 and level
								// 5 costs 1600.
								if(UserInfo.money - (400 + (UserInfo.weapon_4_Level - 1) * 300) >= 0){
									UserInfo.money -= 400 + (UserInfo.weapon_4_Level - 1) * 300;
									UserInfo.weapon_4_Level++;
									isGun4Up = true;
									
									gunImage.renderer.material.SetTexture("_MainTex", gunModel4Tex_up);
									
									Hashtable iHash = new Hashtable();
									iHash.Add("time", 0.2f);
									iHash.Add("scale", new Vector3(1.4f, 1.4f, 1.0f));
									iHash.Add("easetype", "spring");
									
									iTween.ScaleFrom(gunImage, iHash);
									
									Instantiate(moneyAni, new Vector3(-0.1f, -0.9f, 9.8f), Quaternion.Euler(0, 0, 0));
									Instantiate(goldSound);
								}
								
								if(UserInfo.weapon_4_Level < maxLevel){
									HSNumber.updateNumber(numberYellow, needMoneyNumber, 400 + (UserInfo.weapon_4_Level - 1) * 300, new Vector3(-0.5f, -0.87f, 9.5f), 0.2f, -1, new Vector3(0.13f, 0.2f, 1.0f));
									if(400 + (UserInfo.weapon_4_Level - 1) * 300 <= UserInfo.money){
										upgrade.renderer.material.SetTexture("_MainTex", upgradeTex);
										isUpgradeAble = true;
									} else {
										upgrade.renderer.material.SetTexture("_MainTex", upgradeTex_lock);
										isUpgradeAble = false;
									}
									if(UserInfo.weapon_4_Level < maxLevel - 1){
										HSNumber.updateNumber(numberYellow, needNextMoneyNumber, 400 + UserInfo.weapon_4_Level * 300, new Vector3(-0.93f, -1.29f, 9.5f), 0.1f, -1);
									} else {
										HSNumber.delNumber(needNextMoneyNumber);
									}
								} else {
									upgrade.renderer.material.SetTexture("_MainTex", upgradeTex_lock);
									HSNumber.delNumber(needMoneyNumber);
									isUpgradeAble = false;
								}
								
								moveLevelButton(UserInfo.weapon_4_Level);
								
								upDateGage(4);
							} else {
								upgrade.renderer.material.SetTexture("_MainTex", upgradeTex_lock);
								isUpgradeAble = false;
							}
							break;
						}
						// Runs after any gun branch, even when nothing was bought, so the money
						// digits and the saved file follow UserInfo.
						HSNumber.updateNumber(number, moneyNumber, UserInfo.money, new Vector3(-2.04f, 1.8f, 9.5f), 0.1f, 1);
						
						HSFile.FileWrite();
					}
				} else if(hit.collider.gameObject.CompareTag("UI_CashShop")){
					// Opens the cash shop on top; the money digits are not redrawn here.
					Instantiate(cashShop);
				} else if(hit.collider.gameObject.CompareTag("UI_Repair")) {
				} else if(hit.collider.gameObject.CompareTag("UI_HpCenter")) {
					
					// Places the HP panel at depth 9.6; every gun tab moves it back to -8.5.
					hpCenter.transform.position = new Vector3(hpCenter.transform.position.x, hpCenter.transform.position.y, 9.6f);
					
					// Gun upgrades do not apply on this tab. selectGun 4 also picks the fifth bar
					// slot.
					upgrade.renderer.material.SetTexture("_MainTex", upgradeTex_lock);
					isUpgradeAble = false;
					
					selectGun = 4;
					
					checkPossibleUpgrade();
					
					moveBar(selectGun);
				} else if(hit.collider.gameObject.CompareTag("UI_Gun1")){
					
					// Gun 1 hides the cooldown button, while the other gun tabs show it.
					cool2.active = false;
					
					// HP prices are cleared and the panel moved away before this gun's data is
					// drawn.
					delHpCenterNumber();
					hpCenter.transform.position = new Vector3(hpCenter.transform.position.x, hpCenter.transform.position.y, -8.5f);
					
					selectGun = 0;
					
					checkX2Image(selectGun);
					
					if(isGun1Up){
						gunImage.renderer.material.SetTexture("_MainTex", gunModel1Tex_up);
					} else {
						gunImage.renderer.material.SetTexture("_MainTex", gunModel1Tex);
					}
					
					// The title texture is loaded from Resources on every tap of this tab.
					gunText.renderer.material.SetTexture("_MainTex", Resources.Load("Shop/shop_UI_android_sel.fbm/shop_05_gun1_title") as Texture2D);
					
					if(UserInfo.weapon_1_Level < maxLevel){
						HSNumber.updateNumber(numberYellow, needMoneyNumber, UserInfo.weapon_1_Level * 100, new Vector3(-0.5f, -0.87f, 9.5f), 0.2f, -1, new Vector3(0.13f, 0.2f, 1.0f));
						if(UserInfo.weapon_1_Level * 100 <= UserInfo.money){
							upgrade.renderer.material.SetTexture("_MainTex", upgradeTex);
							isUpgradeAble = true;
						} else {
							upgrade.renderer.material.SetTexture("_MainTex", upgradeTex_lock);
							isUpgradeAble = false;
						}
					} else {
						HSNumber.delNumber(needMoneyNumber);
						upgrade.renderer.material.SetTexture("_MainTex", upgradeTex_lock);
						isUpgradeAble = false;
					}
					
					moveLevelButton(UserInfo.weapon_1_Level);
					
					// A second price is drawn only below level 39, the same rule used after a
					// purchase.
					if(UserInfo.weapon_1_Level < maxLevel - 1){
						HSNumber.updateNumber(numberYellow, needNextMoneyNumber, (UserInfo.weapon_1_Level + 1) * 100, new Vector3(-0.93f, -1.29f, 9.5f), 0.1f, -1);
					} else {
						HSNumber.delNumber(needNextMoneyNumber);
					}
					
					moveBar(selectGun);
					
					upDateGage(1);
					
				} else if(hit.collider.gameObject.CompareTag("UI_Gun2")){
					
					cool2.active = true;
					
					delHpCenterNumber();
					hpCenter.transform.position = new Vector3(hpCenter.transform.position.x, hpCenter.transform.position.y, -8.5f);
					
					selectGun = 1;
					
					checkX2Image(selectGun);
					
					if(isGun2Up){
						gunImage.renderer.material.SetTexture("_MainTex", gunModel2Tex_up);
					} else {
						gunImage.renderer.material.SetTexture("_MainTex", gunModel2Tex);
					}
					
					gunText.renderer.material.SetTexture("_MainTex", Resources.Load("Shop/shop_UI_android_sel.fbm/shop_05_gun2_title") as Texture2D);
					
					if(UserInfo.weapon_2_Level < maxLevel){
						HSNumber.updateNumber(numberYellow, needMoneyNumber, (UserInfo.weapon_2_Level + 1) * 100, new Vector3(-0.5f, -0.87f, 9.5f), 0.2f, -1, new Vector3(0.13f, 0.2f, 1.0f));
						if((UserInfo.weapon_2_Level + 1) * 100 <= UserInfo.money){
							upgrade.renderer.material.SetTexture("_MainTex", upgradeTex);
							isUpgradeAble = true;
						} else {
							upgrade.renderer.material.SetTexture("_MainTex", upgradeTex_lock);
							isUpgradeAble = false;
						}
					} else {
						HSNumber.delNumber(needMoneyNumber);
						upgrade.renderer.material.SetTexture("_MainTex", upgradeTex_lock);
						isUpgradeAble = false;
					}
					
					moveLevelButton(UserInfo.weapon_2_Level);
					
					if(UserInfo.weapon_2_Level < maxLevel - 1){
						HSNumber.updateNumber(numberYellow, needNextMoneyNumber, (UserInfo.weapon_2_Level + 2) * 100, new Vector3(-0.93f, -1.29f, 9.5f), 0.1f, -1);
					} else {
						HSNumber.delNumber(needNextMoneyNumber);
					}
					
					moveBar(selectGun);
					
					upDateGage(2);
					
				} else if(hit.collider.gameObject.CompareTag("UI_Gun3")){
					
					cool2.active = true;
					
					delHpCenterNumber();
					hpCenter.transform.position = new Vector3(hpCenter.transform.position.x, hpCenter.transform.position.y, -8.5f);
					
					selectGun = 2;
					
					checkX2Image(selectGun);
					
					moveLevelButton(UserInfo.weapon_3_Level);
					
					if(isGun3Up){
						gunImage.renderer.material.SetTexture("_MainTex", gunModel3Tex_up);
					} else {
						gunImage.renderer.material.SetTexture("_MainTex", gunModel3Tex);
					}
					
					gunText.renderer.material.SetTexture("_MainTex", Resources.Load("Shop/shop_UI_android_sel.fbm/shop_05_gun3_title") as Texture2D);
					
					if(UserInfo.weapon_3_Level < maxLevel){
						HSNumber.updateNumber(numberYellow, needMoneyNumber, 300 + (UserInfo.weapon_3_Level - 1) * 200, new Vector3(-0.5f, -0.87f, 9.5f), 0.2f, -1, new Vector3(0.13f, 0.2f, 1.0f));
						if(300 + (UserInfo.weapon_3_Level - 1) * 200 <= UserInfo.money){
							upgrade.renderer.material.SetTexture("_MainTex", upgradeTex);
							isUpgradeAble = true;
						} else {
							upgrade.renderer.material.SetTexture("_MainTex", upgradeTex_lock);
							isUpgradeAble = false;
						}
					} else {
						HSNumber.delNumber(needMoneyNumber);
						upgrade.renderer.material.SetTexture("_MainTex", upgradeTex_lock);
						isUpgradeAble = false;
					}
					
					if(UserInfo.weapon_3_Level < maxLevel - 1){
						HSNumber.updateNumber(numberYellow, needNextMoneyNumber, 300 + UserInfo.weapon_3_Level * 200, new Vector3(-0.93f, -1.29f, 9.5f), 0.1f, -1);
					} else {
						HSNumber.delNumber(needNextMoneyNumber);
					}
					
					moveBar(selectGun);
					
					upDateGage(3);
					
				} else if(hit.collider.gameObject.CompareTag("UI_Gun4")){
					
					cool2.active = true;
					
					delHpCenterNumber();
					hpCenter.transform.position = new Vector3(hpCenter.transform.position.x, hpCenter.transform.position.y, -8.5f);
					
					selectGun = 3;
					
					checkX2Image(selectGun);
					
					if(isGun4Up){
						gunImage.renderer.material.SetTexture("_MainTex", gunModel4Tex_up);
					} else {
						gunImage.renderer.material.SetTexture("_MainTex", gunModel4Tex);
					}
					
					gunText.renderer.material.SetTexture("_MainTex", Resources.Load("Shop/shop_UI_android_sel.fbm/shop_05_gun4_title") as Texture2D);
					
					if(UserInfo.weapon_4_Level < maxLevel){
						HSNumber.updateNumber(numberYellow, needMoneyNumber, 400 + (UserInfo.weapon_4_Level - 1) * 300, new Vector3(-0.5f, -0.87f, 9.5f), 0.2f, -1, new Vector3(0.13f, 0.2f, 1.0f));
						if(400 + (UserInfo.weapon_4_Level - 1) * 300 <= UserInfo.money){
							upgrade.renderer.material.SetTexture("_MainTex", upgradeTex);
							isUpgradeAble = true;
						} else {
							upgrade.renderer.material.SetTexture("_MainTex", upgradeTex_lock);
							isUpgradeAble = false;
						}
					} else {
						HSNumber.delNumber(needMoneyNumber);
						upgrade.renderer.material.SetTexture("_MainTex", upgradeTex_lock);
						isUpgradeAble = false;
					}
					
					if(UserInfo.weapon_4_Level < maxLevel - 1){
						HSNumber.updateNumber(numberYellow, needNextMoneyNumber, 400 + UserInfo.weapon_4_Level * 300, new Vector3(-0.93f, -1.29f, 9.5f), 0.1f, -1);
					} else {
						HSNumber.delNumber(needNextMoneyNumber);
					}
					
					moveLevelButton(UserInfo.weapon_4_Level);
					
					moveBar(selectGun);
					
					upDateGage(4);
					
				} else if(hit.collider.gameObject.CompareTag("UI_1")){
					// The flag is checked and then cap and money are checked again. With maxHp
					// 1000 and money 500, the cost is 100, maxHp becomes 1100 with HP full, and
					// money becomes 400.
					if(isButton1Able){
						int step = UserInfo.maxHp/100-9;
						int needMoney = step * 100;

						if(UserInfo.maxHp < 5000 && UserInfo.money - needMoney >= 0){
							
							UserInfo.maxHp += 100;
							// Buying HP also refills it, both in UserInfo and on the robot.
							zRobotScript.Hp = UserInfo.crrHp = UserInfo.maxHp;
							UserInfo.money -= needMoney;
			
							// Runs after the deduction so lock decisions use the new balance. The
							// now-full HP locks repair.
							checkPossibleUpgrade();
							
							HSNumber.updateNumber(number, moneyNumber, UserInfo.money, new Vector3(-2.04f, 1.8f, 9.5f), 0.1f, 1);
							
							HSFile.FileWrite();
							
							// The bar returns to full, because crrHp now equals maxHp.
							Vector3 hpBarScale = hpBar.transform.localScale;
		
							hpBarScale.x = (float)UserInfo.crrHp / (float)UserInfo.maxHp;
							
							hpBar.transform.localScale = hpBarScale;
							
							Instantiate(moneyAni, new Vector3(0.96f, 0.95f, 9.8f), Quaternion.Euler(0, 0, 0));
							Instantiate(goldSound);
						}
					}
				} else if(hit.collider.gameObject.CompareTag("UI_2")){
					if(isButton2Able){
						// Heal speed 3 costs 1500 and becomes 4.
						int needMoney = UserInfo.healSpeed * 500;

						if(UserInfo.healSpeed < 10 && UserInfo.money - needMoney>=0){
							UserInfo.healSpeed += 1;
							UserInfo.money -= needMoney;
			
							checkPossibleUpgrade();
							
							HSNumber.updateNumber(number, moneyNumber, UserInfo.money, new Vector3(-2.04f, 1.8f, 9.5f), 0.1f, 1);
							
							HSFile.FileWrite();
							
							Instantiate(moneyAni, new Vector3(0.96f, 0.04f, 9.8f), Quaternion.Euler(0, 0, 0));
							Instantiate(goldSound);
						}
					}
				} else if(hit.collider.gameObject.CompareTag("UI_3")){
					if(isButton3Able){
						// Repair has no full-HP check of its own. That case is locked only through
						// the flag set by checkPossibleUpgrade.
						int needMoney = UserInfo.maxHp/10;
						
						if(UserInfo.money - needMoney>=0){
							
							UserInfo.crrHp = UserInfo.maxHp;
							zRobotScript.Hp = UserInfo.maxHp;
							UserInfo.money -= needMoney;
			
							checkPossibleUpgrade();
							
							HSNumber.updateNumber(number, moneyNumber, UserInfo.money, new Vector3(-2.04f, 1.8f, 9.5f), 0.1f, 1);
							
							HSFile.FileWrite();
							
							Vector3 hpBarScale = hpBar.transform.localScale;

							hpBarScale.x = (float)UserInfo.crrHp / (float)UserInfo.maxHp;
							
							hpBar.transform.localScale = hpBarScale;
							
							Instantiate(moneyAni, new Vector3(0.96f, -0.89f, 9.8f), Quaternion.Euler(0, 0, 0));
							Instantiate(goldSound);
						}
					}
				} else if(hit.collider.gameObject.CompareTag("UI_Button1")){
					// The popup is placed at x = selectGun, from 0 to 4.
					Instantiate(att2PopUp, new Vector3(selectGun, 0, 0), Quaternion.Euler(0, 0, 0));
				} else if(hit.collider.gameObject.CompareTag("UI_Button2")){
					Instantiate(cool2PopUp, new Vector3(selectGun, 0, 0), Quaternion.Euler(0, 0, 0));
				} else if(hit.collider.gameObject.CompareTag("UI_MAINMENU")){
				
					// The main menu sets the ready state in every mode and then cleans up exactly
					// as Next does.
					wave.IsGameState = GlobalValue.GAME_STATE_READY;
					
					HSNumber.delNumber(pointNumber);
					HSNumber.delNumber(moneyNumber);
					HSNumber.delNumber(autoLevelNumber);
					HSNumber.delNumber(needMoneyNumber);
					HSNumber.delNumber(needNextMoneyNumber);
					HSNumber.delNumber(crrGunLevelNumber);
					HSNumber.delNumber(crrHp);
					HSNumber.delNumber(maxHp);
					
					delHpCenterNumber();
					
					Destroy(gameObject);
				}
			}
		}
		
		// A press only changes textures and plays the select sound; every purchase and navigation
		// happens on release.
		if(Input.GetMouseButtonDown(0)){
			Ray ray;
			
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
			RaycastHit hit;
		
			if(Physics.Raycast(ray, out hit, 10.0f)){
			
				if(hit.collider.gameObject.CompareTag("UI_Next")){
					
					next.renderer.material.SetTexture("_MainTex", nextTex_on);
					Instantiate(selectSound);
				} else if(hit.collider.gameObject.CompareTag("UI_UpGradeButton")){
				
					if(isUpgradeAble){
						upgrade.renderer.material.SetTexture("_MainTex", upgradeTex_on);
					}
					// The sound plays even while the upgrade button is locked.
					Instantiate(selectSound);
				} else if(hit.collider.gameObject.CompareTag("UI_CashShop")){
					buygold.renderer.material.SetTexture("_MainTex", buygoldTex_on);
					Instantiate(selectSound);
				} else if(hit.collider.gameObject.CompareTag("UI_Repair")) {
					Instantiate(selectSound);
				} else if(hit.collider.gameObject.CompareTag("UI_HpCenter")) {
				
					// Each tab branch lights exactly one of the five tab buttons and sets the
					// other four to their normal textures.
					gun1.renderer.material.SetTexture("_MainTex", gun1Tex);
					gun2.renderer.material.SetTexture("_MainTex", gun2Tex);
					gun3.renderer.material.SetTexture("_MainTex", gun3Tex);
					gun4.renderer.material.SetTexture("_MainTex", gun4Tex);
					hp.renderer.material.SetTexture("_MainTex", hpTex_on);
					
					Instantiate(selectSound);
				} else if(hit.collider.gameObject.CompareTag("UI_Gun1")){
					gun1.renderer.material.SetTexture("_MainTex", gun1Tex_on);
					gun2.renderer.material.SetTexture("_MainTex", gun2Tex);
					gun3.renderer.material.SetTexture("_MainTex", gun3Tex);
					gun4.renderer.material.SetTexture("_MainTex", gun4Tex);
					hp.renderer.material.SetTexture("_MainTex", hpTex);
					Instantiate(selectSound);
				} else if(hit.collider.gameObject.CompareTag("UI_Gun2")){
					gun1.renderer.material.SetTexture("_MainTex", gun1Tex);
					gun2.renderer.material.SetTexture("_MainTex", gun2Tex_on);
					gun3.renderer.material.SetTexture("_MainTex", gun3Tex);
					gun4.renderer.material.SetTexture("_MainTex", gun4Tex);
					hp.renderer.material.SetTexture("_MainTex", hpTex);
					Instantiate(selectSound);
				} else if(hit.collider.gameObject.CompareTag("UI_Gun3")){
					gun1.renderer.material.SetTexture("_MainTex", gun1Tex);
					gun2.renderer.material.SetTexture("_MainTex", gun2Tex);
					gun3.renderer.material.SetTexture("_MainTex", gun3Tex_on);
					gun4.renderer.material.SetTexture("_MainTex", gun4Tex);
					hp.renderer.material.SetTexture("_MainTex", hpTex);
					Instantiate(selectSound);
				} else if(hit.collider.gameObject.CompareTag("UI_Gun4")){
					gun1.renderer.material.SetTexture("_MainTex", gun1Tex);
					gun2.renderer.material.SetTexture("_MainTex", gun2Tex);
					gun3.renderer.material.SetTexture("_MainTex", gun3Tex);
					gun4.renderer.material.SetTexture("_MainTex", gun4Tex_on);
					hp.renderer.material.SetTexture("_MainTex", hpTex);
					Instantiate(selectSound);
				} else if(hit.collider.gameObject.CompareTag("UI_MAINMENU")){
					main.renderer.material.SetTexture("_MainTex", mainTex_on);
					Instantiate(selectSound);
				} else if(hit.collider.gameObject.CompareTag("UI_Button1")){
					
					att2.renderer.material.SetTexture("_MainTex", att2Tex_on);
					Instantiate(selectSound);
				} else if(hit.collider.gameObject.CompareTag("UI_Button2")){
					
					cool2.renderer.material.SetTexture("_MainTex", cool2Tex_on);
					Instantiate(selectSound);
				} else if(hit.collider.gameObject.CompareTag("UI_1")){
					
					if(isButton1Able)
						hpButton1.renderer.material.SetTexture("_MainTex", hpUpgradeTex_on);
					Instantiate(selectSound);
				} else if(hit.collider.gameObject.CompareTag("UI_2")){
					
					if(isButton2Able)
						hpButton2.renderer.material.SetTexture("_MainTex", hpUpgradeTex_on);
					Instantiate(selectSound);
				} else if(hit.collider.gameObject.CompareTag("UI_3")){
					
					if(isButton3Able)
						hpButton3.renderer.material.SetTexture("_MainTex", hpRepairTex_on);
					Instantiate(selectSound);
				}
			}
		}
		
	}
	
	/// <summary>
	/// The only way wave gets set in this class. The Next and main-menu branches of Update read it.
	/// </summary>
	public Wave WaveScript {
		get {
			return wave;
		}
		set {
			wave = value;
		}
	}
	
}
