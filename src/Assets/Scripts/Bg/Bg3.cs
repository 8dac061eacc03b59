/*
 * Sets this object's main material texture to the Resources texture Bg/bg3 on Awake.
 */
using UnityEngine;

public class Bg3 : MonoBehaviour {

	void Awake () {						
		Texture2D texture = Resources.Load("Bg/bg3") as Texture2D;						
		gameObject.renderer.material.SetTexture("_MainTex", texture);		
	}			
}
