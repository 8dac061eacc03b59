/*
 * Drives the infinite and survival mode select menu. Awake finds the menu parts under /Infinity,
 * tags them so raycasts can tell them apart, shows money and points, and picks unlocked or locked
 * textures from UserInfo.stage. Update handles a tap in two phases: press saves through HSFile and
 * highlights the touched button; release restores the textures and acts. Back returns wave to the
 * ready state, an unlocked mode sets UserInfo.gameMode and moves wave to the shop, and reset opens
 * a warning popup. WaveScript must be set before any button is released, since Update uses wave.
 */
using UnityEngine;

public class InfinitySelect : MonoBehaviour 
{
	private GameObject zRobot;
	public GameObject selectSound;
	public GameObject number;
	public GameObject warningPupup;

	private GameObject back;
	private GameObject stage1;
	private GameObject stage2;
	private GameObject reset;
	private GameObject bg;
	private GameObject levelBarButton;
	
	private ZRobot zRobotScript;
	private Wave wave;
		
	private Texture2D ing1;
	private Texture2D ing2;
	private Texture2D ing1_on;
	private Texture2D ing2_on;
	private Texture2D back_off;
	private Texture2D account_off;
	private Texture2D back_on;
	private Texture2D account_on;
	private Texture2D bgTex;
	
	/// <summary>
	/// Game mode each button starts, or -1 when that mode is locked; -1 blocks both its highlight
	/// and its selection.
	/// </summary>
	private int stage1kind;
	private int stage2kind;
	
	/// <summary>
	/// Digit objects drawn by HSNumber are kept here so delNumber can remove them before this menu
	/// is destroyed.
	/// </summary>
	private GameObject[] moneyNumber = new GameObject[10];
	private GameObject[] pointNumber = new GameObject[10];

	public Wave WaveScript {
		get { return wave; }
		set { wave = value; }
	}
	
	void Awake() 
   	{
		zRobot = GameObject.Find("ZROBOT");
		zRobotScript = zRobot.GetComponent<ZRobot>();

		// Robot input is off while this menu is up; nothing in this class turns it back on.
		zRobotScript.IsControl = false;

		// The Find calls below use absolute paths starting with /Infinity, which resolve against a
		// root object of that name, such as this one once renamed.
		name = "Infinity";
		
		bg = GameObject.Find("/Infinity/sellect_infinite_bg");
		back = GameObject.Find("/Infinity/sellect_infinite_backBT");
		stage1 = GameObject.Find("/Infinity/sellect_infinite");
		stage2 = GameObject.Find("/Infinity/sellect_infinite_survival");
		reset = GameObject.Find("/Infinity/sellect_story_resetBT");

		bg.renderer.material.SetTexture("_MainTex",Resources.Load("UI/InfinitySellect/sellect_infinite.fbm/sellect_infinite_bg") as Texture2D);
		
		// Tags let Update identify the touched object with CompareTag.
		back.tag = "UI_BACK";
		stage1.tag = "UI_1";
		stage2.tag = "UI_2";
		reset.tag = "UI_Button1";
		
		// The file is read before UserInfo.money, point and stage are used below.
		HSFile.FileRead();
		
		HSNumber.setNumber(number, moneyNumber, UserInfo.money, new Vector3(-2.4f, 1.78f, 9.1f), 0.13f, 1, new Vector3(0.1f, 0.15f, 1.0f));
		HSNumber.setNumber(number, pointNumber, UserInfo.point, new Vector3(0.37f, 1.78f, 9.1f), 0.13f, 1, new Vector3(0.1f, 0.15f, 1.0f));
				
		back_off = Resources.Load("UI/InfinitySellect/sellect_infinite.fbm/sellect_infinite_backBT") as Texture2D;
		account_off = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_resetBT") as Texture2D;
		back_on = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_backBT_on") as Texture2D;
		account_on = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_resetBT_on") as Texture2D;

		bgTex = Resources.Load("UI/InfinitySellect/sellect_infinite.fbm/sellect_infinite_bg") as Texture2D;

		// Stage 6 and up unlocks both modes, stages 4 and 5 only infinity, lower stages neither;
		// e.g. stage 4 gives stage1kind infinity and stage2kind -1. The _on textures are loaded
		// only for unlocked buttons, which is why each highlight is guarded by its kind check.
		if (UserInfo.stage > 5) {
			ing1 = Resources.Load("UI/InfinitySellect/sellect_infinite.fbm/sellect_infinite") as Texture2D;
			ing2 = Resources.Load("UI/InfinitySellect/sellect_infinite.fbm/sellect_infinite_survival") as Texture2D;
			ing1_on = Resources.Load("UI/InfinitySellect/sellect_infinite.fbm/sellect_infinite_on") as Texture2D;
			ing2_on = Resources.Load("UI/InfinitySellect/sellect_infinite.fbm/sellect_infinite_survival_on") as Texture2D;	
			stage1kind = GlobalValue.GAME_MODE_INFINITY;
			stage2kind = GlobalValue.GAME_MODE_SURVIVAL;
		} else if (UserInfo.stage > 3) {
			ing1 = Resources.Load("UI/InfinitySellect/sellect_infinite.fbm/sellect_infinite") as Texture2D;
			ing2 = Resources.Load("UI/InfinitySellect/sellect_infinite.fbm/sellect_infinite_survival_lock") as Texture2D;
			ing1_on = Resources.Load("UI/InfinitySellect/sellect_infinite.fbm/sellect_infinite_on") as Texture2D;
			stage1kind = GlobalValue.GAME_MODE_INFINITY;
			stage2kind = -1;
		} else {
			ing1 = Resources.Load("UI/InfinitySellect/sellect_infinite.fbm/sellect_infinite_lock") as Texture2D;
			ing2 = Resources.Load("UI/InfinitySellect/sellect_infinite.fbm/sellect_infinite_survival_lock") as Texture2D;
			stage1kind = -1;
			stage2kind = -1;
		}
			
		stage1.renderer.material.SetTexture("_MainTex",ing1);
		stage2.renderer.material.SetTexture("_MainTex",ing2);
		back.renderer.material.SetTexture("_MainTex",back_off);
		reset.renderer.material.SetTexture("_MainTex",account_off);
		bg.renderer.material.SetTexture("_MainTex",bgTex);
	}

	void Update() 
	{
		// Press phase only highlights and plays the select sound; the action waits for release.
		if (Input.GetMouseButtonDown(0)) 
		{
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			
			// Only colliders within 10 units of the camera count as a hit.
			if(Physics.Raycast(ray, out hit, 10)) 
			{
				if(hit.collider.gameObject.CompareTag("UI_BACK")) 
				{
					HSFile.FileWrite();
					back.renderer.material.SetTexture("_MainTex",back_on);
					Instantiate(selectSound);
				}
				if(hit.collider.gameObject.CompareTag("UI_1")) 
				{
					HSFile.FileWrite();
					if(stage1kind > -1) {
						stage1.renderer.material.SetTexture("_MainTex",ing1_on);
					}
					Instantiate(selectSound);
				}
				if(hit.collider.gameObject.CompareTag("UI_2")) 
				{
					HSFile.FileWrite();
					if(stage2kind > -1) {
						stage2.renderer.material.SetTexture("_MainTex",ing2_on);
					}
					Instantiate(selectSound);
				}
				if(hit.collider.gameObject.CompareTag("UI_Button1")) 
				{
					HSFile.FileWrite();
					reset.renderer.material.SetTexture("_MainTex",account_on);
					Instantiate(selectSound);
				}
			}
		}
		
		// Release phase first puts every button back to its normal texture, then raycasts again,
		// so an action fires only when the pointer is released over a button.
		if (Input.GetMouseButtonUp(0)) 
		{
			if(stage1kind > -1) {
				stage1.renderer.material.SetTexture("_MainTex",ing1);
			}
			if(stage2kind > -1) {
				stage2.renderer.material.SetTexture("_MainTex",ing2);
			}
			back.renderer.material.SetTexture("_MainTex",back_off);
			reset.renderer.material.SetTexture("_MainTex",account_off);

			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit, 10)) 
			{
				if(hit.collider.gameObject.CompareTag("UI_BACK")) 
				{
					// Back returns wave to the ready state and removes the digit objects before
					// destroying this menu.
					wave.IsGameState = GlobalValue.GAME_STATE_READY;
					HSNumber.delNumber(moneyNumber);
					HSNumber.delNumber(pointNumber);
					Destroy(gameObject);
				}
				if(hit.collider.gameObject.CompareTag("UI_1") && stage1kind > -1) 
				{
					// Destroy takes effect at the end of the frame, so the save after it still
					// runs.
					UserInfo.gameMode = stage1kind;
					wave.IsGameState = GlobalValue.GAME_STATE_SHOP;
					HSNumber.delNumber(moneyNumber);
					HSNumber.delNumber(pointNumber);
					Destroy(gameObject);
					HSFile.FileWrite();
				}
				if(hit.collider.gameObject.CompareTag("UI_2") && stage2kind > -1) 
				{
					UserInfo.gameMode = stage2kind;
					wave.IsGameState = GlobalValue.GAME_STATE_SHOP;
					HSNumber.delNumber(moneyNumber);
					HSNumber.delNumber(pointNumber);
					Destroy(gameObject);
					HSFile.FileWrite();
				}
				if(hit.collider.gameObject.CompareTag("UI_Button1")) 
				{
					// The warning popup becomes a child of this menu and receives the same wave
					// reference.
					GameObject GOWarningPopUp = Instantiate(warningPupup) as GameObject;
					WarningReset WarningPopScript = GOWarningPopUp.GetComponent<WarningReset>();
					GOWarningPopUp.transform.parent = this.gameObject.transform;
					WarningPopScript.WaveScript = wave;
				}
			}
		}
	}
}
