/*
 * Fires a 4 s beam whose box collider pulses while a fire animation plays. Awake starts a 4x1 fire
 * animation from the material's texture and launches two coroutines. One alternates the collider
 * width, and the other switches to a 2x1 end animation at 3.6 s. Update destroys the beam at 4 s,
 * which also stops its coroutines.
 */
using UnityEngine;
using System.Collections;

public class ZolraBeam : MonoBehaviour
{
	
	private float lifeTime;
	private Texture fireTexture;
	public Texture fireEndTexture;
	private UVAnimation fireAni;
	private UVAnimation fireEndAni;
	private BoxCollider coll;
	private int m_Att = 100;
	
	public int Att {
		get {
			return m_Att;
		}
		set {
			m_Att = value;
		}
	}
	// Use this for initialization
	void Awake ()
	{
		lifeTime = 4f;
		coll = gameObject.GetComponent<BoxCollider> ();

		
		fireTexture = gameObject.renderer.material.GetTexture ("_MainTex");
		fireAni = gameObject.AddComponent ("UVAnimation") as UVAnimation;
		fireAni.initAnimation (gameObject, fireTexture, 4, 1, 0.4f);
		fireEndAni = gameObject.AddComponent ("UVAnimation") as UVAnimation;
		fireEndAni.initAnimation (gameObject, fireEndTexture, 2, 1, 0.4f);
		fireAni.start ();
		
		// From 0.4 s on, the width cycle repeats every 0.5 s: width 0 for 0.1 s, then 1.8 for 0.4
		// s.
		StartCoroutine (waitForColl0 (0.4f));
		StartCoroutine (waitForFire (3.6f));
	}


	protected IEnumerator waitForColl0 (float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		coll.size = new Vector3 (0f, 0.88f, 7f);
		StartCoroutine (waitForColl1 (0.1f));
	}

	protected IEnumerator waitForColl1 (float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		coll.size = new Vector3 (1.8f, 0.88f, 7f);
		StartCoroutine (waitForColl0 (0.4f));
	}
	
	protected IEnumerator waitForFire (float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		fireAni.stop ();
		fireEndAni.start (1);
	}
	
	
	// Update is called once per frame
	void Update ()
	{
		if (lifeTime < 0) {
			Destroy (gameObject);
		}
		lifeTime -= Time.deltaTime;
	}
}
