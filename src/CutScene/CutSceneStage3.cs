/*
 * Sets the textures of nine planes in the stage 3 cutscene, finding each by path under this
 * object's name and loading the image from Resources; CutScene runs the clip.
 */
using UnityEngine;

public class CutSceneStage3 : CutScene {
	
	// Use this for initialization
	void Start () {
		// The as Texture2D cast gives null for a resource that is missing or not a texture.
		GameObject plane = GameObject.Find(gameObject.name+"/3-4 stage_1");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/3-4 stage_1") as Texture2D);
		
		// Generic PlaneNN children get named images; Plane02 and Plane03 sit under the 3-4 stage_1
		// plane.
		plane = GameObject.Find(gameObject.name+"/3-4 stage_1/Plane02");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/3-4 stage_1_tok") as Texture2D);
		
		plane = GameObject.Find(gameObject.name+"/3-4 stage_1/Plane03");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/3-4 stage_1_br") as Texture2D);
		
		plane = GameObject.Find(gameObject.name+"/3-4 stage_2");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/3-4 stage_2") as Texture2D);
		
		// Plane04 and Plane05 are under stage_2 yet load stage_1 images.
		plane = GameObject.Find(gameObject.name+"/3-4 stage_2/Plane04");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/3-4 stage_1_bump") as Texture2D);
		
		plane = GameObject.Find(gameObject.name+"/3-4 stage_2/Plane05");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/3-4 stage_1_gi") as Texture2D);
		
		// Plane01, Plane06 and Plane07 are direct children of this object.
		plane = GameObject.Find(gameObject.name+"/Plane01");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/3-4 stage_1_ka") as Texture2D);
		
		plane = GameObject.Find(gameObject.name+"/Plane06");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/3-4 stage_1_thud") as Texture2D);
		
		plane = GameObject.Find(gameObject.name+"/Plane07");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/3-4 stage_2_robot") as Texture2D);		
	}
}
