/*
 * Loads two Resources textures onto the Plane01 and Plane03 children found under this object's
 * name; CutSceneBoss handles timing.
 */
using UnityEngine;

public class CutSceneBoss4 : CutSceneBoss {
	
	void Start () {
		GameObject plane = GameObject.Find(gameObject.name+"/Plane01");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/04_1") as Texture2D);
		
		plane = GameObject.Find(gameObject.name+"/Plane03");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/04_2") as Texture2D);		
	}	
}
