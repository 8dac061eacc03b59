/*
 * Plays a short 4x4 sprite-sheet animation of the assigned texture at a fixed depth, then destroys
 * its object after 0.4 seconds.
 */
using UnityEngine;

public class BossBulletEffect : Character
{
	private UVAnimation ani;
	
	
	private float lifeTime = 0.4f;
	
	public Texture2D mainTex;
	
	// Use this for initialization
	void Awake ()
	{
		gameObject.renderer.material.SetTexture("_MainTex", mainTex);
		
		ani = gameObject.AddComponent("UVAnimation") as UVAnimation;
		ani.initAnimation(gameObject, mainTex, 4, 4, 0.4f);
		ani.start();
	}
	
	void Start()
	{
		// x and y stay where the effect was spawned; only the depth is set.
		gameObject.transform.position = new Vector3(gameObject.transform.position.x,
													gameObject.transform.position.y,
													10.5f);
	}
	// Update is called once per frame
	void Update ()
	{
		lifeTime -= Time.deltaTime;
		
		if (lifeTime < 0.0f)
		{
			Destroy(gameObject);
		}
	}
}
