using UnityEngine;

public class Loading1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Stops the screen dimming while the logo movie plays uninterrupted.
		iPhoneSettings.screenCanDarken = false;
		// 動画
		iPhoneUtils.PlayMovie( "rogo_horizontal.mp4",	//Path of the video file to play
			Color.black,		//Fill color
			iPhoneMovieControlMode.Hidden);	//How user can control playback
	}
	
}
