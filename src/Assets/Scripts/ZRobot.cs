/*
 * Drives the player robot in a side-view shooter. Update reads touches on Android and iPhone, or
 * the mouse in the Windows editor, and raycasts them against tagged pad and UI colliders. Those
 * hits become vertical movement, a forward push, shield defence, aiming and firing, gun switching,
 * pausing and power-stone special attacks. Firing goes through Attact, which spawns bullet prefabs
 * and adds heat per gun, while CollingGuns and UpDateReds cool the guns and redraw their gauges
 * each frame. Timed animation steps are chained with coroutines that share isMoving, isDefense and
 * crrPosition, and these flags gate which input is accepted next. A three-slot power-stone bag
 * chooses the special attack, ZRobotHpControl lowers HP and ZRobotRepair refills it.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Derives from Character, which supplies m_Hp, m_Att, m_Armor and m_MoveSpeed, fields this class
/// reads and writes without declaring them.
/// </summary>
public class ZRobot : Character
{
	/// <summary>
	/// Cut-scene prefabs spawned by the special attack: strikeCut for stone case 0, blackholeCut
	/// for case 1 and balsterCut for case 2.
	/// </summary>
	public GameObject balsterCut;
	public GameObject blackholeCut;
	public GameObject strikeCut;
	
	/// <summary>
	/// Impulse magnitude for the normal, spread and special bullets; the cross gun uses a fixed 10
	/// instead.
	/// </summary>
	float nomalBulletSpeed = GameDB.NormalBulletSpeed;
	/// <summary>
	/// Subtracted when the right pad height is mapped to an aim angle, so the full pad range spans
	/// -45 to 45 degrees.
	/// </summary>
	private const float m_AttDegree = 45.0f;
	/// <summary>
	/// Spawn point child of the current gun, looked up again on every gun change; its position is
	/// the muzzle for bullets, flashes and the aiming raycast.
	/// </summary>
	private GameObject spwanPoint;
	public GameObject bullet;
	public GameObject bullet2;
	/// <summary>
	/// Parent of the instantiated gun; it is rotated to the aim angle, and its position is the base
	/// for gun and beam placement.
	/// </summary>
	public GameObject armJoint;
	public GameObject fixSpawnJoint;
	/// <summary>
	/// Targeting marker, moved onto the enemy the aim ray hits or parked at (0,0,-1) when nothing
	/// is targeted.
	/// </summary>
	public GameObject focus;
	private Focus focusScript;
	public GameObject gameExitPopup;	// 종료버튼
	public GameObject specialBullet;
	public GameObject crossBullet;
	public GameObject rightPadButton;
	public GameObject leftPadButton;
	public GameObject gunFireEffect;
	public GameObject gunSelectBox;
	public GameObject bulletSound;
	public GameObject blackHole;
	public GameObject zolraBeam;
	public GameObject shield;
	public GameObject zolraPower;
	public GameObject gun1;
	public GameObject gun2;
	public GameObject gun3;
	public GameObject gun4;
	/// <summary>
	/// Instance of the selected gun prefab, destroyed and replaced by changeGun.
	/// </summary>
	private GameObject crrGun;
	public GameObject leftPad;
	public Animation armAni;
	public Animation bodyAni;
	GameObject bulletClone;
	private GameObject bodyShield;
	/// <summary>
	/// Update adds seconds to this while the fire pad is held and fires once it exceeds the gun's
	/// m_AttSpeed4 entry; starting at 0.6 lets the first touch fire at once when that entry is
	/// below 0.6.
	/// </summary>
	float interval = 0.6f;		//다음 총알 나올때까지 걸리는 시간-임시
	/// <summary>
	/// True while movement, push and defence input are accepted; it is cleared for the length of a
	/// push or defence and restored by the coroutines that end them.
	/// </summary>
	private bool isMoving = true;
	private bool isLeftButtonEnable = true;
	private bool ableSeatDown = true;
	/// <summary>
	/// Set only by the editor mouse path when defence starts, and required there before a mouse
	/// release retracts the shield.
	/// </summary>
	private bool isDefenseAction;
	private bool isDefense;
	/// <summary>
	/// Per-frame touch flags, all cleared at the end of Update: isFireButton limits fire-pad
	/// handling to one touch per frame, isUpDownButton keeps the stick knob from snapping back, and
	/// isLeftButton shows the defence button is still held.
	/// </summary>
	private bool isFireButton;
	private bool isUpDownButton;
	private bool isLeftButton;
	/// <summary>
	/// Keeps the shield retract chain from being started again while it is already running.
	/// </summary>
	private bool isRedefense;
	private bool isDefenseClick;
	int m_powerStoneCount;	// 파워스톤 갯수	
	/// <summary>
	/// Three-slot queue of collected stone kinds; once full, each new stone shifts the others left
	/// and takes the last slot.
	/// </summary>
	int[] m_powerStoneBag = new int[3];
	/// <summary>
	/// Holds the stoneKindCheck result from the last pickup: the shared kind when all three match,
	/// 3 when they differ, and 5 when fewer than three are held.
	/// </summary>
	int m_stoneCase;		// 만약 파워스톤이면 : -> 1 ,2 ,3 스톤인지 or 3개가 겹치면 스페셜스톤인지
	/// <summary>
	/// Regeneration runs once every chargeHpTime seconds, measured from lastChargeHpTime, which
	/// starts at 0.
	/// </summary>
	float lastChargeHpTime;
	float chargeHpTime = 2;
	float cutSceneTime;
	/////////////////////////////
	public GameObject ui_Gun1;	
	public GameObject ui_Gun2;
	public GameObject ui_Gun3;
	public GameObject ui_Gun4;
	GameObject ui_OverheatMessage;
	GameObject ui_Gun1OverHeatRed;
	GameObject ui_Gun2OverHeatRed;
	GameObject ui_Gun3OverHeatRed;
	GameObject ui_Gun4OverHeatRed;
	/// <summary>
	/// These arrays are indexed by gun type 0 to 3, but only entries 1 to 3 are ever updated,
	/// because gun type 0 never overheats.
	/// </summary>
	GameObject[] overHeatRed;
	GameObject ui_Gun1OverHeatBlack;
	GameObject ui_Gun2OverHeatBlack;
	GameObject ui_Gun3OverHeatBlack;
	GameObject ui_Gun4OverHeatBlack;
	GameObject[] overHeatBlack;
	GameObject ui_Gun1OverHeatMessage;
	GameObject ui_Gun2OverHeatMessage;
	GameObject ui_Gun3OverHeatMessage;
	GameObject ui_Gun4OverHeatMessage;
	GameObject[] overHeatMessage;
	GameObject ui_Gun1OverHeatReady;
	GameObject ui_Gun2OverHeatReady;
	GameObject ui_Gun3OverHeatReady;
	GameObject ui_Gun4OverHeatReady;
	GameObject[] overHeatReady;
	
	
	public Texture gun1on;
	public Texture gun2on;
	public Texture gun3on;
	public Texture gun4on;
	public Texture gun1off;
	public Texture gun2off;
	public Texture gun3off;
	public Texture gun4off;
	/////////////////////////////
	private MainUI mainUI;
	public GameObject zolraPawerSound;
	public GameObject mainPause;
	public GameObject pausedPopUp;
	GameObject pausedPopUpClone;
	GameObject pauseButton;
	GameObject[] gunUi;
	Texture[] gunOnTexture;
	Texture[] gunOffTexture;
	UVAnimation[] uiButtonAni;
	GameObject hpBar;
	Vector3 hpBarPosition;
	/// <summary>
	/// Number objects that UnPaused passes to HSNumber.delNumber.
	/// </summary>
	GameObject[] stageNumber = new GameObject[10];
	GameObject[] waveNumber = new GameObject[10];
	
	/// <summary>
	/// When false, Update ignores all touch and mouse input; it is cleared on game over and during
	/// zRobotDefence.
	/// </summary>
	private bool controllerEnable = true;
	public bool IsControl {
		get {
			return controllerEnable;
		}
		set {
			controllerEnable = value;
		}
	}
	public MainUI UI {
		get {
			return mainUI;
		}
		set {
			mainUI = value;
		}
	}
	private bool isHeadFire = false;
	public bool IsHeadFire {
		get { return isHeadFire; }
		set { isHeadFire = value; }
	}
	private int crrStage;
	public int CrrStage {
		get {
			return crrStage;
		}
		set {
			crrStage = value;
		}
	}
	
	private int crrWave;
	public int CrrWave {
		get {
			return crrWave;
		}
		set {
			crrWave = value;
		}
	}
	
	protected int gunType = 0;
	public int GunType {
		get {
			return gunType;
		}
		set {
			gunType = value;
		}
	}
	
	
	float angle;
	private int crrEnemyNum;
	public int CrrEnemyNum {
		get {
			return crrEnemyNum;
		}
		set {
			crrEnemyNum = value;
		}
	}
	Vector3 leftPadButtonPosition0;		// 왼쪽 패드의 움직이는 버튼
	Vector3 rightPadButtonPosition0;	// 오른쪽 패드의 움직이는 버튼
	/// <summary>
	/// Last enemy hit by the aim ray; it is kept after the ray misses so the marker can stay on it
	/// while it still exists.
	/// </summary>
	GameObject targetEnemy;			// 가장가깝든 적
	public GameObject number;
	bool isPause = false;
	public bool IsPause {
		get {
			return isPause;
		}
		set {
			isPause = value;
		}
	}
	/// <summary>
	/// True for the first 0.3 seconds of a defence, so a release inside that window delays the
	/// shield retract by 0.3 seconds.
	/// </summary>
	bool isAnimation;
	Vector3 movingPoint;
	/// <summary>
	/// Update and Attact index this by gunType, so it needs four entries, and it is not filled in
	/// this class. Each entry serves both as the seconds between shots and as the heat one shot
	/// adds.
	/// </summary>
	float[] m_AttSpeed4;			// 1은 노말탄 2는 확산탄 3은 스페셜탄 4는 크로스탄  - speed = boostlevel + normalspeed
	public float[] AttSpeed4 {
		get {
			return m_AttSpeed4;
		}
		set {
			m_AttSpeed4 = value;
		}
	}
	public bool IsDefense {
		get { return isDefense; }
		set { isDefense = value; }
	}
	
	/// <summary>
	/// 1 is upright, 0 seated, -1 rising and -2 sitting down; the checks below treat 1 and -1 as
	/// upright and 0 and -2 as seated.
	/// </summary>
	private int crrPosition = 1; // default setting is 1
	public int CrrPosition {
		get {
			return crrPosition;
		}
		set {
			crrPosition = value;
		}
	}
	
	
	
	/// <summary>
	/// Vertical limits set in Awake: index 0 is the top clamp, index 2 the bottom clamp, and
	/// crossing index 1 switches between the upright and seated poses.
	/// </summary>
	float[] positionY_3 = new float[3];
	/// <summary>
	/// World x of the selection box for gun types 0 to 3, indexed by changeGun.
	/// </summary>
	float[] gunSelectBoxPositionX = {-2.54f,-1.786f, -1.01f,-0.255f};
	
	
	public int PowerStoneCount {
		get {
			return m_powerStoneCount;
		}
		set {
			m_powerStoneCount = value;
		}
	}
	
	public int[] PowerStoneBag {
		get {
			return m_powerStoneBag;
		}
		set {
			m_powerStoneBag = value;
		}
	}
	
	public int StoneCase {
		get {
			return m_stoneCase;
		}
		set {
			m_stoneCase = value;
		}
	}
	
	private Wave wave;
	
	/// <summary>
	/// Adds to the running totals kept on the Wave; wave is only assigned through WaveScript.
	/// </summary>
	public void GetPoint(int point) {
		wave.GetPoint += point;
	}
	
	public void GetMoney(int money) {
		wave.GetMoney += money;
	}
	
	/// <summary>
	/// Zeroing the count makes stoneKindCheck reset the special button and slots; the old bag
	/// values stay but are overwritten as new stones fill slots from index 0.
	/// </summary>
	public void stoneClear() {
		m_powerStoneCount = 0;
		stoneKindCheck();
	}
	
	public Wave WaveScript {
		get { return wave; }
		set { wave = value; }
	}
	
	Vector3 attactTempPosition;
	float attacTempAngle;
	
	/// <summary>
	/// Heat limit per gun, and reaching it marks the gun overheated; it is not filled in this
	/// class.
	/// </summary>
	float[] gunHeatingTimeFixed = new float[4];
	public float[] GunHeatingTimeFixed {
		get { return gunHeatingTimeFixed; }
		set { gunHeatingTimeFixed = value; }
	}
	
	/// <summary>
	/// Current heat per gun, raised by Attact and lowered by CollingGuns, and kept between 0 and
	/// the limit.
	/// </summary>
	float[] gunHeatingTime = new float[4];
	public float[] GunHeatingTime {
		get { return gunHeatingTime; }
		set { gunHeatingTime = value; }
	}
	
	
	/// <summary>
	/// Overheat flag per gun; while it is set, Attact refuses to fire that gun until CollingGuns
	/// brings its heat back to 0.
	/// </summary>
	bool[] isGunHeating = new bool[4];
	public bool[] IsGunHeating {
		get { return isGunHeating; }
		set { isGunHeating = value; }
	}
	
	
	private int att1;
	public int Att1 {
		get { return att1; }
		set { att1 = value; }
	}
	
	private int att2;
	public int Att2 {
		get { return att2; }
		set { att2 = value; }
	}
	
	private int att3;
	public int Att3 {
		get { return att3; }
		set { att3 = value; }
	}
	
	private int att4;
	public int Att4 {
		get { return att4; }
		set { att4 = value; }
	}
	
	private int bossCount = 0;
	public int BossCount {
		get { return bossCount; }
		set { bossCount = value; }
	}
	
	void Awake() {
		// Scene objects are found by hierarchy path, so these names must match the scene. gunUi
		// and the texture arrays are built before changeGun is called at the end, because
		// changeGun reads them.
		UserInfo.initUser();
		
		pauseButton = GameObject.Find("/UI_up/game_UI_mainBT");
		hpBar = GameObject.Find("/UI_up/game_UI_hp");
		bodyShield = GameObject.Find("/ZROBOT/z_shield");
		// The shield stays hidden except while defending.
		bodyShield.active = false;
		
		mainUI = GameObject.Find("Main Camera").GetComponent<MainUI>();
		focusScript = focus.GetComponent<Focus>();
		
		ui_OverheatMessage = GameObject.Find("/UI_down/message_overheat");
		ui_OverheatMessage.active = false;
		// 레드
		ui_Gun1OverHeatRed= GameObject.Find("/UI_down/game_UI_overheat1");
		ui_Gun2OverHeatRed= GameObject.Find("/UI_down/game_UI_overheat2");
		ui_Gun3OverHeatRed= GameObject.Find("/UI_down/game_UI_overheat3");
		ui_Gun4OverHeatRed= GameObject.Find("/UI_down/game_UI_overheat4");
		overHeatRed = new GameObject[]{
			ui_Gun1OverHeatRed, ui_Gun2OverHeatRed, ui_Gun3OverHeatRed, ui_Gun4OverHeatRed
		};
		//블랙
		ui_Gun1OverHeatBlack= GameObject.Find("/UI_down/game_UI_overheat_b1");
		ui_Gun2OverHeatBlack= GameObject.Find("/UI_down/game_UI_overheat_b2");
		ui_Gun3OverHeatBlack= GameObject.Find("/UI_down/game_UI_overheat_b3");
		ui_Gun4OverHeatBlack= GameObject.Find("/UI_down/game_UI_overheat_b4");
		overHeatBlack = new GameObject[]{
			ui_Gun1OverHeatBlack, ui_Gun2OverHeatBlack, ui_Gun3OverHeatBlack, ui_Gun4OverHeatBlack
		};
		//메세지
		ui_Gun1OverHeatMessage = GameObject.Find("/UI_down/game_UI_overheat_bm1");
		ui_Gun2OverHeatMessage = GameObject.Find("/UI_down/game_UI_overheat_bm2");
		ui_Gun3OverHeatMessage = GameObject.Find("/UI_down/game_UI_overheat_bm3");
		ui_Gun4OverHeatMessage = GameObject.Find("/UI_down/game_UI_overheat_bm4");
		overHeatMessage = new GameObject[]{
			ui_Gun1OverHeatMessage, ui_Gun2OverHeatMessage, ui_Gun3OverHeatMessage, ui_Gun4OverHeatMessage
		};
		// 과열해제
		ui_Gun1OverHeatReady= GameObject.Find("/UI_down/game_UI_ready1");
		ui_Gun2OverHeatReady= GameObject.Find("/UI_down/game_UI_ready2");
		ui_Gun3OverHeatReady= GameObject.Find("/UI_down/game_UI_ready3");
		ui_Gun4OverHeatReady= GameObject.Find("/UI_down/game_UI_ready4");
		overHeatReady = new GameObject[]{
			ui_Gun1OverHeatReady, ui_Gun2OverHeatReady, ui_Gun3OverHeatReady, ui_Gun4OverHeatReady
		};
		
		
		// Gun type 0 never heats, so its overheat widgets are hidden once here; UpDateReds only
		// touches types 1 to 3.
		ui_Gun1OverHeatReady.active = ui_Gun1OverHeatRed.active = ui_Gun1OverHeatBlack.active = ui_Gun1OverHeatMessage.active = false;
		
		m_Hp = UserInfo.crrHp;
		// Attack starts at the first weapon's level plus 4, so level 3 gives 7.
		m_Att = UserInfo.weapon_1_Level + 4;
		gunType = 0;		// 시작은 노말건
		// The robot is clamped between -1.165 and 1.38, and -0.4 is the height whose crossing
		// triggers sitting or standing.
		positionY_3[0] = 1.38f;
		positionY_3[1] = -0.4f;
		positionY_3[2] = -1.165f;
		
		///
		gunUi = new GameObject[]{ui_Gun1,ui_Gun2,ui_Gun3,ui_Gun4};
		gunOnTexture = new Texture[]{gun1on,gun2on,gun3on,gun4on};
		gunOffTexture = new Texture[]{gun1off,gun2off,gun3off,gun4off};
		///		
		
		fixSpawnJoint.active = false;
		armJoint.active = false;
		m_MoveSpeed = GameDB.ZRobotMoveSpeed;
		bodyAni.Play("jumpidle");
		// Rest positions of both pad knobs, restored when the editor mouse leaves the stick or is
		// released.
		leftPadButtonPosition0 = leftPadButton.transform.position;
		rightPadButtonPosition0 = rightPadButton.transform.position;
		
		changeGun(gunType);
		m_powerStoneCount = 0;
	}
	
	/// <summary>
	/// Refreshes the special button and stone slots and returns the stone case. For example, bag
	/// [2,2,2] with count 3 returns 2, bag [0,1,0] returns 3, and any count below 3 returns 5.
	/// </summary>
	public int stoneKindCheck() {	// 모은 파워스톤의 종류를 확인한다
		if(m_powerStoneCount == 3) {	// 3개가 다 차면
			if(m_powerStoneBag[0] == m_powerStoneBag[1] && m_powerStoneBag[1] == m_powerStoneBag[2]) {	
				// 3개의 스톤이 모두 같으면 그 스톤 종류를 리턴한다 스페셜 스톤
				mainUI.ChangeSpecialButton(m_powerStoneBag[0]);
				mainUI.ChangePowerStoneSlot(m_powerStoneCount, m_powerStoneBag);
				return m_powerStoneBag[0];
			} else {	// 하나라도 다르면 3으로 돌려준다 스페셜 스톤 획득 실패
				mainUI.ChangeSpecialButton(3);
				mainUI.ChangePowerStoneSlot(m_powerStoneCount, m_powerStoneBag);
				return 3;
			}
		}	// 3개가 아니면 슬롯을 다시 정해준다
		mainUI.ChangeSpecialButton(5);
		mainUI.ChangePowerStoneSlot(m_powerStoneCount, m_powerStoneBag);
		return 5;
	}
	
	public void getPowerStone(int kind) {	// 파워스톤을 획득하는 함수
		// 파워스톤 모음 업적을 위한 카운팅
		if(UserInfo.ach_powerstone_count < 510){
			UserInfo.ach_powerstone_count ++;
		}
	
		
		if(kind == (int)PowerStoneMsg.PS_PURPLE) {
			return;
		}
		
		// A full bag drops its oldest stone, so [0,1,2] plus kind 1 becomes [1,2,1].
		if(m_powerStoneCount == 3) {
			m_powerStoneBag[0] = m_powerStoneBag[1];
			m_powerStoneBag[1] = m_powerStoneBag[2];
			m_powerStoneBag[2] = kind;
		} else {
			m_powerStoneBag[m_powerStoneCount] = kind;
		}
		
		// The count stops at 3, so a full bag stays full and its kind is rechecked after each
		// shift.
		if(m_powerStoneCount < 3) {
			m_powerStoneCount++;
		}
		
		m_stoneCase = stoneKindCheck();
		
		mainUI.ChangePowerStoneSlot(m_powerStoneCount, m_powerStoneBag);
	}
	
	/// <summary>
	/// Takes gun types 0 to 3, which index gunSelectBoxPositionX, gunUi and both texture arrays. It
	/// removes the old gun, moves the selection box and spawns the new gun at a per-type offset
	/// from armJoint with zero rotation, then parents it to the arm.
	/// </summary>
	public void changeGun(int gunType){
		// 아래 crrGun이 있으면 파괴
		if(crrGun){
			// Unity delays Destroy until the end of the frame, so the old gun still exists while
			// the new spawn point is looked up below.
			Destroy(crrGun);
		}
		
		// With the arm reset first, the gun spawned at zero rotation ends up with zero local
		// rotation once parented, so it turns with later aim rotations.
		armJoint.transform.rotation = Quaternion.Euler(0, 0, 0);
		Vector3 movePosition = armJoint.transform.position;
		
		Vector3 selectBoxPosition = gunSelectBox.transform.position;
		selectBoxPosition.x = gunSelectBoxPositionX[gunType];
		gunSelectBox.transform.position = selectBoxPosition;
		
		// 바꾼 총을 붙이고 스폰포인트를 찾아준다
		switch(gunType){
			case 0:
			movePosition.x -= 0.202f;
			movePosition.y += 0.03f;
			movePosition.z += 0.02f;
			crrGun = (GameObject)Instantiate(gun1, movePosition, Quaternion.Euler(0, 0, 0));
			break;
			case 1:
			movePosition.x -= 0.19f;
			movePosition.y += 0.04f;
			movePosition.z += 0.02f;
			crrGun = (GameObject)Instantiate(gun2, movePosition, Quaternion.Euler(0, 0, 0));
			break;
			case 2:
			movePosition.x -= 0.202f;
			movePosition.y += 0.02f;
			movePosition.z += 0.02f;
			crrGun = (GameObject)Instantiate(gun3, movePosition, Quaternion.Euler(0, 0, 0));
			break;
			case 3:
			movePosition.x -= 0.25f;
			movePosition.y -= 0.01f;
			movePosition.z += 0.02f;
			crrGun = (GameObject)Instantiate(gun4, movePosition, Quaternion.Euler(0, 0, 0));
			break;
		}
		
		// The fixed name lets the path lookup find the new spawn point. Setting it inactive
		// afterwards means a later GameObject.Find, which only returns active objects, cannot pick
		// this one up while its gun's deferred Destroy is pending. Attact still reads its position
		// while it is inactive.
		crrGun.name = "crrgun";
		crrGun.transform.parent = armJoint.transform;
		spwanPoint = GameObject.Find ("crrgun/spawnPoint");
		spwanPoint.active = false;
		
		// Pop-in effect: the gun starts at scale (3,3,1) and springs back to its prefab scale over
		// 0.2 seconds.
		Vector3 preScale = crrGun.transform.localScale;
		crrGun.transform.localScale = new Vector3(3,3,1);
		Hashtable ht = new Hashtable();
		ht.Add("time",0.2f);
		ht.Add("scale",preScale);
		ht.Add("easetype","spring");
		iTween.ScaleTo(crrGun,ht);
		
		
		// ui
		for(int i=0; i<4; i++){
			if(i == gunType){
				gunUi[i].renderer.material.SetTexture("_MainTex", gunOnTexture[i]);
			}else{
				gunUi[i].renderer.material.SetTexture("_MainTex", gunOffTexture[i]);
			}
		} 
	}
	
	
	
	// Use this for initialization
	void Start ()
	{	
		// The enemy counter starts at zero for each scene.
		crrEnemyNum = 0;
	}
	
	/// <summary>
	/// Reverses the pause: it restores the time scale and removes the popup and number objects. It
	/// is called from the resume and main-menu buttons, both of which only respond while isPause is
	/// true.
	/// </summary>
	public void UnPaused() {
		// 일시정지 팝업 삭제하고 시간도 다시 정상으로
		UserInfo.isPause = false;
		Time.timeScale = 1.0f;
		GameObject.Destroy(pausedPopUpClone);
		
		//무한퍼즈가 걸리지 않도록 isPause를 false로 바꾸어 준다.
		isPause = !isPause;
		
		// 버튼도 원위치 시키기.
		Hashtable ht = new Hashtable();
        ht.Add("z", 0);
        ht.Add("easetype","linear");
		// ignoretimescale lets the button turn back even though time scale is only just restored
		// in this frame.
		ht.Add("ignoretimescale",true);
		ht.Add("time", 0.3f);
        iTween.RotateTo(pauseButton, ht);
		
		HSNumber.delNumber(stageNumber);
		HSNumber.delNumber(waveNumber);
		
		
	}
	
	/// <summary>
	/// True while the fire pad is held this frame; CollingGuns does not cool the selected gun while
	/// this is set unless that gun is overheated.
	/// </summary>
	bool isFire = false;
	
	// Update is called once per frame
	void Update ()
	{
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {	// 모바일 모드일때
			// Only one or two simultaneous touches are handled; with three or more, every touch is
			// ignored for that frame.
			if(Input.touchCount <= 2 && Input.touchCount > 0 && controllerEnable) {
				foreach(Touch touch in Input.touches) {
			        Ray ray = Camera.main.ScreenPointToRay(touch.position);
			        RaycastHit hit;
					Vector3 mousePos = Camera.main.ScreenToWorldPoint(touch.position);
					
			        // Each touch is raycast up to 10 units, and the collider's tag decides which
			        // control was hit; one touch can pass several of the checks below.
			        if (Physics.Raycast(ray, out hit, 10f)) {
						float gap = 0;
						//UpDown 버튼처리
						if(hit.collider.gameObject.CompareTag("UpDown") && isMoving) {	// Up Down 버튼을 눌렀으면
							isUpDownButton = true;	// update를 돌면서 버튼 isUpDownt이 true even get tab이면 터치가 있는 부분을 카메라에 그리기
							leftPadButton.transform.position = new Vector3(leftPad.transform.position.x, hit.point.y, leftPadButtonPosition0.z);
							// left footpath werite 되고 터치 위치가 이미 그려진 left pad button 보다 위쪽이면
							float gap2 = Mathf.Abs(leftPad.transform.position.y - hit.point.y)/0.9f;
							// Past the limit, the excess goes into gap and pulls the knob back
							// toward the pad. A touch 1.0 above gives gap2 1.11, clamped to 0.82
							// with gap 0.29, so the knob is drawn 0.71 above the pad.
							if(gap2 > 0.82f) {	// 0.82 left path button에 컨트롤 할수 있는 최대 범위
								gap =  gap2 - 0.82f;
								gap2 = 0.82f;
							}
							
							// Dead zone: within 0.09 units of the pad centre the robot does not
							// move.
							if(gap2 < 0.1f) {	// 이거 작은 변경(다시 그리는거)를 위해서 다시해주는구나 0 인 부분 다시 그려주기
								gap2 = 0;
							}
							
							if(hit.point.y >= leftPad.transform.position.y) {
								leftPadButton.transform.position = new Vector3(leftPad.transform.position.x, hit.point.y - gap, leftPadButtonPosition0.z);
								Vector3 v = gameObject.transform.position;
								v.y += Time.deltaTime * m_MoveSpeed * gap2;
								if(v.y > positionY_3[0]) {
									v.y = positionY_3[0];
								}
								gameObject.transform.position = v;
								
								//seatup
								if(v.y > positionY_3[1] && crrPosition == 0) {
									crrPosition = -1;
									bodyAni.Play("seatup");
									StartCoroutine(waitForJumpIdle(0.5f));
								}
							} else {
								leftPadButton.transform.position = new Vector3(leftPad.transform.position.x, hit.point.y + gap, leftPadButtonPosition0.z);
								Vector3 v = gameObject.transform.position;
								v.y -= Time.deltaTime * m_MoveSpeed * gap2;
								if(v.y < positionY_3[2]) {
									v.y = positionY_3[2];
								}
								gameObject.transform.position = v;
								//seatdo
								if(v.y < positionY_3[1] && crrPosition == 1) {
									crrPosition = -2;
									bodyAni.Play("seatdown");
									//크로포지션 조절
									StartCoroutine(waitForSeatDownAni(0.5f));
									
								}
							}
						}
						// Left 버튼이 눌렸으면 왼쪽 함수를 실행한다.
						if(hit.collider.gameObject.CompareTag("Left")) {
							// Marks the defence button as held this frame; if no touch sets this,
							// the release check after the loop starts the retract.
							isLeftButton = true;
						}
						// Defence needs a fresh touch; it locks movement and slides the shield
						// forward, to local x -0.5 when upright or -0.6 when seated.
						if(hit.collider.gameObject.CompareTag("Left") && (touch.phase == TouchPhase.Began) && isMoving && !isDefense ) {	
							// 왼쪽 버튼이 눌렸고 z로봇이 움직이고 있을때
							isMoving = false;	// 움직이지 못하고
							isDefense = true;	// 방어를 한다.
							isAnimation = true;
							// z로봇 몸에 있는 방패 오브젝트를 활성화 한다.
							bodyShield.active = true;
							
							if(crrPosition == -1 || crrPosition == 1) {
								bodyAni.Play("defence");	// 몸 애니메이션을 플레이한다.
								armAni.Play("defence");		// 팔 애니메이션을 플레이한다.
								// itween을 이용해서 방패를 앞으로 날아온다.   x의 value가 -일때 앞으로 날아온다
								Hashtable ht = new Hashtable();
		                        ht.Add("time", 0.2f);
		                        ht.Add("islocal", true);
		                        ht.Add("easetype","linear");
		                        ht.Add("x", -0.5f);
		                        iTween.MoveTo(bodyShield, ht);
							} else {
								Hashtable ht = new Hashtable();
		                        ht.Add("time", 0.2f);
		                        ht.Add("islocal", true);
		                        ht.Add("easetype","linear");
		                        ht.Add("x", -0.6f);
		                        iTween.MoveTo(bodyShield, ht);
							}
							// 그리고 0.3초 후에
							StartCoroutine(waitForEndDefenceAnimation(0.3f));
						}
						
						// right 함수 앞으로 이동
						if(hit.collider.gameObject.CompareTag("Right") && isMoving && touch.phase == TouchPhase.Began) {
							isMoving = false;
							// 몸을 올리고 있는 상황인지 아닌지를 찾아봐야한다. 현재 position 상태를 확인하려면 기존 위치보다 약간 떨어진 위치가 필요하다.
							if(crrPosition == -1 || crrPosition == 1) {
								bodyAni.Play("push");
								armAni.Play("push");
								Hashtable ht = new Hashtable();
		                        ht.Add("time", 0.2f);
		                        ht.Add("easetype","linear");
		                        ht.Add("x", transform.position.x-0.3f);
		                        iTween.MoveTo(gameObject, ht);
							} else {
								bodyAni.Play("seatpush");
								armAni.Play("push");
							}
							
							StartCoroutine(waitForRePushAnimation(0.3f));
						}
						//메뉴 버튼----------------
						if(hit.collider.gameObject.CompareTag("UI_GAME_PAUSE") && touch.phase == TouchPhase.Began && !isPause) {
							// 메인 일시정지 버튼이 있으면
							Time.timeScale = 0;
							
							pausedPopUpClone = (GameObject)Instantiate(pausedPopUp);
							isPause = !isPause;
							UserInfo.isPause = true;
							
							Hashtable ht = new Hashtable();
	                        ht.Add("z", 90);
	                        ht.Add("easetype","linear");
							ht.Add("ignoretimescale",true);
							ht.Add("time", 0.3f);
	                        iTween.RotateTo(pauseButton, ht);
							
						}
						
						
						// Only the first touch on the fire pad each frame is handled, because
						// isFireButton stays set until the end of Update.
						if(hit.collider.gameObject.CompareTag("RightPad") && isMoving && !isFireButton) {
							isFire = true;
							isFireButton = true;
							
							float pointY = hit.point.y;
							
							// Pad height is clamped to [-1.86, -0.8] and mapped to an angle: -1.86
							// gives -45 degrees, -0.8 gives 1.06 × 84.90566 − 45 ≈ 45, and -1.33
							// gives about 0.
							if(hit.point.y < -1.86f) {
								pointY = -1.86f;
							}
							if(hit.point.y > -0.8f) {
								pointY = -0.8f;
							}
							rightPadButton.transform.position = new Vector3(rightPadButton.transform.position.x, pointY, rightPadButton.transform.position.z);
							angle = (pointY + 1.86f) * 84.90566f - m_AttDegree;
							
							
							armJoint.transform.rotation = Quaternion.Euler(0, 0, -angle);
							fixSpawnJoint.transform.rotation = Quaternion.Euler(0, 0, -angle);
							
							// With an m_AttSpeed4 entry of 0.2, a shot fires once interval passes
							// 0.2 and interval restarts at 0, so holding the pad fires about once
							// per 0.2 seconds plus a frame.
							if(interval > m_AttSpeed4[gunType]) {
								Attact();
								interval = 0;
							} else {
								interval += Time.deltaTime;
							}
							// The aim direction points toward -x: angle 0 gives (-1, 0) and angle
							// 45 gives about (-0.71, 0.71).
							Vector3 dir =new Vector3(-Mathf.Cos(angle*Mathf.Deg2Rad), Mathf.Sin(angle*Mathf.Deg2Rad), 0f);	// 방향
							
							RaycastHit hit2;
							
							// A ray from the muzzle finds the enemy to mark. The marker is offset
							// by enemy name and placed at z 6, and the targeting animation only
							// replays when an enemy is hit directly.
							if(Physics.Raycast(spwanPoint.transform.position, dir, out hit2, 10f)) {
								if(hit2.collider.gameObject.CompareTag("NormalEnemy")) {
									
									
									targetEnemy = hit2.collider.gameObject;
									Vector3 focusPosition = new Vector3(targetEnemy.transform.position.x, targetEnemy.transform.position.y, 6);
								
									if(targetEnemy.name.Equals("BOOSTER")) {
										focusPosition.x += 0.1f;
									} else if (targetEnemy.name.Equals("LANDROBOT")) {
										focusPosition.y += 0.35f;
									} else if (targetEnemy.name.Equals("MARINE")) {
										focusPosition.x += 0.08f;
										focusPosition.y += 0.35f;
									} else if (targetEnemy.name.Equals("NINJA1")) {
										focusPosition.x += 0.13f;
										focusPosition.y += 0.35f;
									} else if (targetEnemy.name.Equals("NINJA2")) {
										focusPosition.x += 0.13f;
										focusPosition.y -= 0.35f;
									} else if (targetEnemy.name.Equals("SKYROBOT")) {
										focusPosition.y += 0.2f;
									} else if (targetEnemy.name.Equals("TERMINATOR")) {
										focusPosition.x -= 0.1f;
									}
									
									focus.transform.position = focusPosition;
									focusScript.playTargettingAni();
								} else if(targetEnemy) {
									Vector3 focusPosition = new Vector3(targetEnemy.transform.position.x, targetEnemy.transform.position.y, 6);
									// 타겟에 온 몬스터가 불가능한 포착도 어떻게든 가능하도록 만든다
									if(targetEnemy.name.Equals("BOOSTER")) {
										focusPosition.x += 0.05f;
									} else if (targetEnemy.name.Equals("LANDROBOT")) {
										focusPosition.y += 0.35f;
									} else if (targetEnemy.name.Equals("MARINE")) {
										focusPosition.x += 0.08f;
										focusPosition.y += 0.35f;
									} else if (targetEnemy.name.Equals("NINJA1")) {
										focusPosition.x += 0.13f;
										focusPosition.y += 0.35f;
									} else if (targetEnemy.name.Equals("NINJA2")) {
										focusPosition.x += 0.13f;
										focusPosition.y -= 0.35f;
									} else if (targetEnemy.name.Equals("SKYROBOT")) {
										focusPosition.y += 0.2f;
									} else if (targetEnemy.name.Equals("TERMINATOR")) {
										focusPosition.x -= 0.1f;
									}
									focus.transform.position = focusPosition;
								} else {
									Vector3 v = new Vector3(0, 0, -1f);
									focus.transform.position = v;
								}
							} else {
								Vector3 v = new Vector3(0, 0, -1f);
								focus.transform.position = v;
							}
						}
						
						// Gun buttons switch on a fresh touch, and changeGun runs even when that
						// gun is already selected.
						if(hit.collider.gameObject.CompareTag("UI_GAME_GUN1") && touch.phase == TouchPhase.Began) {
							gunType = 0;
							changeGun(gunType);
						}
						if(hit.collider.gameObject.CompareTag("UI_GAME_GUN2") && touch.phase == TouchPhase.Began) {
							gunType = 1;
							changeGun(gunType);
						}
						if(hit.collider.gameObject.CompareTag("UI_GAME_GUN3") && touch.phase == TouchPhase.Began) {
							gunType = 2;
							changeGun(gunType);
						}
						if(hit.collider.gameObject.CompareTag("UI_GAME_GUN4") && touch.phase == TouchPhase.Began) {
							gunType = 3;
							changeGun(gunType);
						}
						// 일시정지 버튼
						if(isPause) {
							if(hit.collider.gameObject.CompareTag("UI_PAUSED_RESUME") && touch.phase == TouchPhase.Began) {
								// POPUP의 RESUM BUTTON이 있으면
								UnPaused();
							}
							if(hit.collider.gameObject.CompareTag("UI_PAUSED_MAINMENU") && touch.phase == TouchPhase.Began) {
								wave.ClearWave();
								wave.GameState = GlobalValue.GAME_STATE_READY;
								UnPaused();
							}
						}
						
			        	// The special attack needs a full bag. The count is zeroed first, which
			        	// resets the slots, and the effect is then chosen by m_stoneCase as left
			        	// by the last stone pickup.
			        	if(hit.collider.gameObject.CompareTag("UI_GAME_SPECIAL") && touch.phase == TouchPhase.Began && m_powerStoneCount == 3) {	// 스페셜 스톤 버튼
							m_powerStoneCount = 0;
							stoneKindCheck();
							
							// Up to 10 strikes land 0.2 seconds apart: first on enemies, frozen
							// with iTween.Stop, then the rest cycle through Target objects. With 3
							// enemies and 2 targets, the enemies are hit at 0, 0.2 and 0.4
							// seconds, and seven more strikes alternate between the targets from
							// 0.6 to 1.8 seconds. With no targets, only the enemy strikes happen.
							if(m_stoneCase == 0) {	// 강화
								Instantiate(strikeCut);
								Instantiate(zolraPawerSound);
								GameObject[] enemys = GameObject.FindGameObjectsWithTag("NormalEnemy");
								GameObject[] targets = GameObject.FindGameObjectsWithTag("Target");
								int count= 10;
								if(enemys.Length < count){
									count = enemys.Length;
								}
								
								for(int i=0; i<count; i++){
									iTween.Stop(enemys[i]);
									Vector3 v = enemys[i].transform.position;
									StartCoroutine(waitForZolraPower(i*0.2f,v));
								}
								int t = 0;
								for(; count<10; count++){
									if(targets.Length>0 && targets[t]){
										Vector3 v = targets[t].transform.position;
										StartCoroutine(waitForZolraPower(count*0.2f,v));
										t++;
										if(t > targets.Length-1) {
											t = 0;
										}
									}
								}
								
								Instantiate(shield);
								DeleteEnemyBullet();
							} else if(m_stoneCase == 1) {
								Instantiate(zolraPawerSound);
								Instantiate(blackholeCut);
								// The black hole always appears at this fixed world position.
								Instantiate(blackHole, new Vector3(-0.87f, 0.22f, 4.8f), Quaternion.Euler(0, 0, 0));
								Instantiate(shield);
								DeleteEnemyBullet();
							} else if(m_stoneCase == 2) {
								Instantiate(zolraPawerSound);
								Instantiate(balsterCut);
								// The beam spawns ahead of the arm and is parented to the robot,
								// so it follows vertical movement.
								Vector3 beamPosition = armJoint.transform.position;
								beamPosition.x -= 1.2f;
								beamPosition.y -= 0.1f;
								beamPosition.z += 0.2f;
								GameObject balsterClone = (GameObject)Instantiate(zolraBeam, beamPosition, Quaternion.Euler(0, 0, 0));
								balsterClone.transform.parent = gameObject.transform;
								Instantiate(shield);
								DeleteEnemyBullet();
							} else if(m_stoneCase == 3) {	// 실드
								// Mismatched stones only give the shield, and enemy bullets are
								// not cleared.
								Instantiate(shield);
							}
						}	
					}
				}
			}
			// 왼쪽버튼을 떼었으면
			if(!isFireButton) {
				isFire = false;
				ui_OverheatMessage.active = false;
				Vector3 v = new Vector3(0, 0, -1f);
				focus.transform.position = v;
			}
			// The knob snaps back to the pad centre whenever no touch is on the vertical stick.
			if(!isUpDownButton) {
				leftPadButton.transform.position = leftPad.transform.position;
			}
			// The shield retract starts once the defence button is no longer touched, waiting 0.3
			// seconds if the forward slide has only just begun.
			if(!isLeftButton && !isMoving && isDefense && !isRedefense) {
				isRedefense = true;
				if(isAnimation) {
					StartCoroutine(waitForStartRedefenceAnimation(0.3f));
				} else {
					StartCoroutine(waitForStartRedefenceAnimation(0.0f));
				}
			}
		}
		
		if(Application.platform == RuntimePlatform.WindowsEditor) {	// 에디터에서만
			// Mouse button 0 stands in for a single touch: GetMouseButton is true on every held
			// frame, and GetMouseButtonDown marks the press frame the way TouchPhase.Began does.
			if(Input.GetMouseButton(0) && controllerEnable) {	//  터치가 없어도 계속 들어온다
				
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				
				if(Physics.Raycast(ray, out hit, 10f)) {
					float gap = 0;
					
					if(hit.collider.gameObject.CompareTag("UI_GAME_GUN1") && Input.GetMouseButtonDown(0)) {
						gunType = 0;
						changeGun(gunType);
					}
					if(hit.collider.gameObject.CompareTag("UI_GAME_GUN2") && Input.GetMouseButtonDown(0)) {
						gunType = 1;
						changeGun(gunType);
					}
					if(hit.collider.gameObject.CompareTag("UI_GAME_GUN3") && Input.GetMouseButtonDown(0)) {
						gunType = 2;
						changeGun(gunType);
					}
					if(hit.collider.gameObject.CompareTag("UI_GAME_GUN4") && Input.GetMouseButtonDown(0)) {
						gunType = 3;
						changeGun(gunType);
					}
					
					if(hit.collider.gameObject.CompareTag("UI_GAME_PAUSE") && Input.GetMouseButtonDown(0) && !isPause) {
						// 메인 일시정지 버튼이 있으면
						Time.timeScale = 0;
						
						pausedPopUpClone = (GameObject)Instantiate(pausedPopUp);
						isPause = !isPause;
						UserInfo.isPause = true;
						Hashtable ht = new Hashtable();
                        ht.Add("z", 90);
                        ht.Add("easetype","linear");
						ht.Add("ignoretimescale",true);
						ht.Add("time", 0.3f);
                        iTween.RotateTo(pauseButton, ht);
					}
					
					// 일시정지 버튼
					if(isPause) {
						if(hit.collider.gameObject.CompareTag("UI_PAUSED_RESUME") && Input.GetMouseButtonDown(0)) {
							// POPUP의 RESUM BUTTON이 있으면
							UnPaused();
						}
						if(hit.collider.gameObject.CompareTag("UI_PAUSED_MAINMENU") && Input.GetMouseButtonDown(0)) {
							wave.ClearWave();
							wave.GameState = GlobalValue.GAME_STATE_READY;
							UnPaused();
						}
					}
					
					if(hit.collider.gameObject.CompareTag("UI_GAME_SPECIAL") && Input.GetMouseButtonDown(0) && m_powerStoneCount == 3) {	// 스페셜 스톤 버튼
						m_powerStoneCount = 0;
						stoneKindCheck();
						if(m_stoneCase == 0) {	// 강화
							Instantiate(strikeCut);
							Instantiate(zolraPawerSound);
							GameObject[] enemys = GameObject.FindGameObjectsWithTag("NormalEnemy");
							GameObject[] targets = GameObject.FindGameObjectsWithTag("Target");
							int count= 10;
							if(enemys.Length < count){
								count = enemys.Length;
							}
							
							for(int i=0; i<count; i++){
								iTween.Stop(enemys[i]);
								Vector3 v = enemys[i].transform.position;
								StartCoroutine(waitForZolraPower(i*0.2f,v));
							}
							int t = 0;
							for(; count<10; count++){
								if(targets.Length>0 && targets[t]){
									Vector3 v = targets[t].transform.position;
									StartCoroutine(waitForZolraPower(count*0.2f,v));
									t++;
									if(t > targets.Length-1) {
										t = 0;
									}
								}
							}
							
							Instantiate(shield);
							DeleteEnemyBullet();
						} else if(m_stoneCase == 1) {
							Instantiate(zolraPawerSound);
							Instantiate(blackholeCut);
							Instantiate(blackHole, new Vector3(-0.87f, 0.22f, 4.8f), Quaternion.Euler(0, 0, 0));
							Instantiate(shield);
							DeleteEnemyBullet();
						} else if(m_stoneCase == 2) {	// 레이저
							Instantiate(zolraPawerSound);
							Instantiate(balsterCut);
							Vector3 beamPosition = armJoint.transform.position;
							beamPosition.x -= 1.2f;
							beamPosition.y -= 0.1f;
							beamPosition.z += 0.2f;
							GameObject balsterClone = (GameObject)Instantiate(zolraBeam, beamPosition, Quaternion.Euler(0, 0, 0));
							balsterClone.transform.parent = gameObject.transform;
							Instantiate(shield);
							DeleteEnemyBullet();
						} else if(m_stoneCase == 3) {	// 실드
							Instantiate(shield);
						}
					}	
					
					
					// Same stick handling as the mobile path, except that the knob returns to its
					// rest position whenever the mouse is over any other collider.
					if(hit.collider.gameObject.CompareTag("UpDown") && isMoving) {
						leftPadButton.transform.position = new Vector3(leftPad.transform.position.x, hit.point.y, leftPadButtonPosition0.z);
						float gap2 = Mathf.Abs(leftPad.transform.position.y - hit.point.y)/0.9f;
						if(gap2 > 0.82f) {	// 0.82 left path button에 컨트롤 할수 있는 최대 범위
							gap =  gap2 - 0.82f;
							gap2 = 0.82f;
						}
						
						if(gap2 < 0.1f) {	// 이거 작은 변경(다시 그리는거)를 위해서 다시해주는구나
							gap2 = 0;
						}
						
						if(hit.point.y >= leftPad.transform.position.y) {
							leftPadButton.transform.position = new Vector3(leftPad.transform.position.x, hit.point.y - gap, leftPadButtonPosition0.z);
							Vector3 v = gameObject.transform.position;
							v.y += Time.deltaTime * m_MoveSpeed * gap2;
							if(v.y > positionY_3[0]) {
								v.y = positionY_3[0];
							}
							gameObject.transform.position = v;
							//jump position change
							if(v.y > positionY_3[1] && crrPosition == 0) {
								//올라가면
								crrPosition = -1;
								bodyAni.Play("seatup");
								StartCoroutine(waitForJumpIdle(0.5f));
							}
							
						} else {
							leftPadButton.transform.position = new Vector3(leftPad.transform.position.x, hit.point.y + gap, leftPadButtonPosition0.z);
							Vector3 v = gameObject.transform.position;
							v.y -= Time.deltaTime * m_MoveSpeed * gap2;
							if(v.y < positionY_3[2]) {
								v.y = positionY_3[2];
							}
							gameObject.transform.position = v;
							
							//seatdown animation
							if(v.y < positionY_3[1] && crrPosition == 1) {
								//내려가면
								
								crrPosition = -2;
								bodyAni.Play("seatdown");
								StartCoroutine(waitForSeatDownAni(0.5f));
							}
						}
						
					} else {
						leftPadButton.transform.position = leftPadButtonPosition0;
					}
					// right 함수
					if(hit.collider.gameObject.CompareTag("Right") && isMoving) {
						isMoving = false;
						if(crrPosition == -1 || crrPosition == 1) {
							bodyAni.Play("push");
							armAni.Play("push");
							Hashtable ht = new Hashtable();
	                        ht.Add("time", 0.2f);
	                        ht.Add("easetype","linear");
	                        ht.Add("x", 2.934254f);
	                        iTween.MoveTo(gameObject, ht);
						} else {
							bodyAni.Play("seatpush");
							armAni.Play("push");
						}
						
						StartCoroutine(waitForRePushAnimation(0.3f));
					}
					
					// This path has no isFireButton or isMoving check, and the aim ray only runs
					// for gun types 0 and 1.
					if(hit.collider.gameObject.CompareTag("RightPad")) {
						
						float pointY = hit.point.y;
						if(hit.point.y < -1.86f) {
							pointY = -1.86f;
						}
						if(hit.point.y > -0.8f) {
							pointY = -0.8f;
						}
						
						
						isFire = true;
						// The knob is placed at a fixed z of 8.01 rather than at its current
						// depth.
						rightPadButton.transform.position = new Vector3(rightPadButton.transform.position.x, pointY, 8.01f);
						angle = (pointY + 1.86f) * 84.90566f - m_AttDegree;
						
						armJoint.transform.rotation = Quaternion.Euler(0, 0, -(angle));
						fixSpawnJoint.transform.rotation = Quaternion.Euler(0, 0, -angle);
						
						if(interval > m_AttSpeed4[gunType]) {
							Attact();
							interval = 0;
						} else {
							interval += Time.deltaTime;
						}
						
						Vector3 dir = new Vector3(-Mathf.Cos(angle*Mathf.Deg2Rad), Mathf.Sin(angle*Mathf.Deg2Rad), 0f);	
						
						//방향
						if(gunType < 2) {
							RaycastHit hit2;
							
							if(Physics.Raycast(spwanPoint.transform.position, dir, out hit2, 10f)) {
								if(hit2.collider.gameObject.CompareTag("NormalEnemy")) {
									targetEnemy = hit2.collider.gameObject;
									Vector3 focusPosition = new Vector3(targetEnemy.transform.position.x, targetEnemy.transform.position.y, 6);
									// 타겟에 온 몬스터가 불가능한 포착도 어떻게든 가능하도록 만든다
									if(targetEnemy.name.Equals("BOOSTER")) {
										focusPosition.x += 0.1f;
									} else if (targetEnemy.name.Equals("LANDROBOT")) {
										focusPosition.y += 0.35f;
									} else if (targetEnemy.name.Equals("MARINE")) {
										focusPosition.x += 0.08f;
										focusPosition.y += 0.35f;
									} else if (targetEnemy.name.Equals("NINJA1")) {
										focusPosition.x += 0.13f;
										focusPosition.y += 0.35f;
									} else if (targetEnemy.name.Equals("NINJA2")) {
										focusPosition.x += 0.13f;
										focusPosition.y -= 0.35f;
									} else if (targetEnemy.name.Equals("SKYROBOT")) {
										focusPosition.y += 0.2f;
									} else if (targetEnemy.name.Equals("TERMINATOR")) {
										focusPosition.x -= 0.1f;
									}
									
									focus.transform.position = focusPosition;
									focusScript.playTargettingAni();
								} else if(targetEnemy) {
									Vector3 focusPosition = new Vector3(targetEnemy.transform.position.x, targetEnemy.transform.position.y, 6);
									// 타겟에 온 몬스터가 불가능한 포착도 어떻게든 가능하도록 만든다
									if(targetEnemy.name.Equals("BOOSTER")) {
										focusPosition.x += 0.05f;
									} else if (targetEnemy.name.Equals("LANDROBOT")) {
										focusPosition.y += 0.35f;
									} else if (targetEnemy.name.Equals("MARINE")) {
										focusPosition.x += 0.08f;
										focusPosition.y += 0.35f;
									} else if (targetEnemy.name.Equals("NINJA1")) {
										focusPosition.x += 0.13f;
										focusPosition.y += 0.35f;
									} else if (targetEnemy.name.Equals("NINJA2")) {
										focusPosition.x += 0.13f;
										focusPosition.y -= 0.35f;
									} else if (targetEnemy.name.Equals("SKYROBOT")) {
										focusPosition.y += 0.2f;
									} else if (targetEnemy.name.Equals("TERMINATOR")) {
										focusPosition.x -= 0.1f;
									}
									focus.transform.position = focusPosition;
								} else {
									Vector3 v = new Vector3(0, 0, -1f);
									focus.transform.position = v;
								}
							} else {
								Vector3 v = new Vector3(0, 0, -1f);
								focus.transform.position = v;
							}
						}
					} else {
						// Holding the mouse over anything other than the fire pad stops firing.
						ui_OverheatMessage.active = false;
						isFire = false;
					}
					
					// Defence needs a fresh press and no defence already in progress;
					// isDefenseAction set here is required by the release check below.
					if(hit.collider.gameObject.CompareTag("Left") && (Input.GetMouseButtonDown(0)) && isMoving && !isDefense && !isDefenseAction) {
						isDefenseAction = true;
						isMoving = false;
						isDefense = true;
						
						isAnimation = true;
						bodyShield.active = true;
						if(crrPosition == -1 || crrPosition == 1) {
							bodyAni.Play("defence");
							armAni.Play("defence");
							Hashtable ht = new Hashtable();
	                        ht.Add("time", 0.2f);
	                        ht.Add("islocal", true);
	                        ht.Add("easetype","linear");
	                        ht.Add("x", -0.5f);
	                        iTween.MoveTo(bodyShield, ht);
						} else {
							Hashtable ht = new Hashtable();
	                        ht.Add("time", 0.2f);
	                        ht.Add("islocal", true);
	                        ht.Add("easetype","linear");
	                        ht.Add("x", -0.6f);
	                        iTween.MoveTo(bodyShield, ht);
							
						}
						
						StartCoroutine(waitForEndDefenceAnimation(0.3f));
					}
				}
			} else {
				// When the button is not held or control is off, firing stops and both knobs and
				// the marker return to rest.
				Vector3 v = new Vector3(0, 0, -1f);
				ui_OverheatMessage.active = false;
				isFire = false;
				focus.transform.position = v;
				leftPadButton.transform.position = leftPadButtonPosition0;
				rightPadButton.transform.position = rightPadButtonPosition0;
			}
			// A mouse release retracts the shield, waiting 0.3 seconds if the slide-out is still
			// within its first 0.3 seconds.
			if(Input.GetMouseButtonUp(0) && !isMoving && isDefense && !isRedefense && isDefenseAction) {
				isRedefense = true;
				if(isAnimation) {
					StartCoroutine(waitForStartRedefenceAnimation(0.3f));
				} else {
					StartCoroutine(waitForStartRedefenceAnimation(0.0f));
				}
			}
		}
		
		// Escape is read on every platform and spawns the exit popup when the game is not paused.
		if(Input.GetKeyDown(KeyCode.Escape) && !isPause) {
			Instantiate(gameExitPopup);
		}
		
		// The per-frame touch flags are reset here, so each frame's touches decide them afresh.
		isFireButton = false;
		isUpDownButton = false;
		isLeftButton = false;
		
		
		// Cooling and regeneration only run while the wave is in state 1 and not over; with
		// chargeHpTime 2, ZRobotRepair runs at most once every 2 seconds of game time.
		if(!wave.IsGameOver && wave.IsGameState == 1) {
			CollingGuns();
			if(lastChargeHpTime + chargeHpTime < Time.time){
				ZRobotRepair();	
				lastChargeHpTime = Time.time;
			}
		}
	}
	
	IEnumerator OnApplicationPause(bool pause) {
		
		
		// When the app is paused and no pause is active, marks the game paused and shows the pause
		// screen; UserInfo.isPause keeps a second screen from opening.
		if(pause && !UserInfo.isPause) {
			UserInfo.isPause = true;
			Instantiate(mainPause);
		}
		yield return new WaitForSeconds(1);
	}
	
	
	public void ReDefence() {
		// Snaps the shield back to local x 0.06205218 at once and clears every defence flag so
		// movement resumes; the upright pose also returns to jumpidle. Nothing here waits, unlike
		// the timed retract chain.
		if(crrPosition == -1 || crrPosition == 1) {
			Hashtable ht = new Hashtable();
	        ht.Add("islocal", true);
	        ht.Add("time", 0f);
	        ht.Add("easetype","linear");
	        ht.Add("x", 0.06205218f);
	        iTween.MoveTo(bodyShield, ht);
			bodyAni.Play("jumpidle");
		} else {
			Hashtable ht = new Hashtable();
	        ht.Add("islocal", true);
	        ht.Add("time", 0f);
	        ht.Add("easetype","linear");
	        ht.Add("x", 0.06205218f);
	        iTween.MoveTo(bodyShield, ht);
		}
		
		
		isDefenseAction = false;
		isRedefense = false;
		isDefense = false;
		isMoving = true;
		bodyShield.active = false;
	}
	
	public IEnumerator waitForStartRedefenceAnimation(float waitTime) {
		// First step of the timed retract: the shield slides home over 0.2 seconds. The upright
		// pose then finishes through waitForReDefenseAnimationEndWithIdle after 0.3 plus 0.55
		// seconds, and the seated pose through waitForReDefenseAnimationEnd after 0.3 seconds.
		yield return new WaitForSeconds(waitTime);
		
		MonoBehaviour.print("방패집어 넣기 시작");
		
		if(crrPosition == -1 || crrPosition == 1) {
			Hashtable ht = new Hashtable();
	        ht.Add("islocal", true);
	        ht.Add("time", 0.2f);
	        ht.Add("easetype","linear");
	        ht.Add("x", 0.06205218f);
	        iTween.MoveTo(bodyShield, ht);
			bodyAni.Play("redefence");
			armAni.Play("redefence");
			StartCoroutine(waitForReDefenseAnimationEndWithIdle(0.3f));
		} else {
			Hashtable ht = new Hashtable();
	        ht.Add("islocal", true);
	        ht.Add("time", 0.2f);
	        ht.Add("easetype","linear");
	        ht.Add("x", 0.06205218f);
	        iTween.MoveTo(bodyShield, ht);
			StartCoroutine(waitForReDefenseAnimationEnd(0.3f));
		}
		
	}
	
	public IEnumerator waitForReDefenseAnimationEndWithIdle(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		
		MonoBehaviour.print("점프 아이들 시작");
		// Stops the shield tween so it does not keep running after the idle animation starts.
		iTween.Stop(bodyShield);
		bodyAni.Play("jumpidle");
		StartCoroutine(waitForReDefenseAnimationEnd(0.55f));
	}
	
	public IEnumerator waitForReDefenseAnimationEnd(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		
		// Final step of the retract: the defence flags are cleared and the shield hidden, after
		// which Update accepts movement and a new defence.
		isDefenseAction = false;
		isRedefense = false;
		isDefense = false;
		isMoving = true;
		bodyShield.active = false;
	}
	
	public IEnumerator waitForEndDefenceAnimation(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		
		// Closes the window in which a release delays the retract.
		isAnimation = false;	
	}
	
	public IEnumerator waitForZolraPower(float waitTime, Vector3 position) {
		yield return new WaitForSeconds(waitTime);
		
		// The position parameter is a copy, so setting z to 6 places the strike at the marker's
		// depth without moving the source object.
		position.z = 6;
		Instantiate(zolraPower, position, Quaternion.Euler(0, 0, 0));
	}
	
	public IEnumerator waitForJumpIdle(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		
		// Continues to jumpidle only if isMoving is still true; otherwise crrPosition is not set
		// to 1 by this chain.
		if(isMoving) {
			bodyAni.Play("jumpidle");
			StartCoroutine(waitForJumpIdleEnd(0.55f));	// 점프가 다끝난 상황 0.55초뒤에 실행된다.
		}
	}
	
	
	public IEnumerator waitForJumpIdle2(float waitTime) {	//push 상태에서 호출 될때는 isMoving이 false상태라서 그것을 체크해준다.
		yield return new WaitForSeconds(waitTime);
		
		// waitForJumpIdleEnd then restores movement and sets crrPosition to 1 0.55 seconds later.
		if(!isMoving) {
			bodyAni.Play("jumpidle");
			StartCoroutine(waitForJumpIdleEnd(0.55f));
		}
	}
	
	private IEnumerator waitForJumpIdleEnd(float waitTime) {	// 점프상태 끝
		yield return new WaitForSeconds(waitTime);
		// Completes the upright pose: movement on, defence off, crrPosition 1.
		isMoving = true;
		isDefense = false;
		crrPosition = 1;
		
	}
	
	public IEnumerator waitForSeatDownAni(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		// Completes the seated pose with crrPosition 0 and movement restored.
		isMoving = true;
		isDefense = false;
		crrPosition = 0;
	}
	
	// 푸쉬 끝나고 대기
	private IEnumerator waitForRePushAnimation(float waitTime) {
		// Return half of a push. Upright tweens x back to 3.234254 and hands off to
		// waitForJumpIdle2, whose check passes because isMoving is still false. Seated snaps x to
		// 3.234254 and finishes after 0.3 seconds.
		yield return new WaitForSeconds(waitTime);
		
		if(crrPosition == -1 || crrPosition == 1) {
			bodyAni.Play("repush");
			armAni.Play("repush");
			//점프 or 아이들 시작
			StartCoroutine(waitForJumpIdle2(0.3f));
			
			Hashtable ht = new Hashtable();
	        ht.Add("time", 0.2f);
	        ht.Add("easetype","linear");
	        ht.Add("x", 3.234254f);
	        iTween.MoveTo(gameObject, ht);
		} else {
			gameObject.transform.position = new Vector3(3.234254f, gameObject.transform.position.y, gameObject.transform.position.z);
			bodyAni.Play("seatrepush");
			armAni.Play("repush");
			
			StartCoroutine(waitForSeatDownAni(0.3f));
		}
	}

	private IEnumerator waitForSeatDefenseEnd(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		isMoving = true;
		isDefense = false;
		crrPosition = 0;
	}
	
	
	//--------------------------------------------------
	// 오버라이딩?해야할 함수
	//--------------------------------------------------
	public override void Move()
	{
		
		
		
	}
	
	public override void Attact ()
	{
		// 만약 발열이면 발사불가
		
		// 발열상태에서도 노말건은 무한으로 쏴지기 때문에 따로 처리 한다.
		if(isGunHeating[gunType] == false) {
			if(gunType != 0) {
				gunHeatingTime[gunType] += m_AttSpeed4[gunType];
				if(gunHeatingTime[gunType] > gunHeatingTimeFixed[gunType]) {
					gunHeatingTime[gunType] = gunHeatingTimeFixed[gunType];
					isGunHeating[gunType] = true;
					ui_OverheatMessage.active = true;
				}
				
				UpDateReds();
			}
		} else {
			ui_OverheatMessage.active = true;
			return;
		}
		
		
		
		
		
		
		armAni.Play();
		
		// The muzzle position is copied so the spread offsets below can shift it without moving
		// the spawn point.
		attactTempPosition = spwanPoint.transform.position;
		if(gunType == 0) {
			// 업적용 발사 카운팅
			if(UserInfo.ach_gun1_fire_count < 5010){	// 누적해서 발사한 횟수가 5000이하라면
				UserInfo.ach_gun1_fire_count ++;	// 계속 발사할때마다 업적을 위해서 발사 횟수를 집계한다.
			}
			bulletClone = (GameObject)Instantiate(bullet, attactTempPosition, Quaternion.Euler(0, 0, -angle));
			// Impulse along the aim: -cos for x, so 0 degrees fires toward -x, and sin for y.
			bulletClone.rigidbody.AddForce(Mathf.Cos(angle*Mathf.Deg2Rad) * -nomalBulletSpeed, 
				Mathf.Sin(angle*Mathf.Deg2Rad) * nomalBulletSpeed, 0, ForceMode.Impulse);
			Instantiate(bulletSound);
		} else if(gunType == 1) {
			// 업적용 발사 카운팅
			if(UserInfo.ach_gun2_fire_count < 5010){	// 누적해서 발사한 횟수가 5000이하라면
				UserInfo.ach_gun2_fire_count ++;	// 계속 발사할때마다 업적을 위해서 발사 횟수를 집계한다.
			}
			
			// Gun type 1 fires two volleys 0.05 seconds apart, which together give 2 bullets below
			// level 10, 3 below 20, 4 below 30, 5 below 40 and 6 from 40 up. Vector3 is a struct,
			// so the coroutine receives the muzzle position from before the offsets below.
			StartCoroutine(waitForIdleDubleAtt(0.05f, attactTempPosition));
			
			attacTempAngle = angle;
			// Below level 10, this volley's bullet sits 0.04 below the muzzle, and the second
			// volley adds one 0.04 above.
			if(UserInfo.weapon_2_Level < 10) {
				attactTempPosition.y -= 0.04f;
				bulletClone = (GameObject)Instantiate(bullet2, attactTempPosition, Quaternion.Euler(0, 0, -attacTempAngle));
				bulletClone.rigidbody.AddForce(Mathf.Cos(attacTempAngle*Mathf.Deg2Rad) * -nomalBulletSpeed, 
										Mathf.Sin(attacTempAngle*Mathf.Deg2Rad) * nomalBulletSpeed, 0, ForceMode.Impulse);
			} else if(UserInfo.weapon_2_Level < 20) {
				bulletClone = (GameObject)Instantiate(bullet2, attactTempPosition, Quaternion.Euler(0, 0, -attacTempAngle));
				bulletClone.rigidbody.AddForce(Mathf.Cos(attacTempAngle*Mathf.Deg2Rad) * -nomalBulletSpeed, 
										Mathf.Sin(attacTempAngle*Mathf.Deg2Rad) * nomalBulletSpeed, 0, ForceMode.Impulse);
			} else if(UserInfo.weapon_2_Level < 30) {
				// Levels 20 to 39 fire two parallel bullets, 0.06 below and 0.06 above the muzzle.
				attactTempPosition.y -= 0.06f;
				bulletClone = (GameObject)Instantiate(bullet2, attactTempPosition, Quaternion.Euler(0, 0, -attacTempAngle));
				bulletClone.rigidbody.AddForce(Mathf.Cos(attacTempAngle*Mathf.Deg2Rad) * -nomalBulletSpeed, 
										Mathf.Sin(attacTempAngle*Mathf.Deg2Rad) * nomalBulletSpeed, 0, ForceMode.Impulse);
				attactTempPosition.y += 0.12f;
				bulletClone = (GameObject)Instantiate(bullet2, attactTempPosition, Quaternion.Euler(0, 0, -attacTempAngle));
				bulletClone.rigidbody.AddForce(Mathf.Cos(attacTempAngle*Mathf.Deg2Rad) * -nomalBulletSpeed, 
										Mathf.Sin(attacTempAngle*Mathf.Deg2Rad) * nomalBulletSpeed, 0, ForceMode.Impulse);
			} else if(UserInfo.weapon_2_Level < 40) {
				attactTempPosition.y -= 0.06f;
				bulletClone = (GameObject)Instantiate(bullet2, attactTempPosition, Quaternion.Euler(0, 0, -attacTempAngle));
				bulletClone.rigidbody.AddForce(Mathf.Cos(attacTempAngle*Mathf.Deg2Rad) * -nomalBulletSpeed, 
										Mathf.Sin(attacTempAngle*Mathf.Deg2Rad) * nomalBulletSpeed, 0, ForceMode.Impulse);
				attactTempPosition.y += 0.12f;
				bulletClone = (GameObject)Instantiate(bullet2, attactTempPosition, Quaternion.Euler(0, 0, -attacTempAngle));
				bulletClone.rigidbody.AddForce(Mathf.Cos(attacTempAngle*Mathf.Deg2Rad) * -nomalBulletSpeed, 
										Mathf.Sin(attacTempAngle*Mathf.Deg2Rad) * nomalBulletSpeed, 0, ForceMode.Impulse);
			} else {
				// Level 40 and up fires three parallel bullets, at the muzzle and 0.2 below and
				// above it.
				bulletClone = (GameObject)Instantiate(bullet2, attactTempPosition, Quaternion.Euler(0, 0, -attacTempAngle));
				bulletClone.rigidbody.AddForce(Mathf.Cos(attacTempAngle*Mathf.Deg2Rad) * -nomalBulletSpeed, 
										Mathf.Sin(attacTempAngle*Mathf.Deg2Rad) * nomalBulletSpeed, 0, ForceMode.Impulse);
				attactTempPosition.y -= 0.2f;
				bulletClone = (GameObject)Instantiate(bullet2, attactTempPosition, Quaternion.Euler(0, 0, -attacTempAngle));
				bulletClone.rigidbody.AddForce(Mathf.Cos(attacTempAngle*Mathf.Deg2Rad) * -nomalBulletSpeed, 
										Mathf.Sin(attacTempAngle*Mathf.Deg2Rad) * nomalBulletSpeed, 0, ForceMode.Impulse);
				attactTempPosition.y += 0.4f;
				bulletClone = (GameObject)Instantiate(bullet2, attactTempPosition, Quaternion.Euler(0, 0, -attacTempAngle));
				bulletClone.rigidbody.AddForce(Mathf.Cos(attacTempAngle*Mathf.Deg2Rad) * -nomalBulletSpeed, 
										Mathf.Sin(attacTempAngle*Mathf.Deg2Rad) * nomalBulletSpeed, 0, ForceMode.Impulse);
			}
			Instantiate(bulletSound);
		} else if(gunType == 2) {
			// 업적용 발사 카운팅
			if(UserInfo.ach_gun3_fire_count < 1010){	// 누적해서 발사한 횟수가 1000이하라면
				UserInfo.ach_gun3_fire_count ++;	// 계속 발사할때마다 업적을 위해서 발사 횟수를 집계한다.
			}
			bulletClone = (GameObject)Instantiate(specialBullet, spwanPoint.transform.position, Quaternion.Euler(0, 0, -angle));
			bulletClone.rigidbody.AddForce(Mathf.Cos(angle*Mathf.Deg2Rad) * -nomalBulletSpeed, 
										Mathf.Sin(angle*Mathf.Deg2Rad) * nomalBulletSpeed, 0, ForceMode.Impulse);
		} else if(gunType == 3) {
			// 업적용 발사 카운팅
			if(UserInfo.ach_gun4_fire_count < 1010){	// 누적해서 발사한 횟수가 1000이하라면
				UserInfo.ach_gun4_fire_count ++;	// 계속 발사할때마다 업적을 위해서 발사 횟수를 집계한다.
			}
			// The cross bullet uses a fixed impulse of 10 and receives the aim angle through its
			// Angle property.
			bulletClone = (GameObject)Instantiate(crossBullet, spwanPoint.transform.position, Quaternion.Euler(0, 0, -angle));
			bulletClone.rigidbody.AddForce(Mathf.Cos(angle*Mathf.Deg2Rad) * -10f, 
										Mathf.Sin(angle*Mathf.Deg2Rad) * 10f, 0, ForceMode.Impulse);
			CrossBullet crossBulletScript = bulletClone.GetComponent<CrossBullet>();
			crossBulletScript.Angle = angle;
		}
		
		
		Vector3 effectPosition = spwanPoint.transform.position;
		// The muzzle flash is spawned 0.3 further along z than the spawn point.
		effectPosition.z += 0.3f;
		Instantiate(gunFireEffect, effectPosition, Quaternion.Euler(0, 0, -angle));
		
	}
	
	private IEnumerator waitForIdleDubleAtt(float waitTime, Vector3 position) {
		yield return new WaitForSeconds(waitTime);
		
		
		// Second volley of the spread gun. It reads angle again, so the aim may have moved in the
		// 0.05 seconds, and from level 10 it fans bullets by ±3 degrees. At level 15 and angle 10,
		// bullets go out at 13 degrees 0.01 above and at 7 degrees 0.01 below the first volley's
		// muzzle.
		attacTempAngle = angle;
		if(UserInfo.weapon_2_Level < 10) {
			position.y += 0.04f;
			bulletClone = (GameObject)Instantiate(bullet2, position, Quaternion.Euler(0, 0, -attacTempAngle));
			bulletClone.rigidbody.AddForce(Mathf.Cos(attacTempAngle*Mathf.Deg2Rad) * -nomalBulletSpeed, 
									Mathf.Sin(attacTempAngle*Mathf.Deg2Rad) * nomalBulletSpeed, 0, ForceMode.Impulse);
		} else if(UserInfo.weapon_2_Level < 20) {
			attacTempAngle += 3f;
			position.y += 0.01f;
			bulletClone = (GameObject)Instantiate(bullet2, position, Quaternion.Euler(0, 0, -attacTempAngle));
			bulletClone.rigidbody.AddForce(Mathf.Cos(attacTempAngle*Mathf.Deg2Rad) * -nomalBulletSpeed, 
									Mathf.Sin(attacTempAngle*Mathf.Deg2Rad) * nomalBulletSpeed, 0, ForceMode.Impulse);
			attacTempAngle -= 6f;
			position.y -= 0.02f;
			bulletClone = (GameObject)Instantiate(bullet2, position, Quaternion.Euler(0, 0, -attacTempAngle));
			bulletClone.rigidbody.AddForce(Mathf.Cos(attacTempAngle*Mathf.Deg2Rad) * -nomalBulletSpeed, 
									Mathf.Sin(attacTempAngle*Mathf.Deg2Rad) * nomalBulletSpeed, 0, ForceMode.Impulse);
		} else if(UserInfo.weapon_2_Level < 30) {
			attacTempAngle += 3f;
			position.y += 0.01f;
			bulletClone = (GameObject)Instantiate(bullet2, position, Quaternion.Euler(0, 0, -attacTempAngle));
			bulletClone.rigidbody.AddForce(Mathf.Cos(attacTempAngle*Mathf.Deg2Rad) * -nomalBulletSpeed, 
									Mathf.Sin(attacTempAngle*Mathf.Deg2Rad) * nomalBulletSpeed, 0, ForceMode.Impulse);
			attacTempAngle -= 6f;
			position.y -= 0.02f;
			bulletClone = (GameObject)Instantiate(bullet2, position, Quaternion.Euler(0, 0, -attacTempAngle));
			bulletClone.rigidbody.AddForce(Mathf.Cos(attacTempAngle*Mathf.Deg2Rad) * -nomalBulletSpeed, 
									Mathf.Sin(attacTempAngle*Mathf.Deg2Rad) * nomalBulletSpeed, 0, ForceMode.Impulse);
		} else if(UserInfo.weapon_2_Level < 40) {
			// From level 30, a straight bullet at the unshifted muzzle is added before the ±3
			// degree pair.
			bulletClone = (GameObject)Instantiate(bullet2, position, Quaternion.Euler(0, 0, -attacTempAngle));
			bulletClone.rigidbody.AddForce(Mathf.Cos(attacTempAngle*Mathf.Deg2Rad) * -nomalBulletSpeed, 
									Mathf.Sin(attacTempAngle*Mathf.Deg2Rad) * nomalBulletSpeed, 0, ForceMode.Impulse);
			attacTempAngle += 3f;
			position.y += 0.01f;
			bulletClone = (GameObject)Instantiate(bullet2, position, Quaternion.Euler(0, 0, -attacTempAngle));
			bulletClone.rigidbody.AddForce(Mathf.Cos(attacTempAngle*Mathf.Deg2Rad) * -nomalBulletSpeed, 
									Mathf.Sin(attacTempAngle*Mathf.Deg2Rad) * nomalBulletSpeed, 0, ForceMode.Impulse);
			attacTempAngle -= 6f;
			position.y -= 0.02f;
			bulletClone = (GameObject)Instantiate(bullet2, position, Quaternion.Euler(0, 0, -attacTempAngle));
			bulletClone.rigidbody.AddForce(Mathf.Cos(attacTempAngle*Mathf.Deg2Rad) * -nomalBulletSpeed, 
									Mathf.Sin(attacTempAngle*Mathf.Deg2Rad) * nomalBulletSpeed, 0, ForceMode.Impulse);
		} else {
			bulletClone = (GameObject)Instantiate(bullet2, position, Quaternion.Euler(0, 0, -attacTempAngle));
			bulletClone.rigidbody.AddForce(Mathf.Cos(attacTempAngle*Mathf.Deg2Rad) * -nomalBulletSpeed, 
									Mathf.Sin(attacTempAngle*Mathf.Deg2Rad) * nomalBulletSpeed, 0, ForceMode.Impulse);
			attacTempAngle += 3f;
			position.y += 0.01f;
			bulletClone = (GameObject)Instantiate(bullet2, position, Quaternion.Euler(0, 0, -attacTempAngle));
			bulletClone.rigidbody.AddForce(Mathf.Cos(attacTempAngle*Mathf.Deg2Rad) * -nomalBulletSpeed, 
									Mathf.Sin(attacTempAngle*Mathf.Deg2Rad) * nomalBulletSpeed, 0, ForceMode.Impulse);
			attacTempAngle -= 6f;
			position.y -= 0.02f;
			bulletClone = (GameObject)Instantiate(bullet2, position, Quaternion.Euler(0, 0, -attacTempAngle));
			bulletClone.rigidbody.AddForce(Mathf.Cos(attacTempAngle*Mathf.Deg2Rad) * -nomalBulletSpeed, 
									Mathf.Sin(attacTempAngle*Mathf.Deg2Rad) * nomalBulletSpeed, 0, ForceMode.Impulse);
		}
		
		position.z += 0.3f;
		Instantiate(gunFireEffect, position, Quaternion.Euler(0, 0, -angle));
		Instantiate(bulletSound);
	}
	
	/// <summary>
	/// The normal vector.
	/// </summary>
	/// <returns>
	/// The vector.
	/// </returns>
	/// <param name='vector'>
	/// Vector.
	/// </param>
	public Vector3 NormalVector(Vector3 vector)
	{
		Vector3 nV;
		nV = new Vector3();
		// Only x and y are normalised and z is dropped; a vector with zero x and y divides 0 by 0
		// and gives NaN components.
		float hypotenuse = Mathf.Sqrt(vector.x * vector.x + vector.y * vector.y);
		nV.x = vector.x / hypotenuse;
		nV.y = vector.y / hypotenuse;
		nV.z = 0;
		
		return nV;
	}
	
	// 한틱당 healSpeed만큼 Hp를 채워줌
	public void ZRobotRepair() {
		// Adds healSpeed per call, clamped to maxHp, and skips at full HP or in game state 100;
		// then redraws the HP text and bar.
		if(m_Hp < UserInfo.maxHp && wave.IsGameState != 100){
			m_Hp += UserInfo.healSpeed;
			if(m_Hp > UserInfo.maxHp){
				m_Hp = UserInfo.maxHp;
			}
			mainUI.UpDateHp();
			hpBarPosition = hpBar.transform.position;
			
			// The bar's x follows HP: with maxHp 100, full HP gives (3.4 − 1.57) × 1.17 ≈ 2.14 and
			// zero HP gives 3.4 × 1.17 ≈ 3.98.
			hpBarPosition.x = (3.4f - 1.57f/UserInfo.maxHp*m_Hp ) * 1.17f;
			hpBar.transform.position = hpBarPosition;
		}
	}
	
	public void ZRobotHpControl(int att) {
		if(wave.IsGameOver) {	// 이미 게임오버인 상태에서 또 공격을 받으면 리턴한다.
			return;
		}
		
		// Damage is attack minus armour, halved while defending: attack 10 and armour 4 deal 6, or
		// 3 behind the shield.
		if(isDefense) {
			m_Hp = m_Hp - ((att - m_Armor)/2);
			
			// 업적용 데미지 받은 횟수 집계
			if(UserInfo.ach_shield_defense_hp < 1010){	// 누적해서 방어한 횟수가 1000이하라면
				UserInfo.ach_shield_defense_hp ++;	// 방어할때마다 업적을 위해서 횟수를 집계한다.
			}
		} else {
			m_Hp = m_Hp - (att - m_Armor);
		}
		
		mainUI.UpDateHp();
		
		UpDateHpBar();
		
		// HP is clamped at 0; game over is raised once, and not in state 100, and input is
		// switched off.
		if(m_Hp <= 0) {
			m_Hp = 0;
			if(!wave.IsGameOver && wave.IsGameState != 100) {
				wave.IsGameOver = true;
				mainUI.PopUpGameOver();
				controllerEnable = false;
			}
		} 
	}
	
	public void UpDateHpBar() {
		// Same bar formula as in ZRobotRepair, used after damage.
		hpBarPosition = hpBar.transform.position;
		hpBarPosition.x = (3.4f - 1.57f/UserInfo.maxHp*m_Hp ) * 1.17f;
		hpBar.transform.position = hpBarPosition;
	}
	
	// 총 발열 냉각을 위한 함수
	public void CollingGuns() {
		// 노말건은 무한발사
		OverheatReady overheatReady;
		// Cools guns 1 to 3 by frame time. The gun being fired only cools while overheated, so
		// continuous fire never lowers its heat, while the others always cool. When an overheated
		// gun reaches 0, its ready animation plays; heat 3 takes 3 seconds to clear.
		for(int j=1; j<4; j++){
			if(j == gunType && isFire) {
				if(isGunHeating[j]) {
					gunHeatingTime[j] -= Time.deltaTime;
					if(gunHeatingTime[j] < 0) {
						gunHeatingTime[j] = 0;
						isGunHeating[j] = false;
						ui_OverheatMessage.active = false;
						
						// play overheat ready
						overheatReady = overHeatReady[j].GetComponent<OverheatReady>();
						overheatReady.playAni();
					}
				}	
			} else {
				gunHeatingTime[j] -= Time.deltaTime;
				if(gunHeatingTime[j] < 0) {
					gunHeatingTime[j] = 0;
					if(isGunHeating[j]) {	// 그전에 발열상태였다면
						// play overheat ready
						overheatReady = overHeatReady[j].GetComponent<OverheatReady>();
						overheatReady.playAni();	
					}
					isGunHeating[j] = false;
				}	
			}
		}
		UpDateReds();
	}
	
	// 각 총마다 있는 빨간 과열 게이지를 업데이트 해주는 함수
	public void UpDateReds() {
		// 과열 레드게이지의 스케일을 조정해준다.
		for(int i=1; i<4; i++) {
			// Shows the red gauge while a gun is usable, and the black gauge with its message
			// while overheated, each scaled on y by heat over limit; heat 1.5 of a limit of 3
			// gives scale y 0.5.
			overHeatRed[i].active = !isGunHeating[i];
			overHeatBlack[i].active = isGunHeating[i];
			overHeatMessage[i].active = isGunHeating[i];
			
			if(!isGunHeating[i]) {	// 과열이 되지 않은 상태에서
				Vector3 toScale = overHeatRed[i].transform.localScale;
				toScale.y = gunHeatingTime[i] / gunHeatingTimeFixed[i];
				overHeatRed[i].transform.localScale = toScale;
			} else {	// 과열 상태면 생각하는 블랙으로 바꾼다
				Vector3 toScale = overHeatBlack[i].transform.localScale;
				toScale.y = gunHeatingTime[i] / gunHeatingTimeFixed[i];
				overHeatBlack[i].transform.localScale = toScale;
			}
		}
	}
	
	/// <summary>
	/// 잠시 방어 동작을 하고 그동안 조작을 막는다.
	/// </summary>
	public void zRobotDefence() {
		// Locks input for 2 seconds in total: 1.5 in the defence animation, then 0.5 in redefence
		// before waitForZRobotReDefence turns control back on.
		controllerEnable = false;
		bodyAni.Play("defence");
		
		StartCoroutine(waitForZRobotDefence(1.5f));
		
	}
	
	IEnumerator waitForZRobotDefence(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		
		bodyAni.Play("redefence");
		
		StartCoroutine(waitForZRobotReDefence(0.5f));
	}
	
	IEnumerator waitForZRobotReDefence(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		
		controllerEnable = true;
	}
	
	void DeleteEnemyBullet() {
		GameObject[] bullets;
		// Removes all objects tagged EnemyBullet; called by the special attacks for stone cases 0
		// to 2.
		bullets = GameObject.FindGameObjectsWithTag("EnemyBullet");
		for(int i=0; i<bullets.Length; i++) {
			if(bullets[i]) {
				Destroy(bullets[i]);
			}
		}
	}
}
