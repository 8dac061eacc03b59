/*
 * Sets this cutscene's texture in Awake, before the base Start timer.
 */
using UnityEngine;

public class CutSceneSpecial_BlackHole : CutSceneSpecial {
	
	void Awake () {
		gameObject.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/z-blackhole") as Texture2D);
	}
	
}
