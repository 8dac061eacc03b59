/*
 * On creation, plays a UVAnimation over the object's own main texture and stretches the object by
 * 0.2 in local y.
 */
using UnityEngine;

public class Buster : MonoBehaviour
{
	private UVAnimation ani;
	
	private Texture effect;
	
	// Use this for initialization
	void Awake ()
	{
		effect = gameObject.renderer.material.mainTexture;
		
		ani = gameObject.AddComponent("UVAnimation") as UVAnimation;
		ani.initAnimation(gameObject, effect, 2, 2, 0.2f);
		ani.start();
		
		Vector3 scale = gameObject.transform.localScale;
		
		scale.y += 0.2f;
		gameObject.transform.localScale = scale;
	}
}
