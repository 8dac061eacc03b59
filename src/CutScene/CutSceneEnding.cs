/*
 * Sets the ending texture on this object; CutScene handles clicks.
 */
using UnityEngine;

public class CutSceneEnding : CutScene {
	
	// Use this for initialization
	void Start () {
		gameObject.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/ending") as Texture2D);
	}
}
