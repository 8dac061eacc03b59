/*
 * Runs the same spray as MoneyAni, but the money planes spawn at x 1.62 and fly from five preset
 * start points to a fixed point at (-0.357, 1.80). The spawn height depends on the whole-number
 * part of this object's x position, which is read once into kind when the object wakes.
 */
using UnityEngine;
using System.Collections;

public class MoneyAniCash : MonoBehaviour {

	public GameObject moneyPlane;
	
	GameObject clone;
	GameObject clone1;
	
	Vector3[] startPoints = new Vector3[5];
	
	int kind;
	
	// Use this for initialization
	void Awake () {
		// The cast truncates toward zero: x 1.7 gives 1, while x 0.9 or -0.5 gives 0.
		kind = (int)this.gameObject.transform.position.x;
		
		startPoints[0] = new Vector3(0.63f, 1.73f, 10f);
		startPoints[1] = new Vector3(1.0f, 1.61f, 10f);
		startPoints[2] = new Vector3(0.75f, 1.3f, 10f);
		startPoints[3] = new Vector3(0.32f, 1f, 10f);
		startPoints[4] = new Vector3(0.38f, 0.74f, 10f);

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
		
		float positionY = 0;
		
		// Only kind 1 spawns at y 0.81; every other value, including 0 and 2, spawns at -0.12.
		if(kind == 1)
		{
			positionY = 0.81f;
		} 
		else
		{
			positionY = -0.12f;
		}
		
		clone = (GameObject)Instantiate(moneyPlane, new Vector3(1.62f , positionY, 10f), Quaternion.Euler(0, 0, 0));
		clone1 = (GameObject)Instantiate(moneyPlane, new Vector3(1.62f , positionY, 10f), Quaternion.Euler(0, 0, 0));
		
		System.Random random = new System.Random();
		int rand = random.Next(5);
		
			Vector3[] path = new Vector3[2];
			path[0] = startPoints[rand];
			path[1] = new Vector3(-0.357f, 1.80f, 10f);
			
			// The offset is two modulo five, so path2 never starts where path does.
			rand = (rand+2) % 5;
			
			Vector3[] path2 = new Vector3[2];
			path2[0] = startPoints[rand];
			path2[1] =new Vector3(-0.357f, 1.80f, 10f);
			
			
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
