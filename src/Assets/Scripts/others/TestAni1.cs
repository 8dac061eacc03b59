using UnityEngine;

public class TestAni1 : MonoBehaviour {
	
	public Animation _anim;
	public GameObject _Arm;
	int i=0;
	// Use this for initialization
	void Start () {
		
	}
	
	void Awake () {
	}
	// Update is called once per frame
	void Update () {
		if (Input.GetButton("Jump")) {
		}
		// Presses alternate: odd presses rotate the arm, even presses play the animation.
		if (Input.GetButtonDown("Jump")) {
			i++;
			if(i%2==0){
				_anim.Play();
			}else{
				iTween.RotateTo(_Arm,new Vector3(0,180,50),0.1f);	
			}
		}
	}
	void OnGUI () {

	}
}
