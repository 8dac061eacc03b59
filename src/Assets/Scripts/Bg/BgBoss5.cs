/*
 * Sets this object's main material texture to the Resources texture Bg/bg5-1 on Awake.
 */
using UnityEngine;

public class BgBoss5 : MonoBehaviour {
	void Awake () {						
		Texture2D texture = Resources.Load("Bg/bg5-1") as Texture2D;						
		gameObject.renderer.material.SetTexture("_MainTex", texture);		
	}			
}
