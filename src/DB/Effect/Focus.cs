/*
 * In Awake, a UVAnimation is set up over this object's own main texture; playTargettingAni stops
 * it and starts it again.
 */
using UnityEngine;

public class Focus : MonoBehaviour {
	UVAnimation ani;
	Texture effect;
	// Use this for initialization
	void Awake () {
		effect = gameObject.renderer.material.mainTexture;
		ani = gameObject.AddComponent("UVAnimation") as UVAnimation;
		ani.initAnimation(gameObject,effect,5,5,0.2f);
	}
	
	public void playTargettingAni(){
		ani.stop();
		ani.start(1);
	}
	
}
