/*
 * Sets this object's main material texture to the Resources texture Bg/bg1 on Awake.
 */
using UnityEngine;

public class Bg1 : MonoBehaviour {
	void Awake () {						
		Texture2D texture = Resources.Load("Bg/bg1") as Texture2D;						
		gameObject.renderer.material.SetTexture("_MainTex", texture);		
	}			
}
