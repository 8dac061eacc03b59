/*
 * Sets this object's main material texture to the Resources texture Bg/bg5 on Awake.
 */
using UnityEngine;

public class Bg5 : MonoBehaviour {

	void Awake () {						
		Texture2D texture = Resources.Load("Bg/bg5") as Texture2D;						
		gameObject.renderer.material.SetTexture("_MainTex", texture);		
	}			
}
