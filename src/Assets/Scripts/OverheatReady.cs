/*
 * Prepares a 2 by 2, 0.2-second UV animation of the material's current texture without starting
 * it. playAni starts it by calling start(5).
 */
using UnityEngine;

public class OverheatReady : MonoBehaviour {
	
	UVAnimation ani;
	
	Texture effect;
	
	// Use this for initialization
	void Awake()
	{
		effect = gameObject.renderer.material.mainTexture;

		// 読み込んだUVAnimationをアタッチ
		ani = gameObject.AddComponent("UVAnimation") as UVAnimation;
		
		// 初期化。影響を受けるオブジェクト、テクスチャーファイル、分割Ｘ、分割Ｙ、アニメ時間
		ani.initAnimation(gameObject, effect, 2, 2, 0.2f);
	}
	
	public void playAni()
	{
		ani.start(5);
	}
	
}
