/*
 * Assigns two boss cutscene textures from Resources to the Plane01 and Plane03 children; a missing
 * child makes the lookup throw.
 */
using UnityEngine;

public class CutSceneBoss5 : CutSceneBoss {
	
	// Use this for initialization
	void Start () {
		GameObject plane = GameObject.Find(gameObject.name+"/Plane01");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/05_1") as Texture2D);
		
		plane = GameObject.Find(gameObject.name+"/Plane03");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/05_2") as Texture2D);		
	}
}
