/*
 * Plays its material texture as a 4x4 sprite sheet and destroys itself about 0.4 seconds after
 * waking; Att defaults to 100.
 */
using UnityEngine;

public class ZolraPower : MonoBehaviour
{
	private float lifeTime;
	
	private Texture2D startTex;
	
	private UVAnimation startAni;
	
	private int m_Att = 100;
	
	public int Att
		{ set { m_Att = value; }
		get { return m_Att; } }
	
	// Use this for initialization
	void Awake ()
	{			
		lifeTime = 0.4f;
		startTex = gameObject.renderer.material.GetTexture("_MainTex") as Texture2D;
		startAni = gameObject.AddComponent("UVAnimation") as UVAnimation;
		startAni.initAnimation(gameObject, startTex, 4, 4, 0.4f);
		startAni.start(1);
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The check runs before the decrement, so destruction happens one frame after lifeTime
		// goes negative.
		if (lifeTime < 0.0f) Destroy(gameObject);
		
		lifeTime -= Time.deltaTime;
	}
}
