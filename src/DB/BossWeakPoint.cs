/*
 * Spins the weak point and a child copy of innerFocus with looping linear iTween rotations. Active
 * shows or hides both together, and when showing it plays a spring scale-in on the focus.
 */
using UnityEngine;
using System.Collections;

public class BossWeakPoint : MonoBehaviour {
	public GameObject innerFocus;
	GameObject focus;
	// Use this for initialization
	void Awake () {
		Hashtable parm = new Hashtable();
		parm.Add("time",10.0f);
		parm.Add("z",1000.0f);
		parm.Add("easetype","linear");
		parm.Add("looptype","loop");
		iTween.RotateTo(gameObject,parm);
	}
	
	void Start(){
		// The focus is created in Start, after Awake has begun the spin, and is parented so that
		// it moves with the weak point.
		focus = (GameObject)Instantiate(innerFocus, gameObject.transform.position, Quaternion.Euler(0,0,0));
		focus.transform.parent = gameObject.transform;
		Hashtable parm = new Hashtable();
		parm.Add("time",10.0f);
		parm.Add("z",0.0f);
		parm.Add("easetype","linear");
		parm.Add("looptype","loop");
		iTween.RotateTo(focus,parm);
		
		Active (true);
	}
	
	public void Active(bool flag){
		if(focus)
			focus.active =flag;
		if(gameObject)
			gameObject.active =flag;
		// The scale-in starts the focus at 0.8 of its x and y scale and springs back, but only
		// when showing and only once the focus exists.
		if(flag && focus){
			Hashtable parm = new Hashtable();
			parm.Add("time",0.5f);
			parm.Add("scale",new Vector3(0.8f,0.8f,1.0f));
			parm.Add("easetype","spring");
			iTween.ScaleFrom(focus,parm);
		}
	}
}
