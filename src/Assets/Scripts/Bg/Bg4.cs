/*
 * Sets this object's main material texture to the Resources texture Bg/bg4 on Awake.
 */
using UnityEngine;

public class Bg4 : MonoBehaviour {

	void Awake () {						
		Texture2D texture = Resources.Load("Bg/bg4") as Texture2D;						
		gameObject.renderer.material.SetTexture("_MainTex", texture);		
	}			
}
