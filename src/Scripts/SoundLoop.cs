/*
 * Loops this object's AudioSource from awake under the sound effect setting UserInfo.isSound,
 * muted unless it is 1, re-reading that setting on every start or stop.
 */
using UnityEngine;

public class SoundLoop : MonoBehaviour 
{
	private AudioSource audio;
	void Awake() 
	{
		audio = gameObject.GetComponent<AudioSource>();
		audio.playOnAwake = true;
		audio.loop = true;
		if (UserInfo.isSound == 1) {
			audio.mute = false;
		} else {
			audio.mute = true;
		}
	}
	public void StartSound() {
		audio.Play();
		if (UserInfo.isSound == 1) {
			audio.mute = false;
		} else {
			audio.mute = true;
		}
	}
	public void StopSound() {
		audio.Stop();
		if (UserInfo.isSound == 1) {
			audio.mute = false;
		} else {
			audio.mute = true;
		}
	}
	public void SoundDestroy() {
		Destroy(gameObject);
	}
}
