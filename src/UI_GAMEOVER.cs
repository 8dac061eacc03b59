/*
 * Shows the game-over panel. Awake finds its two buttons, keeps their current textures, reads the
 * wave and stage reached from ZRobot, and draws them as digits tilted by -9.5 degrees, parented to
 * the panel. Update highlights a pressed button. On release over go-main or try-again it clears
 * the wave, sets GAME_STATE_READY or GAME_STATE_SHOP and destroys the panel, so WaveScript must be
 * set first.
 */
using UnityEngine;

public class UI_GAMEOVER : MonoBehaviour {
	public Texture goMainTexture_on,tryAgainTexture_on;
		public GameObject bossText;
	GameObject goMainButton, tryAgainButton;
	Texture goMainTexture, tryAgainTexture;

	public GameObject number;
	Wave wave;
	GameObject[] waveNumber =new GameObject[10];
	GameObject[] stageNumber =new GameObject[10];

		public Wave WaveScript{
			get{ return wave; }
			set{ wave = value; }
		}
	void Awake()
	{
		// Paths are built from this object's name, so the buttons must be direct children named
		// go_mainBT and try_againBT.
		goMainButton = GameObject.Find( gameObject.name+"/go_mainBT" );
		tryAgainButton = GameObject.Find( gameObject.name+"/try_againBT" );
		goMainTexture = goMainButton.renderer.material.GetTexture( "_MainTex" );
		tryAgainTexture = tryAgainButton.renderer.material.GetTexture( "_MainTex" );

		GameObject zRobot = GameObject.Find( "ZROBOT" );
		ZRobot zRobotScript = zRobot.GetComponent( "ZRobot" ) as ZRobot;
		GameObject gameOver = GameObject.Find( gameObject.name+"game_over" );

		int waveNum = zRobotScript.CrrWave;
		int stageNum = zRobotScript.CrrStage;
		// In infinity mode the raw wave is halved, rounding up, and the stage is offset by 5 for
		// each level above 2: CrrWave 7 gives 4, and stage 2 at infinityLevel 3 gives 7.
		if( UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY )
		{
			waveNum = (waveNum + 1) / 2;
			stageNum = stageNum + 5 * (UserInfo.infinityLevel - 2);
		}

		// Waves under 10 take one digit, and the boss check is reached only for 10 or more. Other
		// values are split into tens and ones at separate positions, so 23 draws 2 at x 0.134 and
		// 3 at x -0.052.
		if( waveNum < 10 )
		{
			HSNumber.setRoteteNumberWithParent( gameObject, number, waveNumber, waveNum,new Vector3( 0.055f, 0.3f, 8.3f ),0.17f, 1,new Vector3( 0.17f, 0.15f, 1f ),
				Quaternion.Euler(0f,0f,-9.5f));
		}
		else if( waveNum == GlobalValue.MODE_BOSSWAVE )		// 보스웨이브
		{
			GameObject bosstext=Instantiate( bossText,new Vector3(-0.138f,0.342f,8.3f),Quaternion.Euler(0f,0f,-9.5f) )as GameObject;
			bosstext.transform.parent=gameObject.transform;

		}
		else
		{
			HSNumber.setRoteteNumberWithParent( gameObject, number, waveNumber, waveNum/10,new Vector3( 0.134f, 0.291f, 8.3f ),0.17f, 1,new Vector3( 0.17f, 0.15f, 1f ),
				Quaternion.Euler(0f,0f,-9.5f));
			HSNumber.setRoteteNumberWithParent( gameObject, number, waveNumber, waveNum%10,new Vector3( -0.052f, 0.325f, 8.3f ),0.17f, 1,new Vector3( 0.17f, 0.15f, 1f ),
				Quaternion.Euler(0f,0f,-9.5f));
		}

		// The stage uses the same one- or two-digit split, without a boss case.
		if( stageNum < 10 )
		{
			HSNumber.setRoteteNumberWithParent( gameObject, number, stageNumber, stageNum,new Vector3( 0.723f, 0.176f, 8.3f ),0.1f, 1,new Vector3( 0.17f, 0.15f, 1f ),
				Quaternion.Euler(0f,0f,-9.5f));
		}
		else
		{
			HSNumber.setRoteteNumberWithParent( gameObject, number, stageNumber, stageNum/10,new Vector3( 0.79f, 0.173f, 8.3f ),0.1f, 1,new Vector3( 0.17f, 0.15f, 1f ),
				Quaternion.Euler(0f,0f,-9.5f));
			HSNumber.setRoteteNumberWithParent( gameObject, number, stageNumber, stageNum%10,new Vector3( 0.596f, 0.21f, 8.3f ),0.1f, 1,new Vector3( 0.17f, 0.15f, 1f ),
				Quaternion.Euler(0f,0f,-9.5f));
		}

	}

		void Update()
		{
			if( Input.GetMouseButtonDown( 0 ) )
			{
				Ray ray = new Ray();
				ray = Camera.main.ScreenPointToRay( Input.mousePosition );
				RaycastHit hit = new RaycastHit();

			if( Physics.Raycast( ray, out hit, 10 ) )
				{
					if(hit.collider.gameObject.CompareTag( "UI_GAMEOVER_GOMAIN" ))
					{
					goMainButton.renderer.material.SetTexture( "_MainTex",goMainTexture_on );
		
						
					}
				if(hit.collider.gameObject.CompareTag( "UI_GAMEOVER_TRYAGAIN" ))
				{
					tryAgainButton.renderer.material.SetTexture( "_MainTex",tryAgainTexture_on );
					
					
				}
				}
			}
			else if( Input.GetMouseButtonUp( 0 ) )
			{
				Ray ray = new Ray();
				ray = Camera.main.ScreenPointToRay( Input.mousePosition );
				RaycastHit hit = new RaycastHit();

				if( Physics.Raycast( ray, out hit, 10 ) )
				{
					if(hit.collider.gameObject.CompareTag( "UI_GAMEOVER_GOMAIN" ))
					{

						wave.ClearWave();
						wave.GameState = GlobalValue.GAME_STATE_READY;
						Destroy(this.gameObject);
						
					}
					if(hit.collider.gameObject.CompareTag( "UI_GAMEOVER_TRYAGAIN" ))
					{
						wave.ClearWave();
						wave.GameState = GlobalValue.GAME_STATE_SHOP;
						Destroy(this.gameObject);
					}
				}
				// Runs after every release, hit or not; the Destroy above is deferred to the end
				// of the frame, so these calls still reach the buttons.
				goMainButton.renderer.material.SetTexture( "_MainTex",goMainTexture );
				tryAgainButton.renderer.material.SetTexture( "_MainTex",tryAgainTexture );
			}
		}

}
