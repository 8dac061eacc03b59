/*
 * Applies bulletTex, then spins the object about z at 90 degrees per second and destroys it after
 * five seconds.
 */
using UnityEngine;

public class NINJA_bg_Bullet : MonoBehaviour {
	private float lifeTime = 5;
	public Texture2D bulletTex;
	
	void Awake() {
		gameObject.renderer.material.SetTexture("_MainTex", bulletTex);
	}

	void Update () {
		lifeTime -= Time.deltaTime;
		if (lifeTime < 0) {
			Destroy(gameObject);
		}
		gameObject.transform.Rotate(new Vector3(0, 0, 1), 90 * Time.deltaTime);
	}
}
