/*
 * Gives this object the z-blaster texture before the removal timer starts.
 */
using UnityEngine;

public class CutSceneSpecial_Blaster : CutSceneSpecial {

	void Awake () {
		gameObject.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/z-blaster") as Texture2D);
	}
}
