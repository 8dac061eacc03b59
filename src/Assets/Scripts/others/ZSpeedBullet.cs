/*
 * Destroys itself about one second after Awake. Att is a settable value, 10 by default, and
 * collisions do nothing here.
 */
using UnityEngine;

public class ZSpeedBullet : MonoBehaviour {
	private float lifeTime;
	private int m_Att = 10;
	
	public int Att {
		get {
			return m_Att;
		}
		set {
			m_Att = value;
		}
	}	
	// Use this for initialization
	void Start () {
		
	}
	
	void Awake () {
		lifeTime = 1f;	
	}
	void Update () {
		if(lifeTime<0){
			Destroy(gameObject);
		}
		lifeTime-=Time.deltaTime;
	}
	void OnGUI () {
	}
	void OnCollisionEnter(Collision collision) {
	}	
}
