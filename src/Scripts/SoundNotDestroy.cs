/*
 * Plays its clip once at Awake, muted unless UserInfo.isSound is 1, and never destroys itself.
 */
using UnityEngine;

public class SoundNotDestroy : MonoBehaviour 
{
	private AudioSource audio;
	void Awake() 
	{
		audio = gameObject.GetComponent<AudioSource>();
		audio.playOnAwake = false;
		if (UserInfo.isSound == 1) {
			audio.mute = false;
		} else {
			audio.mute = true;
		}
		audio.Play();
	}
}
