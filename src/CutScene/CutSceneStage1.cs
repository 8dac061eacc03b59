/*
 * Textures every plane of the stage 1 cutscene by finding each child by hierarchy path and loading
 * a Resources image; CutScene supplies playback and click-to-close.
 */
using UnityEngine;

public class CutSceneStage1 : CutScene {
	// Use this for initialization
	void Start () {
		GameObject plane = GameObject.Find(gameObject.name+"/1-2 stage_1");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/1-2 stage_1") as Texture2D);
		
		// Paths with two slashes reach grandchildren nested under the stage_1 plane.
		plane = GameObject.Find(gameObject.name+"/1-2 stage_1/1-2 stage_1_d");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/1-2 stage_1_d") as Texture2D);
		
		plane = GameObject.Find(gameObject.name+"/1-2 stage_1/1-2 stage_1_tell");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/1-2 stage_1_tell") as Texture2D);
		
		// Child and resource names differ here (stage_1_ka gets stage_2_ka), so renames must
		// update both strings.
		plane = GameObject.Find(gameObject.name+"/1-2 stage_1_ka");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/1-2 stage_2_ka") as Texture2D);
		
		plane = GameObject.Find(gameObject.name+"/1-2 stage_2");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/1-2 stage_2") as Texture2D);
		
		// The d01 and d02 children under stage_2 get the _go and _at images.
		plane = GameObject.Find(gameObject.name+"/1-2 stage_2/1-2 stage_1_d01");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/1-2 stage_2_go") as Texture2D);
		
		plane = GameObject.Find(gameObject.name+"/1-2 stage_2/1-2 stage_1_d02");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/1-2 stage_2_at") as Texture2D);		
	}
	
}
