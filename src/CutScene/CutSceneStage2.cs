/*
 * Applies nine Resources images to the planes of the stage 2 cutscene, locating each child by its
 * path under this object's name; CutScene handles the clip and closing.
 */
using UnityEngine;

public class CutSceneStage2 : CutScene {
	
	void Start () {
		GameObject plane = GameObject.Find(gameObject.name+"/2-3 stage_1");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/2-3 stage_1") as Texture2D);
		
		// The _ka, _kr and _ma planes are direct children of this object.
		plane = GameObject.Find(gameObject.name+"/2-3 stage_1_ka");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/2-3 stage_1_ka") as Texture2D);
		
		plane = GameObject.Find(gameObject.name+"/2-3 stage_1_kr");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/2-3 stage_1_kr") as Texture2D);
		
		plane = GameObject.Find(gameObject.name+"/2-3 stage_1_ma");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/2-3 stage_1_ma") as Texture2D);
		
		// Child names reuse the 1-2 prefix while the loaded images use 2-3, so the two strings
		// must be edited separately.
		plane = GameObject.Find(gameObject.name+"/2-3 stage_1_ma/1-2 stage_1_d03");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/2-3 stage_1_he") as Texture2D);
		
		plane = GameObject.Find(gameObject.name+"/2-3 stage_2");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/2-3 stage_2") as Texture2D);
		
		// The d04 to d06 children sit under 2-3 stage_2; a missing one makes the following
		// renderer access throw.
		plane = GameObject.Find(gameObject.name+"/2-3 stage_2/1-2 stage_1_d04");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/2-3 stage_1_ch") as Texture2D);
		
		plane = GameObject.Find(gameObject.name+"/2-3 stage_2/1-2 stage_1_d05");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/2-3 stage_1_dd") as Texture2D);
		
		plane = GameObject.Find(gameObject.name+"/2-3 stage_2/1-2 stage_1_d06");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/2-3 stage_1_ja") as Texture2D);		
	}
}
