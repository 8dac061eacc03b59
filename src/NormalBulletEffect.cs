/*
 * Animates mainTex on this object and moves it to depth z 10.5 on its first frame, then destroys
 * it after 0.4 seconds.
 */
using UnityEngine;

public class NormalBulletEffect : Character {
	private UVAnimation ani;
	public Texture2D mainTex;
	private float lifeTime = 0.4f;
	
	void Awake() {
		gameObject.renderer.material.SetTexture("_MainTex", mainTex);
		ani = gameObject.AddComponent("UVAnimation") as UVAnimation;
		ani.initAnimation(gameObject, mainTex, 4, 4, 0.4f);
		ani.start();
	}
	
	void Start() {
		// Only z is replaced, so the x and y given at instantiation are kept.
		gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 10.5f);
	}
	
	void Update () {
		lifeTime -= Time.deltaTime;
		if (lifeTime < 0) {
			Destroy(gameObject);
		}
	}
}
