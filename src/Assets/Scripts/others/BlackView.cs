/*
 * Drives this object's material alpha: fadeInAni makes it opaque at once, while fadeOutAni resets
 * it to opaque and then fades it linearly to transparent over 1.5 seconds through iTween.
 */
using UnityEngine;
using System.Collections;

public class BlackView : MonoBehaviour {


	void Awake () {
	}
	
	public void fadeInAni(){
		Color color = gameObject.renderer.material.color;
		color.a = 1.0f;
		gameObject.renderer.material.color = color;
	}
	
	public void fadeOutAni(){
		Color color = gameObject.renderer.material.color;
		color.a = 1.0f;
		gameObject.renderer.material.color = color;
		float time = 1.5f;
		Hashtable parm = new Hashtable();
		parm.Add("time",time);
		parm.Add("easetype","linear");
		parm.Add("alpha",0.0f);
		iTween.FadeTo(gameObject,parm);

	}
}
