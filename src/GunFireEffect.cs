/*
 * Plays a short frame animation built from the object's own material texture, then destroys the
 * object after 0.15 seconds. Because the check runs before the decrement, removal happens on the
 * first frame after lifeTime drops below zero.
 */
using UnityEngine;

public class GunFireEffect : MonoBehaviour {
	private UVAnimation ani;
	private Texture effect;
	private float lifeTime = 0.15f;
	
	void Awake() {
		effect = gameObject.renderer.material.mainTexture;
		ani = gameObject.AddComponent("UVAnimation") as UVAnimation;
		ani.initAnimation(gameObject, effect, 2, 2, 0.15f);
		ani.start();
	}
	
	void Update () {
		if (lifeTime < 0) {
			Destroy(gameObject);
		}
		lifeTime -= Time.deltaTime;
	}
}
