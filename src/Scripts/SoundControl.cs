/*
 * Gives manual play and stop over an AudioSource, muted from UserInfo.isBgm at Awake only; later
 * setting changes are not applied here.
 */
using UnityEngine;

public class SoundControl : MonoBehaviour 
{
	private AudioSource audio;
	void Awake() 
	{
		audio = gameObject.GetComponent<AudioSource>();
		audio.playOnAwake = false;
		if (UserInfo.isBgm == 1) {
			audio.mute = false;
		} else {
			audio.mute = true;
		}
	}
	public void StartSound() {
		audio.Play();
	}
	public void StopSound() {
		audio.Stop();
	}
	public void SoundDestroy() {
		Destroy(gameObject);
	}
}
