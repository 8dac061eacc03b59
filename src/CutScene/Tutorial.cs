/*
 * Help screen whose Start loads the help and close textures from Resources onto itself and its
 * Close child; releasing the mouse over a UI_Next object sets time scale to 1 and removes it.
 */
using UnityEngine;

public class Tutorial : CutSceneWithNotAni {
	Texture2D mainTex, closeTex;
	// Use this for initialization
	void Start () {
		mainTex = Resources.Load("CutScene/cut_png/game_help_android") as Texture2D;
		closeTex = Resources.Load("CutScene/cut_png/game_help_close") as Texture2D;
		gameObject.renderer.material.SetTexture("_MainTex",mainTex);
		GameObject.Find(gameObject.name +"/Close").renderer.material.SetTexture("_MainTex",closeTex);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonUp(0) ){
			Ray MouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit Hit;
			if(Physics.Raycast(MouseRay, out Hit, 10f)){
				if(Hit.collider.gameObject.CompareTag("UI_Next")){
					Time.timeScale = 1;
					Destroy(gameObject);
				}
			}	
		}
	}
}
