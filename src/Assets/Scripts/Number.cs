/*
 * Shows a digit by stepping a UVAnimation through a 10 by 10 grid of mainTex. Each public method
 * forwards to that UVAnimation. StopToNumber waits waitTime seconds in a coroutine and then hands
 * num to the animation's WantStopFrame.
 */
using UnityEngine;
using System.Collections;

public class Number : MonoBehaviour {

	public Texture mainTex;
	
	UVAnimation numAni;
	
	void Awake()
	{
		// メインテクスチャーに画像貼った
		gameObject.renderer.material.SetTexture("_MainTex", mainTex);
		
		// UVAnimation をインスタンス化
		numAni = gameObject.AddComponent("UVAnimation") as UVAnimation;
		
		// アニメ初期化
		numAni.initAnimation(gameObject, mainTex, 10, 10, 0.2f);
	}
	
	// 数値スタート停止させたい数値が来たら停止
	public void StartAniFromNumber(int startFrame)
	{
		// スタート開始フレームを現在のいるフレームにしてすぐに始める
		numAni.start(-1, startFrame);
	}
	
	// 一定時間で数値を切り替える
	public void InitAnimation(float aniTime)
	{
		// アニメ初期化
		numAni.initAnimation(gameObject, mainTex, 10, 10, aniTime);
		
	}
	/// <summary>
	/// Same as the overload above, but also passes reverse through to initAnimation.
	/// </summary>
	public void InitAnimation(float aniTime, bool reverse)
	{
		// アニメ初期化
		numAni.initAnimation(gameObject, mainTex, 10, 10, aniTime, reverse);
		
	}
		
	// waitTime待って狙っていた数値にする
	public void StopToNumber(float waitTime, int num)
	{
		// Returns at once; the frame is set later by the coroutine.
		StartCoroutine(waitStopAni(waitTime, num));
	}
	
	// 渡ってきた数にして停止する
	protected IEnumerator waitStopAni(float waitTime, int num)
	{
		yield return new WaitForSeconds(waitTime);
		
		// UVのアニメーションをＩＤを渡して、つかさどっている UVAnimationから 欲しい フレームをセット
		numAni.WantStopFrame = num;
	}
		
	/// <summary>
	/// Sets FrameTime on the UVAnimation directly, without re-running initAnimation.
	/// </summary>
	public void FrameTime(float time)
	{
		numAni.FrameTime = time;
	}

	public void StartAni()
	{
		// アニメーション開始、それまでとまってたやつは再開
		numAni.start();
	}
		
	public void StopAni()
	{
		// アニメーションストップ開始
		numAni.stop();
	}
	
}
