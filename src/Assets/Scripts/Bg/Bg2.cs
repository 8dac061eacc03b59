/*
 * Sets this object's main material texture to the Resources texture Bg/bg2 on Awake.
 */
using UnityEngine;

public class Bg2 : MonoBehaviour {

	void Awake () {						
		Texture2D texture = Resources.Load("Bg/bg2") as Texture2D;						
		gameObject.renderer.material.SetTexture("_MainTex", texture);		
	}			
}
