/*
 * Pause popup that saves and zeroes the time scale and shows a pressed resume button while the
 * mouse is held over a MainPause-tagged object. On release over that object it restores the saved
 * scale, clears UserInfo.isPause and removes itself.
 */
using UnityEngine;

public class MainPause : CutSceneWithNotAni {
	private float orizinTimeScale;
	void Awake() {
		orizinTimeScale = Time.timeScale;
		Time.timeScale = 0;
	}
	
	void Update() {
		if(Input.GetMouseButtonUp(0) ){
			// Every release first resets the button to its unpressed texture, whether or not the
			// ray hits anything.
			GameObject.Find(gameObject.name + "/resumeBT").renderer.material.SetTexture("_MainTex",Resources.Load("UI/PopUp/popup_png/resumeBT") as Texture2D);
			Ray MouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit Hit;
			if(Physics.Raycast(MouseRay, out Hit, 10f)){
				if(Hit.collider.gameObject.CompareTag("MainPause")){
					Time.timeScale = this.orizinTimeScale;
					UserInfo.isPause = false;
					Destroy(gameObject);
				}
			}	
		}
		if(Input.GetMouseButtonDown(0) ){
			Ray MouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit Hit;
			if(Physics.Raycast(MouseRay, out Hit, 10f)){
				if(Hit.collider.gameObject.CompareTag("MainPause")){
					GameObject.Find(gameObject.name + "/resumeBT").renderer.material.SetTexture("_MainTex",Resources.Load("UI/PopUp/popup_png/resumeBT_on") as Texture2D);
				}
			}
		}
	}
}
