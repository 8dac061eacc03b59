/*
 * Sets this object's main material texture to the Resources texture Bg/bg2_boss_1 on Awake.
 */
using UnityEngine;

public class Bg2_1 : MonoBehaviour {

	void Awake () {						
		Texture2D texture = Resources.Load("Bg/bg2_boss_1") as Texture2D;						
		gameObject.renderer.material.SetTexture("_MainTex", texture);		
	}			
}
