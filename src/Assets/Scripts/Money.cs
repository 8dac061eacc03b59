/*
 * Leaves a trail of moneyFlyEff copies at its own position: one after 0.01 seconds, then one every
 * 0.1 seconds, until the object destroys itself after one second.
 */
using UnityEngine;
using System.Collections;

public class Money : MonoBehaviour {
	
	public GameObject moneyFlyEff;
	GameObject effClone;
	
	float effScale = 0.8f;	
	
	void Awake()
	{
		StartCoroutine(waitForCreatEff(0.01f));
		StartCoroutine(waitForDestroy(1f));
	}
	IEnumerator waitForCreatEff(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		if(gameObject)
		{
			effClone = (GameObject)Instantiate(moneyFlyEff, this.gameObject.transform.position, Quaternion.Euler(0, 0, 0));
		
			// The loop re-arms itself and stops when the object is destroyed.
			StartCoroutine(waitForCreatEff(0.1f));
		}
	}
	
	IEnumerator waitForDestroy(float waitTime)
	{
		// waitTime後 diactive する
		yield return new WaitForSeconds(waitTime);
		Destroy(this.gameObject);
	}
}
