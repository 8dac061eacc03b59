/*
 * Sprays money planes toward this object for half a second. About every 0.01 seconds, two
 * moneyPlane copies are spawned at a fixed point. iTween moves each copy over 0.3 seconds along a
 * two-point path, from one of five preset start points to this object's position. The object
 * destroys itself at 0.5 seconds, which ends the loop.
 */
using UnityEngine;
using System.Collections;

public class MoneyAni : MonoBehaviour {

	Vector3[] startPoints = new Vector3[5];
	
	public GameObject moneyPlane;
	
	GameObject clone;
	GameObject clone1;
	
	void Awake()
	{
		startPoints[0] = new Vector3(-0.698f, 1.278f, 9.8f);
		startPoints[1] = new Vector3(0.202f, 1.278f, 9.8f);
		startPoints[2] = new Vector3(0.142f, 0.482f, 9.8f);
		startPoints[3] = new Vector3(-0.213f, 0.482f, 9.8f);
		startPoints[4] = new Vector3(-0.65f, 0.482f, 9.8f);

		StartCoroutine(waitForMoneyAni(0.01f));
		StartCoroutine(waitForDestroy(0.5f));
	}
	
	IEnumerator waitForDestroy(float waitTime)
	{
		// waitTime後 diactive する
		yield return new WaitForSeconds(waitTime);
		Destroy(this.gameObject);
	}
	
	IEnumerator waitForMoneyAni(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		clone = (GameObject)Instantiate(moneyPlane, new Vector3(-0.36f , 1.81f, 9.8f), Quaternion.Euler(0, 0, 0));
		clone1 = (GameObject)Instantiate(moneyPlane, new Vector3(-0.36f , 1.81f, 9.8f), Quaternion.Euler(0, 0, 0));
		
		System.Random random = new System.Random();
		int rand = random.Next(5);
		
			Vector3[] path = new Vector3[2];
			path[0] = startPoints[rand];
			path[1] = this.gameObject.transform.position;
			
			// Shifts the second start point by two, wrapping around: rand 4 gives 1 and rand 3
			// gives 0, so the two copies never start at the same point.
			rand = (rand+2) % 5;
			
			Vector3[] path2 = new Vector3[2];
			path2[0] = startPoints[rand];
			path2[1] = this.gameObject.transform.position;
			
			
			Hashtable ht = new Hashtable();
			ht.Add("time", 0.3f);
			ht.Add("easetype", "linear");
			ht.Add("path",path);
	
			iTween.MoveTo(clone, ht);
			
			Hashtable ht1 = new Hashtable();
			ht1.Add("time", 0.3f);
			ht1.Add("easetype", "linear");
			ht1.Add("path",path2);
	
			iTween.MoveTo(clone1, ht1);
		
		StartCoroutine(waitForMoneyAni(0.01f));
		
	}
	
}
