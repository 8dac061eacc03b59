/*
 * Plays the object's main texture through a UVAnimation component added on wake, then destroys the
 * whole object 0.8 seconds later.
 */
using UnityEngine;
using System.Collections;

public class Dust : MonoBehaviour {
	private UVAnimation ani;
	private Texture effect;
	
	// Use this for initialization
	void Awake () {
		effect = gameObject.renderer.material.mainTexture;
		ani = gameObject.AddComponent("UVAnimation") as UVAnimation;
		
		//设置动画属性
		ani.initAnimation(gameObject , effect , 4 , 2 , 0.4f);
		ani.start();
		
		
		StartCoroutine(waitForDestroy(0.8f));
	}
	
	//延迟时间
	IEnumerator waitForDestroy(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		// Destroys the whole GameObject, this script and the animation included, not just this
		// component.
		Destroy(gameObject);
	}
}
