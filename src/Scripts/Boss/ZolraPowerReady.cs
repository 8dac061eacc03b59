/*
 * Plays a 0.8-second charge-up animation from its own texture, then stops it, spawns the
 * zolraPower prefab 1.5 units higher at depth 6.1, and destroys itself 0.4 seconds later.
 */
using System.Collections;
using UnityEngine;

public class ZolraPowerReady : MonoBehaviour
{
	private Texture2D startTex;
	
	private UVAnimation startAni;
	
	public GameObject zolraPower;
	
	// Use this for initialization
	void Awake ()
	{	
		startTex = gameObject.renderer.material.GetTexture("_MainTex") as Texture2D;
				
		startAni = gameObject.AddComponent("UVAnimation") as UVAnimation;
		startAni.initAnimation(gameObject, startTex, 4, 4, 0.8f);
		startAni.start(1);
			
		// Uses the same 0.8 seconds given to initAnimation, so the spawn follows the charge-up.
		StartCoroutine(waitForStartAniEnd(0.8f));
	}
	
	IEnumerator waitForStartAniEnd(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		
		startAni.stop();	
		
		Vector3 pos = gameObject.transform.position;
		pos.y += 1.5f;
		pos.z = 6.1f;
		Instantiate(zolraPower, pos, 
								Quaternion.Euler(0.0f, 0.0f, 0.0f));
		
		StartCoroutine(waitForDestroy(0.4f));
	}
	
	IEnumerator waitForDestroy(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		
		Destroy(gameObject);
	}
}
