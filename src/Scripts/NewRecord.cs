/*
 * Shows the new record image: Awake moves it to z -1, then after 2.5 seconds restores its original
 * depth and scales it in from 1.6 times size with a spring ease over half a second.
 */
using UnityEngine;
using System.Collections;

public class NewRecord : MonoBehaviour 
{
	private float orizinZ;
	
	void Awake()
	{
		gameObject.renderer.material.SetTexture("_MainTex", Resources.Load("ETC/newrecord") as Texture2D);

		Vector3 tempPosition = gameObject.transform.position;
		orizinZ = tempPosition.z;
		tempPosition.z = -1.0f;
		gameObject.transform.position = tempPosition;

		StartCoroutine( waitForAni(2.5f));
	}
	
	IEnumerator waitForAni(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		
		Vector3 temp = gameObject.transform.position; //z값 변경때문에 다시 저장함
		temp.z = orizinZ;
		gameObject.transform.position = temp;
		
		Hashtable ht = new Hashtable();
		ht.Add("time", 0.5f);
		ht.Add("scale", new Vector3(1.6f, 1.6f, 1.0f));
		ht.Add("easetype", "spring");
		iTween.ScaleFrom(gameObject, ht);
	}
}
