/*
 * Runs the story stage-select screen. Awake finds the child buttons of the root object Story and
 * tags them for hit tests. It draws the money and point digits, then picks a texture, a lock state
 * and a game mode for each of the five stages from UserInfo.stage. Update handles a left click in
 * two steps: a press raycasts, switches the hit button to its highlighted texture and plays a
 * sound, and a release restores the textures and acts on the tagged button under the cursor.
 * Releasing on back or on an unlocked stage writes to UserInfo and the Wave script, removes the
 * digit objects and destroys the screen, so WaveScript must be assigned before any such release.
 */
using UnityEngine;
using System.Collections;


public class StorySelect : MonoBehaviour {
		GameObject zRobot;
		/// <summary>
		/// number and numberWave are the digit prefabs passed to HSNumber.setNumber; selectSound is
		/// instantiated on every button press, and warningPupup on a reset release.
		/// </summary>
		public GameObject number, numberWave, selectSound, warningPupup;
		GameObject waveBox,
			back, stage1, stage2, stage3, stage4, stage5, reset;
		GameObject bg, levelBarButton;
		ZRobot zRobotScript;

		Wave wave;
		/// <summary>
		/// This setter is the only place in this class that fills the wave field; Update
		/// dereferences it when back, an unlocked stage or reset is released, so it must be set
		/// before then.
		/// </summary>
		public Wave WaveScript{
		get{ return wave; }
		set{ wave = value; }
		}
		/// <summary>
		/// Normal textures of the five stage buttons, chosen in Awake from UserInfo.stage and
		/// restored on every mouse release.
		/// </summary>
		Texture2D ing1,ing2,ing3,ing4,ing5;
		/// <summary>
		/// Highlighted textures shown while a stage is pressed; for a locked stage Awake assigns
		/// the same object as the normal texture.
		/// </summary>
		Texture2D ing1_on,ing2_on,ing3_on,ing4_on,ing5_on;
		Texture2D back_off,account_off;
		Texture2D back_on,account_on;
		/// <summary>
		/// -1 marks a locked stage that ignores clicks; any other value is copied into
		/// UserInfo.gameMode when that stage is released. If UserInfo.stage is outside 1 to 6, no
		/// branch in Awake runs, so all five stay 0 and count as unlocked while their textures stay
		/// null.
		/// </summary>
		int stage1kind,stage2kind,stage3kind,stage4kind,stage5kind;
		/// <summary>
		/// Digit objects created by HSNumber.setNumber; each array is handed to HSNumber.delNumber
		/// before this object is destroyed.
		/// </summary>
		GameObject[] moneyNumber = new GameObject[10];
		GameObject[] waveNumber = new GameObject[10];
		GameObject[] pointNumber = new GameObject[10];
		void Awake()
		{
			// Awake needs a scene object named ZROBOT that carries a ZRobot component, otherwise
			// the next two lines fail on a null reference.
			zRobot = GameObject.Find( "ZROBOT" );
			zRobotScript = zRobot.GetComponent( "ZRobot" ) as ZRobot;	
			zRobotScript.IsControl = false;

			// The absolute paths below begin at a root object named Story, so the rename has to
			// happen before any of these lookups.
			gameObject.name = "Story";
			bg = GameObject.Find("/Story/sellect_story_bg");
			back = GameObject.Find("/Story/sellect_story_backBT");
			stage1 = GameObject.Find("/Story/sellect_story_stage1");
			stage2 = GameObject.Find("/Story/sellect_story_stage2");
			stage3 = GameObject.Find("/Story/sellect_story_stage3");
			stage4 = GameObject.Find("/Story/sellect_story_stage4");
			stage5 = GameObject.Find("/Story/sellect_story_stage5");
			reset = GameObject.Find("/Story/sellect_story_resetBT");
			waveBox = GameObject.Find( "/Story/PlayWave" );


			bg.renderer.material.SetTexture("_MainTex",Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_bg") as Texture2D);
			// Vector3 is a struct, so this is a copy: the stage branch below edits its x, and it
			// is written back to the wave box once the textures are set.
			Vector3 waveBoxPos= waveBox.transform.position;
			// Update identifies buttons only through these tags with CompareTag, so each tag must
			// also exist in the project's tag list.
			back.tag = "UI_BACK";
			stage1.tag = "UI_1";
			stage2.tag = "UI_2";
			stage3.tag = "UI_3";
			stage4.tag = "UI_4";
			stage5.tag = "UI_5";
			reset.tag = "UI_Button1";
			// Called before UserInfo.money and UserInfo.point are read for the digit displays
			// below.
			HSFile.FileRead( );

			// Money and point digits share the number prefab and scale and differ only in x
			// position and spacing.
			HSNumber.setNumber( number, moneyNumber,UserInfo.money, new Vector3( -2.4f, 1.78f, 9.1f ),0.15f, 1,new Vector3( 0.1f, 0.15f, 1f ));
			HSNumber.setNumber( number, pointNumber,UserInfo.point, new Vector3( 0.37f, 1.78f, 9.1f ),0.13f, 1,new Vector3( 0.1f, 0.15f, 1f ));


			//loadTexture
			back_off = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_backBT") as Texture2D;
			account_off = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_resetBT") as Texture2D;
			back_on = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_backBT_on") as Texture2D;
			account_on = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_resetBT_on") as Texture2D;
			// userInfo setting
			if(UserInfo.stage == 4)
			{
				//texture setting
				ing1 = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage1_clear") as Texture2D;
				ing2 = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage2_clear") as Texture2D;
				ing3 = Resources.Load( "UI/StorySellect/sellect_story.fbm/sellect_story_stage3_clear" ) as Texture2D;
				ing4 = Resources.Load( "UI/StorySellect/sellect_story.fbm/sellect_story_stage4" ) as Texture2D;
				ing5 = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage5_lock") as Texture2D;

				ing1_on = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage1_clear_on") as Texture2D;
				ing2_on = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage2_clear_on") as Texture2D;
				ing3_on = Resources.Load( "UI/StorySellect/sellect_story.fbm/sellect_story_stage3_clear_on" ) as Texture2D;
				ing4_on = Resources.Load( "UI/StorySellect/sellect_story.fbm/sellect_story_stage4_on" ) as Texture2D;
				ing5_on = ing5;

				// command setting
				stage1kind = GlobalValue.GAME_MODE_STORY;
				stage2kind = GlobalValue.GAME_MODE_STORY;
				stage3kind = GlobalValue.GAME_MODE_STORY;
				stage4kind = GlobalValue.GAME_MODE_ARCADE;
				stage5kind = -1;

				waveBoxPos.x = -1.534f;

			}
			else if(UserInfo.stage == 3)
			{
				//texture setting
				ing1 = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage1_clear") as Texture2D;
				ing2 = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage2_clear") as Texture2D;
				ing3 = Resources.Load( "UI/StorySellect/sellect_story.fbm/sellect_story_stage3" ) as Texture2D;
				ing4 = Resources.Load( "UI/StorySellect/sellect_story.fbm/sellect_story_stage4_lock" ) as Texture2D;
				ing5 = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage5_lock") as Texture2D;

				ing1_on = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage1_clear_on") as Texture2D;
				ing2_on = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage2_clear_on") as Texture2D;
				ing3_on = Resources.Load( "UI/StorySellect/sellect_story.fbm/sellect_story_stage3_on" ) as Texture2D;
				ing4_on = ing4;
				ing5_on = ing5;
				// command setting
				stage1kind = GlobalValue.GAME_MODE_STORY;
				stage2kind = GlobalValue.GAME_MODE_STORY;
				stage3kind = GlobalValue.GAME_MODE_ARCADE;
				stage4kind = -1;
				stage5kind = -1;
				// With UserInfo.stage 3, for example, stages 1 and 2 are clear and STORY, stage 3
				// is ARCADE under the wave box at x 0, and stages 4 and 5 are locked.
				waveBoxPos.x = 0;
			}
			else if(UserInfo.stage == 2)
			{
				//texture setting
				ing1 = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage1_clear") as Texture2D;
				ing2 = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage2") as Texture2D;
				ing3 = Resources.Load( "UI/StorySellect/sellect_story.fbm/sellect_story_stage3_lock" ) as Texture2D;
				ing4 = Resources.Load( "UI/StorySellect/sellect_story.fbm/sellect_story_stage4_lock" ) as Texture2D;
				ing5 = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage5_lock") as Texture2D;

				ing1_on = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage1_clear_on") as Texture2D;
				ing2_on = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage2_on") as Texture2D;
				ing3_on = ing3;
				ing4_on = ing4;
				ing5_on = ing5;
				// command setting
				stage1kind = GlobalValue.GAME_MODE_STORY;
				stage2kind = GlobalValue.GAME_MODE_ARCADE;
				stage3kind = -1;
				stage4kind = -1;
				stage5kind = -1;
				waveBoxPos.x = 1.5222f;
			}
			else if(UserInfo.stage == 1)
			{
				//texture setting
				ing1 = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage1") as Texture2D;
				ing2 = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage2_lock") as Texture2D;
				ing3 = Resources.Load( "UI/StorySellect/sellect_story.fbm/sellect_story_stage3_lock" ) as Texture2D;
				ing4 = Resources.Load( "UI/StorySellect/sellect_story.fbm/sellect_story_stage4_lock" ) as Texture2D;
				ing5 = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage5_lock") as Texture2D;

				ing1_on = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage1_on") as Texture2D;
				ing2_on = ing2;
				ing3_on = ing3;
				ing4_on = ing4;
				ing5_on = ing5;
				// command setting
				stage1kind = GlobalValue.GAME_MODE_ARCADE;
				stage2kind = -1;
				stage3kind = -1;
				stage4kind = -1;
				stage5kind = -1;
				waveBoxPos.x = 3.0444f;

			}
			else if(UserInfo.stage == 5)
			{
				//texture setting
				ing1 = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage1_clear") as Texture2D;
				ing2 = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage2_clear") as Texture2D;
				ing3 = Resources.Load( "UI/StorySellect/sellect_story.fbm/sellect_story_stage3_clear" ) as Texture2D;
				ing4 = Resources.Load( "UI/StorySellect/sellect_story.fbm/sellect_story_stage4_clear" ) as Texture2D;
				ing5 = Resources.Load( "UI/StorySellect/sellect_story.fbm/sellect_story_stage5" ) as Texture2D;

				ing1_on = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage1_clear_on") as Texture2D;
				ing2_on = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage2_clear_on") as Texture2D;
				ing3_on = Resources.Load( "UI/StorySellect/sellect_story.fbm/sellect_story_stage3_clear_on" ) as Texture2D;
				ing4_on = Resources.Load( "UI/StorySellect/sellect_story.fbm/sellect_story_stage4_clear_on" ) as Texture2D;
				ing5_on = Resources.Load( "UI/StorySellect/sellect_story.fbm/sellect_story_stage5_on" ) as Texture2D;
				// command setting
				stage1kind = GlobalValue.GAME_MODE_STORY;
				stage2kind = GlobalValue.GAME_MODE_STORY;
				stage3kind = GlobalValue.GAME_MODE_STORY;
				stage4kind = GlobalValue.GAME_MODE_STORY;
				stage5kind = GlobalValue.GAME_MODE_ARCADE;
				waveBoxPos.x = -3.0562f;
			}
			else if(UserInfo.stage == 6)
			{
				//texture setting
				ing1 = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage1_clear") as Texture2D;
				ing2 = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage2_clear") as Texture2D;
				ing3 = Resources.Load( "UI/StorySellect/sellect_story.fbm/sellect_story_stage3_clear" ) as Texture2D;
				ing4 = Resources.Load( "UI/StorySellect/sellect_story.fbm/sellect_story_stage4_clear" ) as Texture2D;
				ing5 = Resources.Load( "UI/StorySellect/sellect_story.fbm/sellect_story_stage5_clear" ) as Texture2D;

				ing1_on = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage1_clear_on") as Texture2D;
				ing2_on = Resources.Load("UI/StorySellect/sellect_story.fbm/sellect_story_stage2_clear_on") as Texture2D;
				ing3_on = Resources.Load( "UI/StorySellect/sellect_story.fbm/sellect_story_stage3_clear_on" ) as Texture2D;
				ing4_on = Resources.Load( "UI/StorySellect/sellect_story.fbm/sellect_story_stage4_clear_on" ) as Texture2D;
				ing5_on = Resources.Load( "UI/StorySellect/sellect_story.fbm/sellect_story_stage5_clear_on" ) as Texture2D;
				// command setting
				stage1kind = GlobalValue.GAME_MODE_STORY;
				stage2kind = GlobalValue.GAME_MODE_STORY;
				stage3kind = GlobalValue.GAME_MODE_STORY;
				stage4kind = GlobalValue.GAME_MODE_STORY;
				stage5kind = GlobalValue.GAME_MODE_STORY;
				waveBox.active = false;
			}
			// Set texture
			stage1.renderer.material.SetTexture("_MainTex",ing1);
			stage2.renderer.material.SetTexture("_MainTex",ing2);
			stage3.renderer.material.SetTexture("_MainTex",ing3);
			stage4.renderer.material.SetTexture("_MainTex",ing4);
			stage5.renderer.material.SetTexture("_MainTex",ing5);
			back.renderer.material.SetTexture("_MainTex",back_off);
			reset.renderer.material.SetTexture("_MainTex",account_off);
			waveBox.transform.position = waveBoxPos;

			// wave Number setting
			if(UserInfo.stage != 6 )
				HSNumber.setNumber( numberWave, waveNumber,UserInfo.wave, new Vector3( waveBoxPos.x,-0.731f, 9.2f ),0.2f, 0);

		}

		protected IEnumerator waitForLoading(float waitTime){
			yield return new WaitForSeconds(waitTime);
		}
		void Update()
		{
			// Press step: a ray from the click point, limited to 10 units, picks the button; apart
			// from the save below, only its texture changes and a sound plays.
			if( Input.GetMouseButtonDown( 0 ) )
			{
				Ray ray = new Ray();
				ray = Camera.main.ScreenPointToRay( Input.mousePosition );
				RaycastHit hit=new RaycastHit();
				if( Physics.Raycast( ray, out hit ,10) )
				{
					if(hit.collider.gameObject.CompareTag("UI_BACK"))
					{
						// HSFile.FileWrite runs on every press of a tagged button, before any
						// choice is acted on.
						HSFile.FileWrite( );
						back.renderer.material.SetTexture("_MainTex",back_on);
						Instantiate(selectSound);
					}
					else if(hit.collider.gameObject.CompareTag("UI_1"))
					{
						HSFile.FileWrite( );
						// A locked stage keeps its lock texture; its _on texture is the same
						// object anyway.
						if(stage1kind>-1)
						{
							stage1.renderer.material.SetTexture("_MainTex",ing1_on);
						}
						Instantiate(selectSound);
					}
					else if(hit.collider.gameObject.CompareTag("UI_2"))
					{
						HSFile.FileWrite( );
						if(stage2kind>-1)
						{
							stage2.renderer.material.SetTexture("_MainTex",ing2_on);
						}
						Instantiate(selectSound);
					}
					else if(hit.collider.gameObject.CompareTag("UI_3"))
					{
						HSFile.FileWrite( );
						if(stage3kind>-1)
						{
							stage3.renderer.material.SetTexture("_MainTex",ing3_on);
						}
						Instantiate(selectSound);
					}
					else if(hit.collider.gameObject.CompareTag("UI_4"))
					{
						HSFile.FileWrite( );
						if(stage4kind>-1)
						{
							stage4.renderer.material.SetTexture("_MainTex",ing4_on);
						}
						Instantiate(selectSound);
					}
					else if(hit.collider.gameObject.CompareTag("UI_5"))
					{
						HSFile.FileWrite( );
						if(stage5kind>-1)
						{
							stage5.renderer.material.SetTexture("_MainTex",ing5_on);
						}
						Instantiate(selectSound);
					}
					else if(hit.collider.gameObject.CompareTag("UI_Button1"))
					{
						HSFile.FileWrite( );
						reset.renderer.material.SetTexture("_MainTex",account_on);
						Instantiate(selectSound);
					}
				}
			}
			// Release step: every unlocked stage and the back and reset buttons go back to normal
			// textures whether or not the press hit anything. The action then follows the button
			// under the release point, not the one that was pressed. Locked stages are skipped
			// because their texture never changed.
			if(Input.GetMouseButtonUp(0))
			{
				if(stage1kind>-1)
				{
					stage1.renderer.material.SetTexture("_MainTex",ing1);
				}
				if(stage2kind>-1)
				{
					stage2.renderer.material.SetTexture("_MainTex",ing2);
				}
				if(stage3kind>-1)
				{
					stage3.renderer.material.SetTexture("_MainTex",ing3);
				}
				if(stage4kind>-1)
				{
					stage4.renderer.material.SetTexture("_MainTex",ing4);
				}
				if(stage5kind>-1)
				{
					stage5.renderer.material.SetTexture("_MainTex",ing5);
				}

				back.renderer.material.SetTexture("_MainTex",back_off);
				reset.renderer.material.SetTexture("_MainTex",account_off);
				Ray ray = new Ray();
				ray = Camera.main.ScreenPointToRay( Input.mousePosition );
				RaycastHit hit=new RaycastHit();
				if( Physics.Raycast( ray, out hit ,10) )
				{

					if(hit.collider.gameObject.CompareTag("UI_BACK"))
					{
						// Leaving sets the wave to GAME_STATE_READY and removes the money, wave
						// and point digits before the whole Story hierarchy is destroyed.
						wave.IsGameState = GlobalValue.GAME_STATE_READY;
						HSNumber.delNumber( moneyNumber );
						HSNumber.delNumber( waveNumber );
						HSNumber.delNumber( pointNumber );
						Destroy(this.gameObject);
					}
					else if(hit.collider.gameObject.CompareTag("UI_1"))
					{
						// Choosing stage 1 stores its mode, starts at storyWave 1 and sets
						// IsGameState to 0. Object.Destroy takes effect only at the end of the
						// frame, so the FileWrite after it still runs and saves the new UserInfo
						// values.
						if(stage1kind>-1)
						{
							UserInfo.gameMode = stage1kind;
							wave.IsGameState = 0;
							UserInfo.storyStage = 1;
							UserInfo.storyWave = 1;
							HSNumber.delNumber( moneyNumber );
							HSNumber.delNumber( waveNumber );
							HSNumber.delNumber( pointNumber );
							Destroy(this.gameObject);
							HSFile.FileWrite( );

						}

					}
					else if(hit.collider.gameObject.CompareTag("UI_2"))
					{
						// Stages 2 to 5 repeat the stage 1 sequence, each with its own storyStage
						// number.
						if(stage2kind>-1)
						{
							UserInfo.gameMode = stage2kind;
							UserInfo.storyStage = 2;
							UserInfo.storyWave = 1;
							wave.IsGameState = 0;
							HSNumber.delNumber( moneyNumber );
							HSNumber.delNumber( waveNumber );
							HSNumber.delNumber( pointNumber );
							Destroy(this.gameObject);
							HSFile.FileWrite( );

						}


					}
					else if(hit.collider.gameObject.CompareTag("UI_3"))
					{

						if(stage3kind>-1)
						{
							UserInfo.gameMode = stage3kind;
							UserInfo.storyStage = 3;
							UserInfo.storyWave = 1;
							wave.IsGameState = 0;
							HSNumber.delNumber( moneyNumber );
							HSNumber.delNumber( waveNumber );
							HSNumber.delNumber( pointNumber );
							Destroy(this.gameObject);
							HSFile.FileWrite( );

						}


					}
					else if(hit.collider.gameObject.CompareTag("UI_4"))
					{
						if(stage4kind>-1)
						{
							UserInfo.gameMode = stage4kind;
							UserInfo.storyStage = 4;
							UserInfo.storyWave = 1;
							wave.IsGameState = 0;
							HSNumber.delNumber( moneyNumber );
							HSNumber.delNumber( waveNumber );
							HSNumber.delNumber( pointNumber );
							Destroy(this.gameObject);
							HSFile.FileWrite( );
						}

					}
					else if(hit.collider.gameObject.CompareTag("UI_5"))
					{
						if(stage5kind>-1)
						{
							UserInfo.gameMode = stage5kind;
							UserInfo.storyStage = 5;
							UserInfo.storyWave = 1;
							wave.IsGameState = 0;
							HSNumber.delNumber( moneyNumber );
							HSNumber.delNumber( waveNumber );
							HSNumber.delNumber( pointNumber );
							Destroy(this.gameObject);
							HSFile.FileWrite( );
						}
					}
					else if(hit.collider.gameObject.CompareTag("UI_Button1"))
					{
						// The reset popup becomes a child of this screen, so destroying the screen
						// also removes it, and it receives the same Wave reference to act on.
						GameObject WarningPupup = Instantiate( warningPupup )as GameObject;
						WarningPupup.transform.parent = gameObject.transform;
						WarningReset WarningResetScript = WarningPupup.GetComponent( "WarningReset" )as WarningReset;
						WarningResetScript.WaveScript = wave;
					}

				}
			}

		}

}
