using UnityEngine;

public class MungeMunge : MonoBehaviour {

	float lifeTime = 3f;
	
	Texture2D mainTexture;
	
	UVAnimation ani;
	
	// Use this for initialization
	void Awake () {
		mainTexture = Resources.Load("ETC/mungemunge") as Texture2D;
		
		// 読み込んだUVAnimationをアタッチ
		ani = gameObject.AddComponent("UVAnimation") as UVAnimation;
		
		// 初期化。影響を受けるオブジェクト、テクスチャーファイル、分割Ｘ、分割Ｙ、アニメ時間
		ani.initAnimation(gameObject, mainTexture, 5, 5, 1f);
		ani.start();
		
	}
	
	// Update is called once per frame
	void Update () {
		// Checked before decrementing, so removal lands one frame after lifeTime crosses zero,
		// about three seconds in.
		if(lifeTime < 0)
		{
			Destroy(this.gameObject);
		}
		lifeTime -= Time.deltaTime;
	}
}
