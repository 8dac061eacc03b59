/*
 * Plays a stone pickup effect as three UV animation phases on one object: the material's current
 * texture as the start (0.4 seconds), loopTex (1.2 seconds), endTex (0.4 seconds), then destroys
 * itself after about 2 seconds in all. Each phase's coroutine starts the next. The sound spawned
 * in Awake is a child, so it is destroyed with this object.
 */
using UnityEngine;
using System.Collections;

public class StoneGet : MonoBehaviour 
{
	public GameObject sound;
	
	private Texture2D startTex;
	public Texture2D loopTex;
	public Texture2D endTex;

	private UVAnimation startAni;
	private UVAnimation loopAni;
	private UVAnimation endAni;
		
	void Awake() 
   	{
		startTex = gameObject.renderer.material.GetTexture("_MainTex") as Texture2D;
		startAni = gameObject.AddComponent("UVAnimation") as UVAnimation;
		startAni.initAnimation(gameObject, startTex, 4, 1, 0.4f);
		loopAni = gameObject.AddComponent("UVAnimation") as UVAnimation;
		loopAni.initAnimation(gameObject, loopTex, 4, 1, 0.4f);
		endAni = gameObject.AddComponent("UVAnimation") as UVAnimation;
		endAni.initAnimation(gameObject, endTex, 4, 1, 0.4f);

		// The prefab reference is replaced by the spawned instance, and parenting ties the sound's
		// lifetime to this object.
		sound = Instantiate(sound) as GameObject;
		sound.transform.parent = gameObject.transform;
		startAni.start(1);
		StartCoroutine( waitForLoop(0.4f));
	}

	IEnumerator waitForLoop(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		startAni.stop();
		loopAni.start();
		StartCoroutine( waitForEnd(1.2f));
	}
	
	IEnumerator waitForEnd(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
        loopAni.stop();
        endAni.start(1);
		StartCoroutine( waitForDestroy(0.4f));
	}

	IEnumerator waitForDestroy(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
        Destroy(gameObject);
	}
}
