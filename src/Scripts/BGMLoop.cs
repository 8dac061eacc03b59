/*
 * Plays this object's AudioSource as looping background music, muted unless UserInfo.isBgm is 1;
 * mute is re-applied on every start or stop so a changed setting takes effect.
 */
using UnityEngine;

public class BGMLoop : MonoBehaviour 
{
	private AudioSource audio;
	void Awake() 
	{
		audio = gameObject.GetComponent<AudioSource>();
		audio.playOnAwake = true;
		audio.loop = true;
		if (UserInfo.isBgm == 1) {
			audio.mute = false;
		} else {
			audio.mute = true;
		}
	}
	public void StartSound() {
		audio.Play();
		if (UserInfo.isBgm == 1) {
			audio.mute = false;
		} else {
			audio.mute = true;
		}
	}
	public void StopSound() {
		audio.Stop();
		if (UserInfo.isBgm == 1) {
			audio.mute = false;
		} else {
			audio.mute = true;
		}
	}
	public void SoundDestroy() {
		Destroy(gameObject);
	}
}
