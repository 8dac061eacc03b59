/*
 * Textures the ten planes of the stage 4 cutscene: each child is found by its path under this
 * object's name and given an image from Resources, while CutScene plays the clip and closes it on
 * click.
 */
using UnityEngine;

public class CutSceneStage4 : CutScene {

	// Use this for initialization
	void Start () {
		GameObject plane = GameObject.Find(gameObject.name+"/4-5 stage_1");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/4-5 stage_1") as Texture2D);
		
		// Plane03 and Plane04 are grandchildren under 4-5 stage_1.
		plane = GameObject.Find(gameObject.name+"/4-5 stage_1/Plane03");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/4-5 stage_1_zi") as Texture2D);
		
		plane = GameObject.Find(gameObject.name+"/4-5 stage_1/Plane04");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/4-5 stage_1_fl") as Texture2D);
		
		plane = GameObject.Find(gameObject.name+"/4-5 stage_2");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/4-5 stage_2") as Texture2D);
		
		plane = GameObject.Find(gameObject.name+"/4-5 stage_2/Plane02");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/4-5 stage_2_1") as Texture2D);
		
		// Plane05 and Plane07 sit under stage_2 but load stage_1 images, so names alone do not
		// show the mapping.
		plane = GameObject.Find(gameObject.name+"/4-5 stage_2/Plane05");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/4-5 stage_1_ch") as Texture2D);
		
		plane = GameObject.Find(gameObject.name+"/4-5 stage_2/Plane07");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/4-5 stage_1_ee") as Texture2D);
		
		// Plane01 receives the stage_2 robot image.
		plane = GameObject.Find(gameObject.name+"/Plane01");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/4-5 stage_2_robot") as Texture2D);
		
		// Plane08 is nested inside Plane01, so Plane01 must keep that child.
		plane = GameObject.Find(gameObject.name+"/Plane01/Plane08");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/4-5 stage_1_zol") as Texture2D);
		
		plane = GameObject.Find(gameObject.name+"/Plane06");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/4-5 stage_1_sl") as Texture2D);		
	}	
}
