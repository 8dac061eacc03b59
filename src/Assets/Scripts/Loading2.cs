/*
 * Makes this object's material fully transparent on Awake by setting its color alpha to zero.
 */
using UnityEngine;

public class Loading2 : MonoBehaviour {
	// Use this for initialization
	void Awake () {
		Color tempColor = gameObject.renderer.material.color;
		tempColor.a = 0;
		gameObject.renderer.material.color = tempColor;
	}
}
