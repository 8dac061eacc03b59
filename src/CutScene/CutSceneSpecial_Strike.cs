/*
 * Uses the z-power resource as texture; the base class removes the object later.
 */
using UnityEngine;

public class CutSceneSpecial_Strike : CutSceneSpecial {

	void Awake () {
		gameObject.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/z-power") as Texture2D);
	}
}
