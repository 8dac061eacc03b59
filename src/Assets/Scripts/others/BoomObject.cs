using UnityEngine;

public class BoomObject : MonoBehaviour {
	private float lifeTime;
	// Use this for initialization
	void Start () {
		lifeTime = 0.2f;
	}
	
	// Update is called once per frame
	void Update () {
		// Removed once past x 5, below y -10, or after 0.2 seconds.
		if(gameObject.transform.position.x>5 || gameObject.transform.position.y<-10|| lifeTime<0){
			Destroy(gameObject);
		}
		lifeTime-=Time.deltaTime;
	}

}
