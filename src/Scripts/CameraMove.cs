using UnityEngine;

public class CameraMove : MonoBehaviour 
{	
	void Awake()
	{
		
	}
	
    // Use this for initialization
    void Start () 
    {
	
    }
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnGUI()
	{
	
	}
	
	void OnCollisionEnter(Collision collision)
	{
		
	}
}
