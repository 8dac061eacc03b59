/*
 * Animates the object's current material texture as a 2 by 1 sprite sheet from wake-up.
 * playTargettingAni stops that animation and restarts it by calling start(1).
 */
using UnityEngine;

public class Overheat : MonoBehaviour {
		
	UVAnimation ani;
	
	Texture effect;
	
	// Use this for initialization
	void Awake()
	{
		effect = gameObject.renderer.material.mainTexture;

		// 読み込んだUVAnimationをアタッチ
		ani = gameObject.AddComponent("UVAnimation") as UVAnimation;
		
		// 初期化。影響を受けるオブジェクト、テクスチャーファイル、分割Ｘ、分割Ｙ、アニメ時間
		ani.initAnimation(gameObject, effect, 2, 1, 0.5f);
		ani.start();
	}
	
	public void playTargettingAni()
	{
		ani.stop();
		ani.start(1);
	}
	
	
	
}
