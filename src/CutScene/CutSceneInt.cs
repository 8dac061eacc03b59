/*
 * An intro cutscene: Start textures four child planes, and Update repeats CutScene's click
 * handling. Closing does not destroy the object at once; it moves the object and waits two
 * seconds, then destroys it and may spawn the tutorial prefab.
 */
using UnityEngine;
using System.Collections;

public class CutSceneInt : CutScene {
	
	public GameObject tutorial;

	// Use this for initialization
	void Start () {
		GameObject plane = GameObject.Find(gameObject.name+"/int_1");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/int_1") as Texture2D);
		
		plane = GameObject.Find(gameObject.name+"/int_2");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/int_2") as Texture2D);
		
		plane = GameObject.Find(gameObject.name+"/int_1_ha");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/int_1_ha") as Texture2D);
		
		// This path is nested under int_1, unlike the other three.
		plane = GameObject.Find(gameObject.name+"/int_1/int_1_no");
		plane.renderer.material.SetTexture("_MainTex", Resources.Load("CutScene/cut_png/int_1_no") as Texture2D);
	}
	
	void Update () {
		if(Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast (ray, out hit, 10))
			{
				if(hit.collider.gameObject.CompareTag("UI_Next"))
				{
					if(count == 0)
					{
						if(ani.IsPlaying("Take 001"))
						{
							ani.Stop ("Take 001");
							ani["Take 001"].speed = 500000000f;
							ani.Play ("Take 001");
						}
						else
						{
							Time.timeScale = 1f;
							gameObject.transform.position = new Vector3(0,0,-5);
							// Time scale is already back to 1 here, so the 2-second wait is in
							// real time.
							StartCoroutine(waitForTutorial(2f));
							
						}
					}
					
					else if(count == 1)
					{
						Time.timeScale = 1f;
						gameObject.transform.position = new Vector3(0,0,-5);
						StartCoroutine(waitForTutorial(2f));
					}
					count ++;
				}
			}
		}
	}
	
	private IEnumerator waitForTutorial(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		// Destroy is deferred to the end of the frame, so the lines below still run.
		Destroy(gameObject);
		
		GameObject zRobot = GameObject.Find("ZROBOT");
		ZRobot zRobotScript = zRobot.GetComponent<ZRobot>();
		
		// Requires a root object named ZROBOT carrying a ZRobot; the tutorial is spawned for every
		// IsGameState other than 100.
		if(zRobotScript.WaveScript.IsGameState != 100)
			Instantiate(tutorial);
	}
}
