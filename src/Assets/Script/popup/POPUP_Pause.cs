/*
 * Pause popup that links to the robot's wave, loads saved settings, and shows the sound and
 * background-music buttons in their current on/off state. Each left click that hits a tagged
 * button flips the matching flag in UserInfo, swaps the button texture, and saves the settings
 * again.
 */
using UnityEngine;

public class POPUP_Pause : MonoBehaviour {
	
	private Wave wave;
	public Wave WaveScript{
		get{
			return wave;
		}
		set{
			wave = value;
		}
	}
	
	// Use this for initialization
	void Awake () {
		GameObject zRobot = GameObject.Find("ZROBOT");
		ZRobot zRobotScript = zRobot.GetComponent<ZRobot>();
		// The wave is kept so the music toggle in Update can reach the BGMLoop on wave.soundBg.
		wave = zRobotScript.WaveScript;
		
		// The Find paths below start with "Pause/", so the rename must happen before them.
		gameObject.name = "Pause";
		
		// Settings are loaded before the isSound and isBgm flags are read to pick the starting
		// textures.
		HSFile.FileRead();
		
		
		Texture2D soundTex;
		GameObject soundButton = GameObject.Find("Pause/main_soundBT");
		if( UserInfo.isSound == 1 ){
			soundTex = Resources.Load("MainMenu/main_setting.fbm/main_soundBT") as Texture2D;
		}else{
			soundTex = Resources.Load("MainMenu/main_setting.fbm/main_soundBT_off") as Texture2D;
		}
		soundButton.renderer.material.SetTexture("_MainTex", soundTex);
		
		GameObject bgmButton = GameObject.Find("Pause/main_bgmBT");
		if( UserInfo.isBgm == 1 ){
			soundTex = Resources.Load("MainMenu/main_setting.fbm/main_bgmBT") as Texture2D;
		}else{
			soundTex = Resources.Load("MainMenu/main_setting.fbm/main_bgmBT_off") as Texture2D;
		}
		bgmButton.renderer.material.SetTexture("_MainTex", soundTex);
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetMouseButtonDown(0)){
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
		
			// Only colliders within 10 units of the camera along the click ray can be hit.
			if (Physics.Raycast(ray, out hit, 10.0f)) {
				if(hit.collider.gameObject.CompareTag("UI_PAUSED_BGM")){
					BGMLoop bgmScript = wave.soundBg.GetComponent<BGMLoop>();
					Texture2D soundTex;
					if( UserInfo.isBgm == 1 ){
						UserInfo.isBgm = 0;
						// Turning music off also stops it at once, and turning it on restarts it.
						bgmScript.StopSound();
						soundTex = Resources.Load("MainMenu/main_setting.fbm/main_bgmBT_off") as Texture2D;
					}else{
						UserInfo.isBgm = 1;
						bgmScript.StartSound();
						soundTex = Resources.Load("MainMenu/main_setting.fbm/main_bgmBT") as Texture2D;
					}
					hit.collider.gameObject.renderer.material.SetTexture("_MainTex", soundTex);
					
					HSFile.FileWrite();
					
				}
				if(hit.collider.gameObject.CompareTag("UI_PAUSED_SOUND")){
					Texture2D soundTex;
					// The sound toggle changes only the flag and texture and calls no audio method
					// here.
					if( UserInfo.isSound == 1 ){
						UserInfo.isSound = 0;
						soundTex = Resources.Load("MainMenu/main_setting.fbm/main_soundBT_off") as Texture2D;
					}else{
						UserInfo.isSound = 1;
						soundTex = Resources.Load("MainMenu/main_setting.fbm/main_soundBT") as Texture2D;
					}
					hit.collider.gameObject.renderer.material.SetTexture("_MainTex", soundTex);
					
					HSFile.FileWrite();
				}
			}
		}
		
	}
}
