/*
 * Plays a three-phase black hole sprite effect, shrinks its box collider, then removes itself and
 * a spawned overlay. Awake clones grayView and builds start, loop and end UV animations, each 5x5
 * over 0.5 s. It plays the start animation. Chained coroutines switch to the loop after 0.5 s and
 * to the end after 2 more s. Update counts lifeTime down from 3 s.
 */
using UnityEngine;
using System.Collections;

public class BlackHole : MonoBehaviour {
	private float lifeTime;
	private Texture blackHole;
	public  Texture blackHoleStart;
	public  Texture blackHoleEnd;
	public GameObject grayView;
	private UVAnimation ani;
	private UVAnimation ani1;
	private UVAnimation ani2;
	private BoxCollider coll;
	private Vector3 tSize;
	private bool isLife = true;
	
	// Use this for initialization
	void Awake () {
		lifeTime = 3f;
		// The field now holds the clone, not the prefab, so Update destroys the clone along with
		// this object.
		grayView = (GameObject)Instantiate (grayView);
		
		blackHole = gameObject.renderer.material.GetTexture("_MainTex");
		ani = gameObject.AddComponent("UVAnimation") as UVAnimation;
		ani1= gameObject.AddComponent("UVAnimation") as UVAnimation;
		ani2 = gameObject.AddComponent("UVAnimation") as UVAnimation;
		ani.initAnimation(gameObject,blackHole,5,5,0.5f);
		ani1.initAnimation(gameObject,blackHoleStart,5,5,0.5f);
		ani2.initAnimation(gameObject,blackHoleEnd,5,5,0.5f);
		coll = gameObject.GetComponent<BoxCollider>();
		
		ani1.start(1);
		StartCoroutine(waitForAni1(0.5f));
	}
	protected IEnumerator waitForAni1(float waitTime){
		yield return new WaitForSeconds(waitTime);
		ani1.stop();
		ani.start();
		StartCoroutine(waitForAni2(2));
	}
	protected IEnumerator waitForAni2(float waitTime){
		yield return new WaitForSeconds(waitTime);
		ani.stop();
		ani2.start(1);
	}
	
	
	// Update is called once per frame
	void Update () {
		if(lifeTime<0){
			Destroy(grayView);
			Destroy(gameObject);
		}
		if(lifeTime<2){
			tSize = coll.size;
			// In the last 2 s, collider width and height equal lifeTime/2, e.g. 1.5 s left gives
			// 0.75, falling toward 0.
			tSize.y = tSize.x = lifeTime*0.5f;
			coll.size = tSize;
		}
		lifeTime-=Time.deltaTime;
	}
	
	
}
