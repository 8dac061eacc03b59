/*
 * Plays a one-shot 4 by 4 sprite-sheet effect. The object starts hidden; StartJijijik shows it and
 * starts a 0.4-second UV animation, and a coroutine hides it again 1.5 seconds later.
 */
using UnityEngine;
using System.Collections;

// ジジジク用スクリプト


public class Jijijic : MonoBehaviour {
	
	UVAnimation ani;
 	public Texture effect;
	
	void Awake()
	{
		// Stays hidden until StartJijijik is called.
		gameObject.active = false;
		
		// 読み込んだUVAnimationをアタッチ
		ani = gameObject.AddComponent("UVAnimation") as UVAnimation;
		
		// 初期化。影響を受けるオブジェクト、テクスチャーファイル、分割Ｘ、分割Ｙ、アニメ時間
		ani.initAnimation(gameObject, effect, 4, 4, 0.4f);
	}
	
	// スタート時
	public void StartJijijik()
	{
		// ゲームオブジェクトをアクティブに
		gameObject.active = true;
		
		// アニメーションをスタート
		ani.start();
		
		// 停止コルーチンスタートメソッドを呼んで コルーチンを起動
		StartCoroutine(waitForStop(1.5f));
	}
	
	// アニメーション停止  上の StartJijijik()のコルーチンから呼ばれている
	IEnumerator waitForStop(float waitTime)
	{
		// waittime後ストップ
		yield return new WaitForSeconds(waitTime);
		
		// アニメーションストップ
		ani.stop();
		
		// ゲームオブジェクトを非アクティブに
		gameObject.active = false;
	}
}
