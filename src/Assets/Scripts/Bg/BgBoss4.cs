/*
 * Sets this object's main material texture to the Resources texture Bg/bg4_boss on Awake.
 */
using UnityEngine;

public class BgBoss4 : MonoBehaviour {
	void Awake () {						
		Texture2D texture = Resources.Load("Bg/bg4_boss") as Texture2D;						
		gameObject.renderer.material.SetTexture("_MainTex", texture);		
	}			
}
