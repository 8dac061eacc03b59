/*
 * Modal popup that freezes game time on Awake and, when a mouse release raycast hits a UI_Next
 * object, sets normal time and removes itself.
 */
using UnityEngine;

public class CutSceneWithNotAni : MonoBehaviour {

	void Awake () {
		Time.timeScale = 0;
	}
	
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
