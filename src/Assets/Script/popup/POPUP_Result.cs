/*
 * Shows the end-of-run result popup. In Start it clears the wave, adds a time bonus based on game
 * time, and commits the run to the saved user data. The money and score are added to UserInfo
 * totals, a new survival best is recorded with a new-record marker, and the data is written to
 * file. The buttons and mouse handling follow the same press-highlight and release-action pattern,
 * with the same digit cleanup before destroying itself. WaveScript must be set before Start.
 */
using UnityEngine;

public class POPUP_Result : MonoBehaviour
{
	
	public Texture goMainTexture_on;
	public Texture nextTexture_on;
	private Texture bgTex;
	public GameObject number;
	public GameObject numberWave;
	public GameObject numberYellow;
	public GameObject newRecode;

	
	
	
	private GameObject goMainButton;
	private GameObject nextButton;
	
	private Texture goMainTexture;
	private Texture nextTexture;
	
	private Wave wave;
	public Wave WaveScript{
		get{
			return wave;
		}
		set{
			wave = value;
		}
	}
	
	private GameObject[] clearBonusNumber = new GameObject[10];
	private GameObject[] timeBonusNumber = new GameObject[10];
	private GameObject[] powerStoneNumber = new GameObject[10];
	private GameObject[] jewelStoneNumber = new GameObject[10];
	private GameObject[] powerStonePointNumber = new GameObject[10];
	private GameObject[] jewelStonePointNumber = new GameObject[10];
	
	private GameObject[] scoreNumber = new GameObject[10];
	private GameObject[] goldLevelNumber = new GameObject[10];
	
	private GameObject[] stageNumber = new GameObject[10];
	private GameObject[] waveNumber = new GameObject[10];
	
	/// <summary>
	/// Stored as a field so the value shown is the same one added into the total.
	/// </summary>
	private int timeBonus;
	
	void Awake () {
		goMainButton = GameObject.Find("main_menuBT");
		nextButton = GameObject.Find("nextBT");
		
		// Loads the result background from Resources and applies it to the child "wave_clear_bg",
		// found by a path built from this object's name. Renaming either object breaks this
		// lookup.
		bgTex = Resources.Load("UI/PopUp/popup_png/result_bg") as Texture2D;
		GameObject.Find(gameObject.name + "/wave_clear_bg").renderer.material.SetTexture("_MainTex", bgTex);
		
		goMainTexture = goMainButton.renderer.material.GetTexture("_MainTex");
		nextTexture = nextButton.renderer.material.GetTexture("_MainTex");
		
		
	}
	
	// Use this for initialization
	void Start () {
		// The wave is cleared as soon as the result appears, before any value is read from it.
		wave.ClearWave();
		
		wave.IsSurvivalIng = false;
		
		// Game time becomes ten points per unit, truncated by the int cast: 12.34 becomes 123.
		timeBonus = (int)(wave.GameTime * 10.0f);
		
		// SCORE
		HSNumber.setNumber(number, clearBonusNumber,
							wave.GetPoint, new Vector3(-1.24f, 1.18f, 9.1f), 0.1f, 1, true, 0.5f);
		HSNumber.setNumber(number, timeBonusNumber,
							timeBonus, new Vector3(-1.24f, 0.93f, 9.1f), 0.1f, 1, true, 1.0f);
		
		HSNumber.setNumber(number, powerStoneNumber,
							wave.GetPowerStone, new Vector3(-0.07f, 0.65f, 9.1f), 0.1f, 1, true, 1.5f);
		
		HSNumber.setNumber(number, jewelStoneNumber,
							wave.GetJewelStone, new Vector3(-0.07f, 0.37f, 9.1f), 0.1f, 1, true, 2.0f);
		
		HSNumber.setNumber(number, powerStonePointNumber,
							wave.GetPowerStone * 100, new Vector3(-1.24f, 0.65f, 9.1f), 0.1f, 1, true, 1.5f);
		
		HSNumber.setNumber(number, jewelStonePointNumber,
							wave.GetJewelStone * 500, new Vector3(-1.24f, 0.37f, 9.1f), 0.1f, 1, true, 2.0f);
		
		
		
		// Unlike the clear popup, this total is not written back into the wave. It goes only into
		// UserInfo and the display.
		int myScore = wave.GetPoint + timeBonus
						+ (wave.GetPowerStone * 100) + (wave.GetJewelStone * 500);
		
		// 게임 머니 + 점수 정보
		UserInfo.money += wave.GetMoney;
		// Both the money and the score accumulate into the user's running totals, not replace
		// them.
		UserInfo.point += myScore;
		
		
		
		// A new best is recorded only in survival mode, and only when the score is strictly
		// higher. The instantiated marker is parented to the popup.
		if( UserInfo.gameMode == GlobalValue.GAME_MODE_SURVIVAL && myScore > UserInfo.point_Survival_Best ){
			UserInfo.point_Survival_Best = myScore;
			GameObject newRecodeObj = (GameObject)Instantiate(newRecode);
			newRecodeObj.transform.parent = gameObject.transform;
			
		}
		
		// Called after the totals and best score have been updated, so it comes after every change
		// this method makes.
		HSFile.FileWrite();
		
		
		HSNumber.setNumber(numberYellow, scoreNumber,
							myScore,
							new Vector3(-1.24f, -0.15f, 9.1f), 0.17f, 1, true, 2.5f, new Vector3(0.12f, 0.18f, 1.0f));
		
		HSNumber.setNumber(numberYellow, goldLevelNumber,
							wave.GetMoney, new Vector3(-1.24f, -0.54f, 9.1f), 0.17f, 1, true, 3.0f, new Vector3(0.12f, 0.18f, 1.0f));
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetMouseButtonDown(0)){
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
		
			if (Physics.Raycast(ray, out hit, 10.0f)) {
				if(hit.collider.gameObject.CompareTag("UI_CLEAR_MAIN")){
					goMainButton.renderer.material.SetTexture("_MainTex", goMainTexture_on);
					
				}
				if(hit.collider.gameObject.CompareTag("UI_CLEAR_NEXT")){
					nextButton.renderer.material.SetTexture("_MainTex", nextTexture_on);
				}
			}
		}else if(Input.GetMouseButtonUp(0)){
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
		
			if (Physics.Raycast(ray, out hit, 10.0f)) {
				if(hit.collider.gameObject.CompareTag("UI_CLEAR_MAIN")){
					wave.ClearWave();
					wave.GameState = GlobalValue.GAME_STATE_READY;
					
					HSNumber.delNumber(clearBonusNumber);
					HSNumber.delNumber(timeBonusNumber);
					HSNumber.delNumber(powerStoneNumber);
					HSNumber.delNumber(jewelStoneNumber);
					HSNumber.delNumber(powerStonePointNumber);
					HSNumber.delNumber(jewelStonePointNumber);
					
					HSNumber.delNumber(scoreNumber);
					HSNumber.delNumber(goldLevelNumber);
					
					HSNumber.delNumber(stageNumber);
					HSNumber.delNumber(waveNumber);
					
					Destroy(gameObject);
				}
				if(hit.collider.gameObject.CompareTag("UI_CLEAR_NEXT")){
					
					wave.GoToShop();
					
					HSNumber.delNumber(clearBonusNumber);
					HSNumber.delNumber(timeBonusNumber);
					HSNumber.delNumber(powerStoneNumber);
					HSNumber.delNumber(jewelStoneNumber);
					HSNumber.delNumber(powerStonePointNumber);
					HSNumber.delNumber(jewelStonePointNumber);
					
					HSNumber.delNumber(scoreNumber);
					HSNumber.delNumber(goldLevelNumber);
					
					HSNumber.delNumber(stageNumber);
					HSNumber.delNumber(waveNumber);
					
					Destroy(gameObject);
				}
			}
			// Puts back both normal button textures after every release, whether or not a button
			// was hit.
			goMainButton.renderer.material.SetTexture("_MainTex", goMainTexture);
			nextButton.renderer.material.SetTexture("_MainTex", nextTexture);
		}
		
		
	}
}
