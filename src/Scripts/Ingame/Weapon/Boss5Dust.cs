/*
 * Plays the object's main texture through a UVAnimation component added in Awake, set up with the
 * same fixed values (4, 2, 0.4) as the other dust effect.
 */
using UnityEngine;
using System.Collections;

public class Boss5Dust : MonoBehaviour {
	
	private UVAnimation ani;
	private Texture effect;
	
	// Use this for initialization
	void Awake () {
		effect = gameObject.renderer.material.mainTexture;
		ani = gameObject.AddComponent("UVAnimation") as UVAnimation;
		
		//设置动画属性
		ani.initAnimation(gameObject , effect , 4 , 2 , 0.4f);
		ani.start();
	}
	
	//延迟时间
	IEnumerator waitForStop(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		Destroy(gameObject);
	}
}
