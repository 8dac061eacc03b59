/*
 * Sets this object's main material texture to the Resources texture Bg/bg3_boss on Awake.
 */
using UnityEngine;

public class BgBoss3 : MonoBehaviour {

	void Awake () {						
		Texture2D texture = Resources.Load("Bg/bg3_boss") as Texture2D;						
		gameObject.renderer.material.SetTexture("_MainTex", texture);		
	}			
}
