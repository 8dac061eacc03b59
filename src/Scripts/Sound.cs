/*
 * Plays its clip once, muted unless UserInfo.isSound is 1, and destroys itself when the clip
 * length has passed.
 */
using UnityEngine;
using System.Collections;

public class Sound : MonoBehaviour 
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
	}
	IEnumerator Start() {
		audio.Play();
		yield return new WaitForSeconds(audio.clip.length);
		Destroy(gameObject);
	}
}
