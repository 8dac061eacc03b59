/*
 * Confirm dialog for resetting progress: Start skins the dialog and its ok and no children and
 * tags them so raycasts can tell them apart. Pressing swaps in an _on texture. Releasing over ok
 * resumes time, clears the robot's power stones and the user info, returns the wave to the ready
 * state, and destroys the Number objects, the parent and the dialog, while no only resumes time
 * and closes the dialog.
 */
using UnityEngine;

public class WarningReset : CutSceneWithNotAni {
	GameObject ok, no;
	/// <summary>
	/// Assigned only through WaveScript, so it must be set before ok is released.
	/// </summary>
	Wave wave;
	// Use this for initialization
	void Start () {
		Texture2D tex = Resources.Load("ETC/reset_warning") as Texture2D;
		gameObject.renderer.material.SetTexture("_MainTex",tex);
		ok = GameObject.Find(gameObject.name + "/ok");
		ok.renderer.material.SetTexture("_MainTex",Resources.Load("GameExit/okBT") as Texture2D);
		ok.tag = "Exit_Ok";
		no = GameObject.Find(gameObject.name + "/no");
		no.renderer.material.SetTexture("_MainTex",Resources.Load("UI/PopUp/popup_png/cancelBT") as Texture2D);
		no.tag = "Exit_No";
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonUp(0) ){
			// Both buttons revert to their normal textures on every release, before the hit test.
			ok.renderer.material.SetTexture("_MainTex",Resources.Load("GameExit/okBT") as Texture2D);
			no.renderer.material.SetTexture("_MainTex",Resources.Load("UI/PopUp/popup_png/cancelBT") as Texture2D);
			
			Ray MouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit Hit;
			if(Physics.Raycast(MouseRay, out Hit, 10f)){
				if(Hit.collider.gameObject.CompareTag("Exit_Ok")){
					Time.timeScale =1;
					ZRobot zRobotScript = GameObject.Find("ZROBOT").GetComponent<ZRobot>();
					zRobotScript.PowerStoneCount =0; zRobotScript.stoneKindCheck();
					UserInfo.ResetUserInfo();
					wave.IsGameState = GlobalValue.GAME_STATE_READY;
					GameObject[] numList = GameObject.FindGameObjectsWithTag("Number");
					for(int i = 0 ; i<numList.Length ; i++){
						// Skips entries already destroyed, which Unity treats as false.
						if(numList[i]){
							Destroy(numList[i]);
						}
					}
					
					// Also removes the parent, unlike the no branch.
					Destroy(gameObject.transform.parent.gameObject);
					Destroy (gameObject);
				}
				if(Hit.collider.gameObject.CompareTag("Exit_No")) {
					Time.timeScale = 1;
					Destroy(gameObject);
				}
			}
		}
		
		if(Input.GetMouseButtonDown(0) ){
			Ray MouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit Hit;
			if(Physics.Raycast(MouseRay, out Hit, 10f)){
				if(Hit.collider.gameObject.CompareTag("Exit_Ok")){
					ok.renderer.material.SetTexture("_MainTex",Resources.Load("GameExit/okBT_on") as Texture2D);
				}
				if(Hit.collider.gameObject.CompareTag("Exit_No")) {
					no.renderer.material.SetTexture("_MainTex",Resources.Load("UI/PopUp/popup_png/cancelBT_on") as Texture2D);
				}
			}
		}
	}
	
	public Wave WaveScript{
		get {return wave;}
		set {wave = value;}
	}
}
