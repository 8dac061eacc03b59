/*
 * Finds the ZROBOT object once in Awake and draws buttons anchored to the screen's bottom-left;
 * pressing "NextWave" raises the robot's CrrWave by one, e.g. 3 becomes 4.
 */
using UnityEngine;

public class SuperMarket : MonoBehaviour {

	private GameObject zRobot;
	private ZRobot zRobotScript;

	void Awake () {
		zRobot = GameObject.Find("ZROBOT");
		zRobotScript = zRobot.GetComponent<ZRobot>();		
	}

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI() {
		if(GUI.Button (new Rect(10,Screen.height-300,150,70), "BossStage")) {
		}
		
		if (GUI.Button (new Rect (10,Screen.height-75,150,70), "NextWave")) {
			int temp = zRobotScript.CrrWave;
			zRobotScript.CrrWave = ++temp;
			
		}
	}
}
