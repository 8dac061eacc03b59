/*
 * A short-lived shield: Awake spawns its sound as a child and plays a UV sprite animation from
 * bornTexture, and Update destroys it after 5 seconds.
 */
using UnityEngine;

public class Boss2Sheild : MonoBehaviour {
	UVAnimation bornAni;
	public Texture bornTexture;
	float lifeTime = 5.0f;
	public GameObject sound;
	// Use this for initialization
	void Awake () {
		// The public field is replaced by the spawned instance, so afterward it holds the clone.
		sound = (GameObject) Instantiate(sound);
		sound.transform.parent = gameObject.transform;
		
		bornAni = (UVAnimation)gameObject.AddComponent("UVAnimation");						
		bornAni.initAnimation (gameObject, bornTexture, 5, 5, 0.5f);
		bornAni.start(1);
	}
	
	// Update is called once per frame
	void Update () {
		lifeTime -= Time.deltaTime;
		if(lifeTime < 0) {
			Destroy(gameObject);	
		}
	}
	
	/// <summary>
	/// Anything that collides with the shield is destroyed.
	/// </summary>
	void OnCollisionEnter(Collision collision) {					
		Destroy(collision.gameObject);
	}
}
