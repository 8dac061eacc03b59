/*
 * Builds the infinity-mode game-over popup and handles its two buttons. Awake skins the
 * background, draws the score, records a new best, resets the infinity progress and saves it, then
 * lays out the wave and stage digits. Update swaps a button to its pressed texture on mouse down
 * and acts on mouse up. WaveScript must be assigned before a release lands on a button, since that
 * path calls into wave.
 */
using UnityEngine;

public class UI_GAMEOVER_Infinity : MonoBehaviour
{
	public Texture goMainTexture_on;
	public Texture tryAgainTexture_on;
	public GameObject bossText;
	public GameObject newRecode;

    private GameObject goMainButton = null;
    private GameObject tryAgainButton = null;

	private Texture goMainTexture = null;
	private Texture tryAgainTexture = null;
	
	public GameObject number;
	public GameObject numberYellow;
	
    private Wave wave = null;
    private GameObject[] waveNumber = new GameObject[10];
    private GameObject[] stageNumber = new GameObject[10];
    private GameObject[] scoreNumber = new GameObject[10];

    public Wave WaveScript{
        get { return wave; }
		set {wave = value;}

    }

	void Awake()
	{
		GameObject.Find(name + "/game_over_bg").renderer.material.SetTexture("_MainTex", Resources.Load("UI/PopUp/popup_png/"+"game_over_infinity_bg") as Texture2D);


		goMainButton = GameObject.Find(name + "/go_mainBT");
		tryAgainButton = GameObject.Find(name + "/try_againBT");
	       
		// The unpressed textures are cached so Update can put them back after every release.
		goMainTexture = goMainButton.renderer.material.GetTexture("_MainTex");
		tryAgainTexture = tryAgainButton.renderer.material.GetTexture("_MainTex");

        ZRobot zRobot = GameObject.Find("ZROBOT").GetComponent<ZRobot>();
        
        // Drawn before the score is zeroed below; moving that reset above this call would show
        // zero.
        HSNumber.setNumber(numberYellow, scoreNumber, UserInfo.point_Infinity, new Vector3(-1.456f, -0.49f, 8.3f), 0.2f, 1, true,
            0.5f, new Vector3(0.12f, 0.19f, 1.0f));
        
        
		// The best score only changes in infinity mode, and only on a strictly higher score.
		if(UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY && UserInfo.point_Infinity > UserInfo.point_Infinity_Best){ 
			UserInfo.point_Infinity_Best = UserInfo.point_Infinity ;
			GameObject newGo = (GameObject)Instantiate( newRecode,  new Vector3(-1.67f, -0.1f, 9.2f) ,Quaternion.Euler(0, 0, 0));
			newGo.transform.parent = gameObject.transform;
		}
		
        
        // Cleared only after it has been drawn and compared, so both steps above still see the
        // run's score.
        UserInfo.point_Infinity = 0;
		
        int waveNum = zRobot.CrrWave;
		int stageNum = zRobot.CrrStage;

        if (UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY)
        {
			// Two internal waves count as one shown wave: waves 1 and 2 show 1, and 3 and 4 show
			// 2.
			waveNum = (waveNum + 1) /2 ; // 무한에서는 1,2를 1로
            // Adds 5 stages for each level above 2; for example level 4, stage 3 shows 3 + 5*2 =
            // 13. This must run before infinityLevel is reset just below.
            stageNum += 5*(UserInfo.infinityLevel - 2);
        }

		//무한이라서 레벨은 일단리셋
		UserInfo.infinityLevel = 2;
		UserInfo.infinityStage = 1;
		UserInfo.infinityWave = 1;

		// Saved after the reset, so the stored run restarts at level 2, stage 1, wave 1, with any
		// new best kept.
		HSFile.FileWrite();

        // Below 10 one digit is drawn; the boss-wave value is only tested when the wave is not
        // below 10.
        if (waveNum < 10)
        {
            HSNumber.setRoteteNumberWithParent(gameObject, number, waveNumber, waveNum, new Vector3(0.055f, 0.3f, 8.3f), 0.17f, 1,
                new Vector3(0.17f, 0.15f, 1.0f), Quaternion.Euler(0, 0, -9.5f));
        }
		else if(waveNum == GlobalValue.MODE_BOSSWAVE)
		{
			// A boss wave shows a label instead of digits, tilted like the digits.
			GameObject bossGo = (GameObject)Instantiate( bossText,  new Vector3(-0.138f, 0.342f, 8.3f) ,Quaternion.Euler(0, 0, -9.5f));
			bossGo.transform.parent = gameObject.transform;
		}
        else
        {
            // Tens digit, with the ones digit drawn beside it; for example 12 draws 1, then 2.
            HSNumber.setRoteteNumberWithParent(gameObject, number, waveNumber, waveNum / 10, new Vector3(0.134f, 0.291f, 8.3f), 0.17f, 1,
                new Vector3(0.17f, 0.15f, 1.0f), Quaternion.Euler(0, 0, -9.5f));
            HSNumber.setRoteteNumberWithParent(gameObject, number, waveNumber, waveNum % 10, new Vector3(-0.052f, 0.325f, 8.3f), 0.17f, 1,
                new Vector3(0.17f, 0.15f, 1.0f), Quaternion.Euler(0, 0, -9.5f));
        }

        // Stage numbers are split into digits the same way, with no boss case.
        if (stageNum < 10)
        {
            HSNumber.setRoteteNumberWithParent(gameObject, number, stageNumber, stageNum, new Vector3(0.723f, 0.176f, 8.3f), 0.1f, 1,
                new Vector3(0.17f, 0.15f, 1.0f), Quaternion.Euler(0, 0, -9.5f));
        }
        else
        {
            HSNumber.setRoteteNumberWithParent(gameObject, number, stageNumber, stageNum / 10, new Vector3(0.79f, 0.173f, 8.3f), 0.1f, 1,
                new Vector3(0.17f, 0.15f, 1.0f), Quaternion.Euler(0, 0, -9.5f));
            HSNumber.setRoteteNumberWithParent(gameObject, number, stageNumber, stageNum % 10, new Vector3(0.596f, 0.21f, 8.3f), 0.1f, 1,
                new Vector3(0.17f, 0.15f, 1.0f), Quaternion.Euler(0, 0, -9.5f));
        }
	}

    void Update()
    {
        // A press only changes textures; the action waits for the release.
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            
            if (Physics.Raycast(ray, out hit, 10))
            {
                if (hit.collider.gameObject.CompareTag("UI_GAMEOVER_GOMAIN"))
                {
                    goMainButton.renderer.material.SetTexture("_MainTex",goMainTexture_on);
                }
                if (hit.collider.gameObject.CompareTag("UI_GAMEOVER_TRYAGAIN"))
                {
                    tryAgainButton.renderer.material.SetTexture("_MainTex",tryAgainTexture_on);
                }
            }
        }
		else if(Input.GetMouseButtonUp(0))
        {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if (Physics.Raycast(ray, out hit, 10)) {
				
				// The action depends on which button the release hits, not which one was pressed.
				if (hit.collider.gameObject.CompareTag("UI_GAMEOVER_GOMAIN")) {
                    wave.ClearWave();
                    wave.GameState = GlobalValue.GAME_STATE_READY;
                    Destroy(gameObject);
				} else if (hit.collider.gameObject.CompareTag("UI_GAMEOVER_TRYAGAIN")) {
                    wave.ClearWave();
                    wave.GameState = GlobalValue.GAME_STATE_SHOP;
                    Destroy(gameObject);
				}
			}
			// Runs on every release, even one that hits no button.
			goMainButton.renderer.material.SetTexture("_MainTex",goMainTexture);
			tryAgainButton.renderer.material.SetTexture("_MainTex",tryAgainTexture);
		}
    }
   
}
