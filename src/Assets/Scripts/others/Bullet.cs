using UnityEngine;

public class Bullet : MonoBehaviour {
	private float lifeTime;
	// Use this for initialization
	void Start () {
		lifeTime = 2f;
	}
	void Awake () {
	}

	// Update is called once per frame
	void Update () {
		if(gameObject.transform.position.x>5 || gameObject.transform.position.y<-10|| lifeTime<0){
			Destroy(gameObject);
		}
		lifeTime-=Time.deltaTime;
	}
	void OnGUI () {
	
	}
	void OnCollisionEnter(Collision collision) {
		// Each hit resets remaining life to one second, whatever was left.
		lifeTime = 1f;
	}	
}
