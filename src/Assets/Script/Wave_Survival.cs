/*
 * Runs an endless boss-survival round: bosses spawn in a fixed, repeating order while a countdown
 * shows the time to the next one, and a smaller boss keeps appearing on its own timer. Awake
 * resets the score, builds the timer digits, boss list and order table, and sets up the player
 * robot. Start spawns the first boss at once. Update drives both countdowns, ends a countdown
 * early once every boss is gone, and records the score at that moment. ClearWave tears down the
 * round's objects.
 */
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

	/// <summary>
	/// Current spawn interval; it shrinks after each timed spawn, while bossRespwanTime below is
	/// the live countdown.
	/// </summary>
	private float bossRespwanTimeFix = 120f;

	private float bossRespwanTime = 120f;

	private float boss3MiniRespwanTimeFix = 60f;

	/// <summary>
	/// The first mini boss arrives after 20 seconds and later ones every 60 seconds.
	/// </summary>
	private float boss3MiniRespwanTime = 20f;

	private float oneSecond = 1f;

	private int level = 1;

	/// <summary>
	/// Two rows of nine entries; each entry is an index into bosses, and the row depends on whether
	/// the level is odd or even.
	/// </summary>
	private int[,] scenarioArray;


	private void Awake ()
	{
		UserInfo.point_Survival = 0;

		this.timer = new GameObject[5];
		// The on-screen timer starts at 119 seconds, matching the 120-second countdown after its
		// first one-second tick.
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
		this.zRobotScript.CrrWave = GlobalValue.MODE_BOSSWAVE;

		this.zRobotScript.BossCount = 0;
		// The first boss appears with no wait, so the 120-second countdown runs while it is alive.
		this.bornBoss ();
	}

	/// <summary>
	/// Spawns a decoy at one of three fixed spots, then restarts itself 0.2 seconds later with one
	/// fewer step. With count 3 that gives decoys at 0.2, 0.4 and 0.6 seconds, and the boss arrives
	/// together with the third. The count parameter hides the field of the same name.
	/// </summary>
	public IEnumerator waitForMungeMunge (float waitTime, int count, int kind)
	{
		yield return new WaitForSeconds (waitTime);
		if (count == 3) {
			Object.Instantiate (this.mungeMunge, new Vector3 (-2.81f, 1.01f, 6f), Quaternion.Euler (0f, 0f, 0f));
		} else if (count == 2) {
			Object.Instantiate (this.mungeMunge, new Vector3 (-2.28f, -0.98f, 6f), Quaternion.Euler (0f, 0f, 0f));
		} else if (count == 1) {
			Object.Instantiate (this.mungeMunge, new Vector3 (-0.79f, 0.26f, 6f), Quaternion.Euler (0f, 0f, 0f));
			GameObject realBoss = (GameObject)Object.Instantiate (this.bosses [kind]);
			// This reads the field, which bornBoss has already increased by the time this step
			// runs.
			realBoss.name = "Boss" + this.count;
			BossEnemy bossEnemy = null;
			switch (kind) {
			case 0:
			{
				// A path starting with "/" is searched from the scene root, so the boss's name
				// must match the new root object to reach its body part.
				GameObject bossBody = GameObject.Find ("/" + realBoss.name + "/boss_01_body1");
				bossEnemy = bossBody.GetComponent<BossEnemy1> ();
				break;
			}
			case 1:
			{
				bossEnemy = realBoss.GetComponent<BossEnemy2> ();
				break;
			}
			case 2:
			{
				GameObject bossBody = GameObject.Find ("/" + realBoss.name + "/boss_03_body");
				bossEnemy = bossBody.GetComponent<BossEnemy3> ();
				break;
			}
			case 3:
			{
				GameObject bossBody = GameObject.Find ("/" + realBoss.name + "/boss_04_b1/boss_04_body-1/boss_04_body");
				bossEnemy = bossBody.GetComponent<BossEnemy4> ();
				break;
			}
			case 4:
			{
				GameObject bossBody = GameObject.Find ("/" + realBoss.name + "/boss_05_body1");
				bossEnemy = bossBody.GetComponent<BossEnemy5> ();
				break;
			}
			}
			bossEnemy.wave = this;
			bossEnemy.RealBoss = realBoss;
		}
		// Decreases only the local copy; the next step gets it as an argument.
		count--;
		if (count > 0) {
			base.StartCoroutine (this.waitForMungeMunge (0.2f, count, kind));
		}
		yield break;
	}

	private void bornBoss ()
	{
		// Level 1 gives row 1 - 1 = 0, level 2 gives row 1 - 0 = 1, so the two rows alternate each
		// level.
		int kind = this.scenarioArray [1 - this.level % 2, this.scenario];
		this.scenario++;
		// After nine spawns the order wraps to its start and the level rises, which also switches
		// rows.
		if (this.scenario > 8) {
			this.scenario = 0;
			this.level++;
			UserInfo.survivalLevel = this.level;
		}
		// Kinds 1 and 4 arrive through the delayed decoy sequence; the others appear at once.
		if (kind == 1 || kind == 4) {
			base.StartCoroutine (this.waitForMungeMunge (0.2f, 3, kind));
		} else {
			GameObject realBoss = (GameObject)Object.Instantiate (this.bosses [kind]);
			realBoss.name = "Boss" + this.count;
			BossEnemy bossEnemy = null;
			switch (kind) {
			case 0:
			{
				GameObject bossBody = GameObject.Find ("/" + realBoss.name + "/boss_01_body1");
				bossEnemy = bossBody.GetComponent<BossEnemy1> ();
				break;
			}
			case 1:
			{
				bossEnemy = realBoss.GetComponent<BossEnemy2> ();
				break;
			}
			case 2:
			{
				GameObject bossBody = GameObject.Find ("/" + realBoss.name + "/boss_03_body");
				bossEnemy = bossBody.GetComponent<BossEnemy3> ();
				break;
			}
			case 3:
			{
				GameObject bossBody = GameObject.Find ("/" + realBoss.name + "/boss_04_b1/boss_04_body-1/boss_04_body");
				bossEnemy = bossBody.GetComponent<BossEnemy4> ();
				break;
			}
			case 4:
			{
				GameObject bossBody = GameObject.Find ("/" + realBoss.name + "/boss_05_body1");
				bossEnemy = bossBody.GetComponent<BossEnemy5> ();
				break;
			}
			}
			bossEnemy.wave = this;
			bossEnemy.RealBoss = realBoss;
		}
		// The count rises at once even for delayed bosses, so Update does not see zero bosses
		// during the 0.6-second delay.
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
			// The check on bossRespwanTime > 10 makes this run once per cleared set: after it sets
			// the countdown to 10, the condition fails until the next spawn resets the timer.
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
				// The interval drops by 10 after each timed spawn and stops at 60, giving waits of
				// 110, 100, 90, 80, 70, then 60 from then on.
				this.bossRespwanTimeFix -= 10f;
				if (this.bossRespwanTimeFix < 60f) {
					this.bossRespwanTimeFix = 60f;
				}
				this.bossRespwanTime = this.bossRespwanTimeFix;
				// Redraws at once so the display does not keep a negative value until the next
				// one-second tick.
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
		// Each loop destroys every live object with one tag; the bool test skips entries that
		// Unity already reports as destroyed.
		GameObject[] number = GameObject.FindGameObjectsWithTag ("Number");
		for (int i = 0; i < number.Length; i++) {
			if (number [i]) {
				Object.Destroy (number [i]);
			}
		}
		GameObject[] zolraBeam = GameObject.FindGameObjectsWithTag ("ZolraBeam");
		for (int j = 0; j < zolraBeam.Length; j++) {
			if (zolraBeam [j]) {
				Object.Destroy (zolraBeam [j]);
			}
		}
		GameObject[] zolraPower = GameObject.FindGameObjectsWithTag ("ZolraPower");
		for (int k = 0; k < zolraPower.Length; k++) {
			if (zolraPower [k]) {
				Object.Destroy (zolraPower [k]);
			}
		}
		GameObject[] blackHole = GameObject.FindGameObjectsWithTag ("BlackHole");
		for (int l = 0; l < blackHole.Length; l++) {
			if (blackHole [l]) {
				Object.Destroy (blackHole [l]);
			}
		}
		GameObject[] bossEnemy = GameObject.FindGameObjectsWithTag ("BossEnemy");
		for (int m = 0; m < bossEnemy.Length; m++) {
			if (bossEnemy [m]) {
				Object.Destroy (bossEnemy [m]);
			}
		}
		GameObject[] powerStone = GameObject.FindGameObjectsWithTag ("PowerStone");
		for (int n = 0; n < powerStone.Length; n++) {
			if (powerStone [n]) {
				Object.Destroy (powerStone [n]);
			}
		}
		GameObject[] bossBullet = GameObject.FindGameObjectsWithTag ("BossEnemyBullet");
		for (int i = 0; i < bossBullet.Length; i++) {
			if (bossBullet [i]) {
				Object.Destroy (bossBullet [i]);
			}
		}
		bossBullet = GameObject.FindGameObjectsWithTag ("BossParaBullet");
		for (int i = 0; i < bossBullet.Length; i++) {
			if (bossBullet [i]) {
				Object.Destroy (bossBullet [i]);
			}
		}
		if (this.bgClone) {
			Object.Destroy (this.bgClone);
		}
		this.mainUI.delUIPointMoney ();
		// Runs after the scene objects and UI elements above have been removed.
		this.clearEachWave ();
	}
}
