using UnityEngine;
using System.Collections;

public class Wave_Survival : Wave 
{
	public GameObject boss1;

	public GameObject boss2;

	public GameObject boss3;

	public GameObject boss4;

	public GameObject boss5;

	private GameObject[] timer;

	public GameObject boss3Mini;

	public GameObject timerNumber;

	public GameObject mungeMunge;

	private GameObject[] bosses;

	private int count;

	private int scenario;

	private float bossRespwanTimeFix = 120f;

	private float bossRespwanTime = 120f;

	private float boss3MiniRespwanTimeFix = 60f;

	private float boss3MiniRespwanTime = 20f;

	private float oneSecond = 1f;

	private int level = 1;

	private int[,] scenarioArray;


	private void Awake ()
	{
		UserInfo.point_Survival = 0;

		this.timer = new GameObject[5];
		HSNumber.SetTimer (this.timerNumber, this.timer, 119f, new Vector3 (0, -1.17f, 9.1f), 0.25f, 0);

		this.bosses = new GameObject[] {
			this.boss1, 
			this.boss2, 
			this.boss3,
			this.boss4, 
			this.boss5
		};

		this.scenarioArray = new int[,] {
			{ 0, 2, 1, 3, 4, 2, 0, 3, 1 }, 
			{ 2, 0, 2, 3, 4, 0, 2, 1, 3 }
		};

		soundBg = (GameObject)Object.Instantiate (soundBg);
		soundBg.transform.parent = base.gameObject.transform;

		UserInfo.survivalLevel = 1;

		this.zRobot = GameObject.Find ("ZROBOT");
		this.zRobotScript = this.zRobot.GetComponent<ZRobot> ();
		this.zRobotScript.IsControl = true;
		this.zRobotScript.WaveScript = this;
		this.zRobotScript.stoneKindCheck ();
		this.zRobotScript.GunType = 0;
		this.zRobotScript.changeGun (this.zRobotScript.GunType);

		if (this.zRobotScript.IsDefense) {
			this.zRobotScript.ReDefence ();
		}
		
		this.zRobotScript.stoneKindCheck ();
	}

	private void Start ()
	{
		initWave ();
		
		this.zRobotScript.CrrStage = 1;
		this.zRobotScript.CrrWave = 11;

		this.zRobotScript.BossCount = 0;
		this.bornBoss ();
	}

	public IEnumerator waitForMungeMunge (float waitTime, int count, int kind)
	{
		yield return new WaitForSeconds (waitTime);
		if (count == 3) {
			Object.Instantiate (this.mungeMunge, new Vector3 (-2.81f, 1.01f, 6f), Quaternion.Euler (0f, 0f, 0f));
		} else if (count == 2) {
			Object.Instantiate (this.mungeMunge, new Vector3 (-2.28f, -0.98f, 6f), Quaternion.Euler (0f, 0f, 0f));
		} else if (count == 1) {
			Object.Instantiate (this.mungeMunge, new Vector3 (-0.79f, 0.26f, 6f), Quaternion.Euler (0f, 0f, 0f));
			GameObject gameObject = (GameObject)Object.Instantiate (this.bosses [kind]);
			gameObject.name = "Boss" + this.count;
			BossEnemy bossEnemy = null;
			switch (kind) {
			case 0:
			{
				GameObject gameObject2 = GameObject.Find ("/" + gameObject.name + "/boss_01_body1");
				bossEnemy = gameObject2.GetComponent<BossEnemy1> ();
				break;
			}
			case 1:
			{
				bossEnemy = gameObject.GetComponent<BossEnemy2> ();
				break;
			}
			case 2:
			{
				GameObject gameObject4 = GameObject.Find ("/" + gameObject.name + "/boss_03_body");
				bossEnemy = gameObject4.GetComponent<BossEnemy3> ();
				break;
			}
			case 3:
			{
				GameObject gameObject5 = GameObject.Find ("/" + gameObject.name + "/boss_04_b1/boss_04_body-1/boss_04_body");
				bossEnemy = gameObject5.GetComponent<BossEnemy4> ();
				break;
			}
			case 4:
			{
				GameObject gameObject6 = GameObject.Find ("/" + gameObject.name + "/boss_05_body1");
				bossEnemy = gameObject6.GetComponent<BossEnemy5> ();
				break;
			}
			}
			bossEnemy.wave = this;
			bossEnemy.RealBoss = gameObject;
		}
		count--;
		if (count > 0) {
			base.StartCoroutine (this.waitForMungeMunge (0.2f, count, kind));
		}
		yield break;
	}

	private void bornBoss ()
	{
		int num = this.scenarioArray [1 - this.level % 2, this.scenario];
		this.scenario++;
		if (this.scenario > 8) {
			this.scenario = 0;
			this.level++;
			UserInfo.survivalLevel = this.level;
		}
		if (num == 1 || num == 4) {
			base.StartCoroutine (this.waitForMungeMunge (0.2f, 3, num));
		} else {
			GameObject gameObject = (GameObject)Object.Instantiate (this.bosses [num]);
			gameObject.name = "Boss" + this.count;
			BossEnemy bossEnemy = null;
			switch (num) {
			case 0:
			{
				GameObject gameObject2 = GameObject.Find ("/" + gameObject.name + "/boss_01_body1");
				bossEnemy = gameObject2.GetComponent<BossEnemy1> ();
				break;
			}
			case 1:
			{
				bossEnemy = gameObject.GetComponent<BossEnemy2> ();
				break;
			}
			case 2:
			{
				GameObject gameObject4 = GameObject.Find ("/" + gameObject.name + "/boss_03_body");
				bossEnemy = gameObject4.GetComponent<BossEnemy3> ();
				break;
			}
			case 3:
			{
				GameObject gameObject5 = GameObject.Find ("/" + gameObject.name + "/boss_04_b1/boss_04_body-1/boss_04_body");
				bossEnemy = gameObject5.GetComponent<BossEnemy4> ();
				break;
			}
			case 4:
			{
				GameObject gameObject6 = GameObject.Find ("/" + gameObject.name + "/boss_05_body1");
				bossEnemy = gameObject6.GetComponent<BossEnemy5> ();
				break;
			}
			}
			bossEnemy.wave = this;
			bossEnemy.RealBoss = gameObject;
		}
		this.zRobotScript.BossCount++;
		this.count++;
	}

	private void Update ()
	{
		if (this.isSurvivalIng) {
			this.time += Time.deltaTime;
			this.bossRespwanTime -= Time.deltaTime;
			this.boss3MiniRespwanTime -= Time.deltaTime;
			this.oneSecond -= Time.deltaTime;
			if (this.zRobotScript.BossCount == 0 && this.bossRespwanTime > 10f) {
				UserInfo.point_Survival = this.getPoint;
				if(OpenFeintController.openFeint.isUserLoggedIn())
				{
					OpenFeintController.openFeint.SubmitScore("LEADERBOARD_ID_SURVIVAL", UserInfo.point_Survival);
				}
				this.mainUI.UpdatePoint ();
				this.bossRespwanTime = 10f;
			}
			if (this.oneSecond < 0f) {
				HSNumber.UpdateTimer (this.timer, this.bossRespwanTime);
				this.oneSecond = 1f;
			}
			if (this.bossRespwanTime < 0f) {
				this.bornBoss ();
				this.bossRespwanTimeFix -= 10f;
				if (this.bossRespwanTimeFix < 60f) {
					this.bossRespwanTimeFix = 60f;
				}
				this.bossRespwanTime = this.bossRespwanTimeFix;
				HSNumber.UpdateTimer (this.timer, this.bossRespwanTime);
			}
			if (this.boss3MiniRespwanTime < 0f) {
				Object.Instantiate (this.boss3Mini);
				this.boss3MiniRespwanTime = this.boss3MiniRespwanTimeFix;
			}
		}
	}

	public override void ClearWave ()
	{
		GameObject[] array = GameObject.FindGameObjectsWithTag ("Number");
		for (int i = 0; i < array.Length; i++) {
			if (array [i]) {
				Object.Destroy (array [i]);
			}
		}
		GameObject[] array2 = GameObject.FindGameObjectsWithTag ("ZolraBeam");
		for (int j = 0; j < array2.Length; j++) {
			if (array2 [j]) {
				Object.Destroy (array2 [j]);
			}
		}
		GameObject[] array3 = GameObject.FindGameObjectsWithTag ("ZolraPower");
		for (int k = 0; k < array3.Length; k++) {
			if (array3 [k]) {
				Object.Destroy (array3 [k]);
			}
		}
		GameObject[] array4 = GameObject.FindGameObjectsWithTag ("BlackHole");
		for (int l = 0; l < array4.Length; l++) {
			if (array4 [l]) {
				Object.Destroy (array4 [l]);
			}
		}
		GameObject[] array5 = GameObject.FindGameObjectsWithTag ("BossEnemy");
		for (int m = 0; m < array5.Length; m++) {
			if (array5 [m]) {
				Object.Destroy (array5 [m]);
			}
		}
		GameObject[] array6 = GameObject.FindGameObjectsWithTag ("PowerStone");
		for (int n = 0; n < array6.Length; n++) {
			if (array6 [n]) {
				Object.Destroy (array6 [n]);
			}
		}
		GameObject[] array7 = GameObject.FindGameObjectsWithTag ("BossEnemyBullet");
		for (int num = 0; num < array7.Length; num++) {
			if (array7 [num]) {
				Object.Destroy (array7 [num]);
			}
		}
		array7 = GameObject.FindGameObjectsWithTag ("BossParaBullet");
		for (int num2 = 0; num2 < array7.Length; num2++) {
			if (array7 [num2]) {
				Object.Destroy (array7 [num2]);
			}
		}
		if (this.bgClone) {
			Object.Destroy (this.bgClone);
		}
		this.mainUI.delUIPointMoney ();
		this.clearEachWave ();
	}
}
