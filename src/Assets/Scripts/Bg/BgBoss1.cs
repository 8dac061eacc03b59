/*
 * Sets this object's main material texture to the Resources texture Bg/bg1_boss on Awake.
 */
using UnityEngine;

public class BgBoss1 : MonoBehaviour {

	void Awake () {						
		Texture2D texture = Resources.Load("Bg/bg1_boss") as Texture2D;						
		gameObject.renderer.material.SetTexture("_MainTex", texture);		
	}			
}
