/*
 * Applies mainTex and plays an animation with different initAnimation settings than the other
 * effect. It keeps its spawn position and destroys itself after 0.4 seconds.
 */
using UnityEngine;

public class NormalBulletEffect2 : Character {
	private UVAnimation ani;
	public Texture2D mainTex;
	private float lifeTime = 0.4f;
	
	void Awake() {
		gameObject.renderer.material.SetTexture("_MainTex", mainTex);
		ani = gameObject.AddComponent("UVAnimation") as UVAnimation;
		ani.initAnimation(gameObject, mainTex, 2, 2, 0.2f);
		ani.start();
	}
	
	void Update () {
		lifeTime -= Time.deltaTime;
		if (lifeTime < 0) {
			Destroy(gameObject);
		}
	}
}
