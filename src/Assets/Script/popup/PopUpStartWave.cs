/*
 * Start-of-wave banner that shows the wave number, or boss text on a boss wave, plus the stage
 * number. It pops in with a spring scale and shrinks away after 1.5 seconds. It then deletes its
 * digit objects and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class PopUpStartWave : MonoBehaviour
{
	
	public GameObject number;
	public GameObject bossText;
	
	private GameObject zRobot;
	private ZRobot zRobotScript;
	
	private float lifeTime = 1.5f;
	
	private GameObject[] waveNumber = new GameObject[10];
	private GameObject[] stageNumber = new GameObject[10];
	
	
	void Awake () {
		zRobot = GameObject.Find("ZROBOT");
		zRobotScript = zRobot.GetComponent<ZRobot>();
		
		
		int crrWave = zRobotScript.CrrWave;
		int crrStage = zRobotScript.CrrStage;
		
		if( UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY ){
			// Infinity mode maps two waves to each shown wave: crrWave 3 gives (3+1)/2 = 2, and 11
			// gives 6, which shows the boss text.
			crrWave = (crrWave + 1) / 2;
			// Each infinity level above 2 adds 5 to the stage: at level 3, stage 1 shows as 6.
			crrStage = crrStage + (5 * (UserInfo.infinityLevel - 2));
		}
		
		// Modes above infinity show neither a wave number nor boss text, only the stage number.
		if( UserInfo.gameMode < GlobalValue.GAME_MODE_INFINITY ){
			if( crrWave < GlobalValue.MODE_BOSSWAVE ){
				HSNumber.setNumberWithParent(gameObject, number, waveNumber,
							crrWave, new Vector3(-0.786f, 0.246f, 8.3f), 0.2f, 1, new Vector3(0.25f, 0.2f, 1.0f));
			}else{
				GameObject bossTextObj = (GameObject)Instantiate(bossText, new Vector3(-0.87f, 0.26f, 8.3f), Quaternion.Euler(0.0f, 0.0f, 0.0f));
				bossTextObj.transform.localScale = new Vector3(0.4f, 0.18f, 1.0f);
				bossTextObj.transform.parent = gameObject.transform;
			}
		}
		
		if( UserInfo.gameMode == GlobalValue.GAME_MODE_INFINITY ){
			if( crrWave < 6 ){
				HSNumber.setNumberWithParent(gameObject, number, waveNumber,
							crrWave, new Vector3(-0.786f, 0.246f, 8.3f), 0.2f, 1, new Vector3(0.25f, 0.2f, 1.0f));
			}else{
				GameObject bossTextObj = (GameObject)Instantiate(bossText, new Vector3(-0.87f, 0.26f, 8.3f), Quaternion.Euler(0.0f, 0.0f, 0.0f));
				bossTextObj.transform.localScale = new Vector3(0.4f, 0.18f, 1.0f);
				bossTextObj.transform.parent = gameObject.transform;
			}
		}
		
		HSNumber.setNumberWithParent(gameObject, number, stageNumber,
							crrStage, new Vector3(0.45f, 0.246f, 8.3f), 0.1f, 1, new Vector3(0.25f, 0.2f, 1.0f));
		
		Hashtable hash = new Hashtable();
		hash.Add("time", 0.2f);
		hash.Add("scale", new Vector3(1.6f, 1.6f, 1.0f));
		hash.Add("easetype", "spring");
		// The popup grows in from 1.6 times its size.
		iTween.ScaleFrom(gameObject, hash);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		lifeTime -= Time.deltaTime;
		
		if( lifeTime < 0 ){
			// Setting a large value keeps this block from running again on later frames.
			lifeTime = 1000.0f;
			Hashtable hash = new Hashtable();
			hash.Add("time", 0.2f);
			hash.Add("scale", new Vector3(0.0f, 0.0f, 1.0f));
			hash.Add("easetype", "spring");
			iTween.ScaleTo(gameObject, hash);
			// The wait equals the 0.2 second shrink, so the objects are removed only after it
			// ends.
			StartCoroutine(waitForDestroy(0.2f));
		}
		
	}
	
	IEnumerator waitForDestroy(float waitTime){
		yield return new WaitForSeconds(waitTime);
		
		// The digit objects are removed by HSNumber.delNumber before the popup itself is
		// destroyed.
		HSNumber.delNumber(waveNumber);
		HSNumber.delNumber(stageNumber);
		
		Destroy(gameObject);
	}
}
