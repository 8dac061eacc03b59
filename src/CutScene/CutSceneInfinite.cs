/*
 * Loads two textures onto the infinite_1 and infinite_2 children, named the same as their
 * resources; CutScene drives playback and closing.
 */
using UnityEngine;

public class CutSceneInfinite : CutScene {

	// Use this for initialization
	void Start () {
		GameObject plane = GameObject.Find(gameObject.name+"/infinite_1");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/infinite_1") as Texture2D);
		
		plane = GameObject.Find(gameObject.name+"/infinite_2");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/infinite_2") as Texture2D);
	}	
}
