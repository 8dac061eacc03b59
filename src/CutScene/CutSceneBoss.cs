/*
 * Plays a boss cutscene with slowed game time and removes itself after a short wait, restoring
 * normal speed.
 */
using UnityEngine;
using System.Collections;

public class CutSceneBoss : MonoBehaviour {
	
	private Animation ani;
	private int count;	
	// Use this for initialization
	void Awake () {
		Time.timeScale = 0.1f;
		ani = gameObject.GetComponent<Animation>();
		if(ani["Take 001"])
		{
			ani["Take 001"].speed = 10f;
			ani.Play("Take 001");
		}
		else count++;
		// WaitForSeconds uses scaled time: 0.2 at scale 0.1 is about 2 real seconds.
		StartCoroutine(waitForDestroy(0.2f));
	}

	private IEnumerator waitForDestroy(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Time.timeScale = 1f;
		Destroy(gameObject);	
	}
	
	
}
