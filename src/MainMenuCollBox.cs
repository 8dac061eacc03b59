/*
 * On any collision, spawns boomEffect at this box's position with z forced to 11. It then destroys
 * the colliding object and leaves the box in place.
 */
using UnityEngine;

public class MainMenuCollBox : MonoBehaviour {
	public GameObject boomEffect;
	
	void OnCollisionEnter(Collision collision) {
		Vector3 boomEffectPos = gameObject.transform.position;
		boomEffectPos.z = 11f;
		Instantiate(boomEffect, boomEffectPos, Quaternion.Euler(0, 0, 0));
		Destroy(collision.gameObject);
	}
}
