/*
 * Charge-up effect for a beam. Awake animates the object's own texture, spawns the sound prefab
 * and schedules the firing. After one second it deactivates itself and spawns the beam prefab,
 * offset and parented to its own parent. Update counts a five-second lifetime before destroying
 * it.
 */
using System.Collections;
using UnityEngine;

public class ZolraBeamReady : MonoBehaviour
{
	private float lifeTime;
	private Texture readyTexture;
	public GameObject beam;
	public GameObject sound;
	
	private UVAnimation readyAni;

	private bool isFire;
	
	private int m_Att = 1000;
	
	public int Att
		{ set { m_Att = value; }
		get { return m_Att; } }
	
	
	// Use this for initialization
	void Awake ()
	{
		lifeTime = 5.0f;
		readyTexture = gameObject.renderer.material.GetTexture("_MainTex");
		
		readyAni = gameObject.AddComponent("UVAnimation") as UVAnimation;
		readyAni.initAnimation(gameObject, readyTexture, 8, 4, 1.0f);
		readyAni.start(1);
		
		Instantiate(sound);
		
		StartCoroutine(waitForFire(1.0f));
	}
	
	IEnumerator waitForFire(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		
		gameObject.active = false;
		
		// The beam appears 2.555 units left of this effect and 0.103 units above it; from (10, 0,
		// 5) it spawns at (7.445, 0.103, 5).
		Vector3 pos = new Vector3(gameObject.transform.position.x,
									gameObject.transform.position.y,
									gameObject.transform.position.z);
		
		pos.x -= 2.555f;
		pos.y += 0.103f;
		
		GameObject beamClone = Instantiate(beam, pos,
							Quaternion.Euler(0.0f, 0.0f, 0.0f)) as GameObject;
		beamClone.transform.parent = gameObject.transform.parent;
	} 
	// Update is called once per frame
	void Update ()
	{
		// The check runs before the decrement, so removal happens on the frame after lifeTime
		// drops below zero.
		if (lifeTime < 0.0f) Destroy(gameObject);
		
		lifeTime -= Time.deltaTime;
	}
}
