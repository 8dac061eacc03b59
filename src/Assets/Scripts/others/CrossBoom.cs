/*
 * Plays a 4x4 UV animation of the material's own texture over 0.4 s, moves the object to depth z
 * 10.5 at Start, and destroys it after 0.4 s.
 */
using UnityEngine;

public class CrossBoom : MonoBehaviour {
	private UVAnimation bornAni;
	private Texture bornTexture;
	private float lifeTime = 0.4f;
	// Use this for initialization
	void Awake () {
		bornTexture = gameObject.renderer.material.GetTexture("_MainTex");
		bornAni = gameObject.AddComponent("UVAnimation") as UVAnimation;
		bornAni.initAnimation(gameObject,bornTexture,4,4,0.4f);
		bornAni.start();
	}
	void Start() {
		gameObject.transform.position = new Vector3(gameObject.transform.position.x,gameObject.transform.position.y,10.5f);
	}
	// Update is called once per frame
	void Update () {
		lifeTime-=Time.deltaTime;
		// The countdown runs before the check, so destruction comes on the first frame after 0.4 s
		// have passed.
		if(lifeTime < 0f){
			Destroy(gameObject);
		}
	}
	
	
}
