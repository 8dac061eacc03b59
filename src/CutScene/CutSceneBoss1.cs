/*
 * Puts two boss textures from Resources onto the Plane01 and Plane03 children of a root object
 * with this object's name.
 */
using UnityEngine;

public class CutSceneBoss1 : CutSceneBoss {
	
	void Start () {
		GameObject plane = GameObject.Find(gameObject.name+"/Plane01");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/01_1") as Texture2D);
		
		plane = GameObject.Find(gameObject.name+"/Plane03");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/01_2") as Texture2D);		
	}
	
}
