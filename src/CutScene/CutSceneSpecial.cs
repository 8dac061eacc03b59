/*
 * Removes this special-move cutscene one scaled second after Start; subclasses choose its texture
 * in Awake.
 */
using UnityEngine;
using System.Collections;

public class CutSceneSpecial : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine(waitForDestroy(1f));
	}
	
	private IEnumerator waitForDestroy(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Destroy(gameObject);		
	}
}
