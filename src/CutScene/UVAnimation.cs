/*
 * Animates a sprite sheet by moving a material's texture offset one cell at a time. Callers run
 * initAnimation once with the sheet layout and play time, then a start overload. Update then steps
 * one frame each time frameTime passes, forward or in reverse, and handles loop counts and a
 * requested stop frame.
 */
using UnityEngine;

public class UVAnimation : MonoBehaviour {
	
	/// <summary>
	/// Update advances frames only in the START and PLAY states, the two values above PAUSE.
	/// </summary>
	private const int ANIMATION_STATE_STOP	= 0;
	private const int ANIMATION_STATE_PAUSE	= 1;
	private const int ANIMATION_STATE_START	= 2;
	private const int ANIMATION_STATE_PLAY	= 3;

	private GameObject controlObject;		// 적용될 오브젝트
	private Texture texture;				// 적용될 텍스쳐
	private int maxFrameNum;				// 최대 프레임 수
	private int rowFrameNum;				// 가로 프레임 수
	private int columnFrameNum;				// 세로 프레임 수
	private float animationTime;			// 재생 시간 (1.0f = 초당 1회 재생)
	private float lastChangeTextureTime;	// 최종 변경 시간
	
	private Vector2 crrOffSet = new Vector2();
	private Vector2 crrTiling = new Vector2();
	private bool isReverse = false;
	
	private float frameTime;
	private int crrFrame;
	private int crrAnimationState;
	/// <summary>
	/// crrFrame never reaches -2, so -2 means no stop frame is requested.
	/// </summary>
	private int wantStopFrame = -2;

	private bool isInit = false;

	/// <summary>
	/// A negative value loops forever, a positive one counts the remaining passes, and zero stops
	/// the animation on the next Update.
	/// </summary>
	private int loopCount;

	public int WantStopFrame
	{
		get { return wantStopFrame; }	
		set { wantStopFrame = value; }
	}

	
	public float FrameTime
	{
		get{ return frameTime;}
		set { frameTime = value;}
	}
	
	public int isAnmation
	{
		get {return crrAnimationState;}
		set { crrAnimationState = value;}
	}

	public void initAnimation( GameObject t_Object, Texture t_Texture, int t_MaxFrameNum,
	                          int t_RowFrameNum, float t_AnimationTime ){
		controlObject		= t_Object;
		texture				= t_Texture;
		maxFrameNum			= t_MaxFrameNum;
		rowFrameNum			= t_RowFrameNum;
		animationTime		= t_AnimationTime;

		columnFrameNum				= maxFrameNum/rowFrameNum;
		crrTiling.x					= 1/rowFrameNum;
		crrTiling.y					= 1/(maxFrameNum/rowFrameNum );
		// Time per frame: an animationTime of 1.0 over 8 frames gives 0.125 seconds.
		frameTime					= animationTime/maxFrameNum;
		crrAnimationState			= ANIMATION_STATE_STOP;
		lastChangeTextureTime		= 0;	
		isInit						= true;
	}

	public void initAnimation( GameObject t_Object, Texture t_Texture, int t_MaxFrameNum,
	                          int t_RowFrameNum, float t_AnimationTime, bool t_reverse ){
		controlObject		= t_Object;
		texture				= t_Texture;
		maxFrameNum			= t_MaxFrameNum;
		rowFrameNum			= t_RowFrameNum;
		animationTime		= t_AnimationTime;
		
		columnFrameNum				= maxFrameNum/rowFrameNum;
		crrTiling.x					= 1/rowFrameNum;
		crrTiling.y					= 1/(maxFrameNum/rowFrameNum );
		frameTime					= animationTime/maxFrameNum;
		crrAnimationState			= ANIMATION_STATE_STOP;
		lastChangeTextureTime		= 0;	
		isInit						= true;
		isReverse					= t_reverse;
	}

	public void start()
	{
		if(crrAnimationState == ANIMATION_STATE_START) return;
		loopCount = -1;
		if( controlObject == null ) return;		
		controlObject.renderer.material.SetTexture("_MainTex", texture);
		crrOffSet.x					= 0;
		crrOffSet.y					= 0;
		crrTiling.x					= 1.0f/rowFrameNum;
		crrTiling.y					= 1.0f/(maxFrameNum/rowFrameNum );
		crrFrame					= 0;
		controlObject.renderer.material.SetTextureScale("_MainTex", crrTiling);
		controlObject.renderer.material.SetTextureOffset("_MainTex", crrOffSet);		
		crrAnimationState			=  ANIMATION_STATE_START;
	}

	public void start(int t_LoopCount)
	{
		if(crrAnimationState == ANIMATION_STATE_START) return;
		// controlObject must be set by initAnimation before this call, as it is used without a
		// null check.
		loopCount = t_LoopCount; 
		controlObject.renderer.material.SetTexture("_MainTex", texture);
		crrOffSet.x					= 0;
		crrOffSet.y					= 0;
		crrTiling.x					= 1.0f/rowFrameNum;
		crrTiling.y					= 1.0f/(maxFrameNum/rowFrameNum );
		crrFrame					= 0;
		controlObject.renderer.material.SetTextureScale("_MainTex", crrTiling);
		controlObject.renderer.material.SetTextureOffset("_MainTex", crrOffSet);		
		crrAnimationState			= ANIMATION_STATE_START;
	}

	public void start(int t_LoopCount, int startFrame)
	{
		if(crrAnimationState == ANIMATION_STATE_START) return;
		loopCount = t_LoopCount; 
		controlObject.renderer.material.SetTexture("_MainTex", texture);
		crrTiling.x					= 1.0f/rowFrameNum;
		crrTiling.y					= 1.0f/(maxFrameNum/rowFrameNum );

		// Same formula as Update: with 8 frames in rows of 4, startFrame 5 gives x 0.25 and row
		// (8-5-1)/4 = 0, the bottom row.
		crrOffSet.x					= crrTiling.x * (startFrame % rowFrameNum);
		int hang = ((maxFrameNum - startFrame - 1) / rowFrameNum);
		crrOffSet.y					= crrTiling.y * hang;

		crrFrame					= startFrame;
		controlObject.renderer.material.SetTextureScale("_MainTex", crrTiling);
		controlObject.renderer.material.SetTextureOffset("_MainTex", crrOffSet);		
		crrAnimationState			= ANIMATION_STATE_START;
	}

	public void stopToFrame(int frame)
	{
		// The argument is one-based: stopToFrame(3) shows zero-based frame 2 and leaves the state
		// at STOP.
		frame--;
		
		if(maxFrameNum < frame) {return;}

		stop ();
		crrTiling.x					= 1.0f/rowFrameNum;
		crrTiling.y					= 1.0f/(maxFrameNum/rowFrameNum );
		
		crrOffSet.x					= crrTiling.x * (frame % rowFrameNum);
		int hang = ((maxFrameNum - frame - 1) / rowFrameNum);
		crrOffSet.y					= crrTiling.y * hang;		
		
		if(controlObject == null) return;
		controlObject.renderer.material.SetTextureOffset("_MainTex", crrOffSet);		
	}

	public void stop()
	{
		// Resets fields only; the material keeps the last offset it was given.
		if(crrAnimationState==ANIMATION_STATE_STOP)		return;
		crrOffSet.x						= 0;
		crrOffSet.y						= 0;
		crrTiling.x						= 1/rowFrameNum;
		crrTiling.y						= 1/(maxFrameNum/rowFrameNum );
		crrFrame						= 0;
		crrAnimationState				= ANIMATION_STATE_STOP;
	}

	public void pause()
	{
		crrAnimationState					= ANIMATION_STATE_PAUSE;
	}

	public void play()
	{
		crrAnimationState					= ANIMATION_STATE_PLAY;
	}

	void Update () {
		if( isInit == true ){
		// If anything else puts a different texture on the material, this animation stops itself.
		if( texture != controlObject.renderer.material.GetTexture("_MainTex") ){
			stop ();
		}
	}

		// With loopCount 0 this stops playback before any frame advance, so start(0) shows only
		// frame 0.
		if( loopCount == 0 ) stop ();

		// 공통적으로 처리되는 부분.
		if( crrAnimationState > ANIMATION_STATE_PAUSE ){
			if(isReverse == false){
				// At most one frame advances per Update, so a frame rate below 1/frameTime
				// stretches the cycle.
				if( lastChangeTextureTime + frameTime < Time.time ){
					crrOffSet.x						= crrTiling.x * (crrFrame % rowFrameNum);
					// Row index counts from the bottom: with 8 frames in rows of 4, frame 0 gives
					// (8-0-1)/4 = 1, the top row at y 0.5.
					int hang				= ((maxFrameNum - crrFrame - 1) / rowFrameNum);
					crrOffSet.y						= crrTiling.y *  hang;
					
					if(controlObject == null) return;
					controlObject.renderer.material.SetTextureOffset("_MainTex", crrOffSet);
					lastChangeTextureTime			= Time.time;
					crrFrame++;

					// The frame just shown is crrFrame-1, which stopToFrame(wantStopFrame) shows
					// again, so the sheet halts on it.
					if(crrFrame == wantStopFrame) 
					{
						stopToFrame(wantStopFrame);
						wantStopFrame = -2;
					}


					// start(2) plays two passes: the first end sets loopCount to 1, the second
					// sets it to 0, and the next Update stops.
					if( crrFrame == maxFrameNum ){
						if( loopCount == 0 ) stop (); //무한 반복이아닐때 break
						else if(loopCount > 0)
						{
							loopCount --;
							crrFrame			= 0;
						}
						else crrFrame			= 0;
					}
				
				}
			}else{
				if( lastChangeTextureTime + frameTime < Time.time ){
				
					crrOffSet.x						= crrTiling.x * (crrFrame % rowFrameNum);
					int hang = ((maxFrameNum - crrFrame - 1)/rowFrameNum);

					crrOffSet.y						= crrTiling.y * hang;
					
					if(controlObject == null) return;
					controlObject.renderer.material.SetTextureOffset("_MainTex", crrOffSet);
					lastChangeTextureTime			= Time.time;
					crrFrame--;
				
					if(crrFrame == wantStopFrame) 
					{
						stopToFrame(wantStopFrame);
						wantStopFrame = -2;
					}

					// Reverse play wraps from below frame 0 to the last frame, counting loops the
					// same way as forward play.
					if( crrFrame < 0 ){
						if( loopCount == 0 ) stop ();
						else if(loopCount > 0)
						{
							loopCount --;
							crrFrame			= (maxFrameNum - 1);
						}
						else crrFrame			= (maxFrameNum - 1);
					}
				}
			}
				


		}
	}
}
