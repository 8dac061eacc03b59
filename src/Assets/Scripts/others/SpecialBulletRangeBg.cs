/*
 * Plays the same 8x4 animation and level-based scaling as SpecialBulletRange, but without a
 * collider or damage, and disappears after 0.8 s.
 */
using UnityEngine;

public class SpecialBulletRangeBg : MonoBehaviour {
	public Texture boomAniTexture;
	private UVAnimation boomAni;
	private float lifeTime = 0.8f;
	// Use this for initialization
	void Awake () {
		boomAni = gameObject.AddComponent("UVAnimation") as UVAnimation;
		boomAni.initAnimation(gameObject,boomAniTexture,8,4,0.8f);
		boomAni.start();
		
		if(UserInfo.weapon_3_Level>39){
			gameObject.transform.localScale = new Vector3(3,3,1);
		}else if(UserInfo.weapon_3_Level>29){
			gameObject.transform.localScale = new Vector3(2.6f,2.6f,1);
		}else if(UserInfo.weapon_3_Level>19){
			gameObject.transform.localScale = new Vector3(2.2f,2.2f,1);
		}else if(UserInfo.weapon_3_Level>9){
			gameObject.transform.localScale = new Vector3(1.8f,1.8f,1);
		}
	}
	void Start() {
		// Depth is 0.0001 below the 10.5 that SpecialBulletRange uses, so the two layers never
		// share a z value.
		gameObject.transform.position = new Vector3(gameObject.transform.position.x,gameObject.transform.position.y,10.5f-0.0001f);
	}
	// Update is called once per frame
	void Update () {
		lifeTime-=Time.deltaTime;
		if(lifeTime < 0f){
			Destroy(gameObject);
		}
	}
}
