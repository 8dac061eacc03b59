/*
 * Tweens this object to x = -5.5 over one second with cubic ease-in and destroys it once about one
 * second has passed. Att is a settable value, 100 by default.
 */
using UnityEngine;
using System.Collections;

public class Boom : MonoBehaviour {
	private float lifeTime;
	private int m_Att = 100;
	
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
		Hashtable parameters = new Hashtable();
		parameters.Add("time", 1f);
		parameters.Add("easetype", "easeInCubic");
		parameters.Add("x", -5.5f);		
		iTween.MoveTo(this.gameObject, parameters);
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
