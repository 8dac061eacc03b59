/*
 * Runs one power stone pickup. On wake it picks a random kind, shows that kind's texture, moves to
 * depth 5 and starts a glitter animation on bling. It is destroyed once x reaches 4 or its
 * 5-second life runs out. On its first collision, iTween flies it to the slot position, or to the
 * point position if it is purple, while it plays a sound and leaves a trail. After the flight it
 * reports its kind to the ZRobot, raises a wave counter and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class PowerStone : MonoBehaviour {
	const int POWERSTONEKIND_ = 4;
	
	const float m_ChangeTime = 1.0f;
	
	public GameObject bling;
	
	public GameObject powerStoneGetSound;
	
	public Texture blueStone;
	public Texture redStone;
	public Texture greenStone;
	public Texture jewelleryStone;
	
	public Texture blingTexture;
	
	public GameObject stoneFlyEff;
	GameObject effClone;
	
	
	Texture[] m_Texture = new Texture[POWERSTONEKIND_];
	
	GameObject zRobot;
	
	UVAnimation blingAni;
	
	Animation lens;
	
	int m_Kind;
	
	float m_rastChangeColor = 0;
	
	float lifeTime = 5f;
	
	float effScale = 0.8f;	
	
	Vector3 slotPosition = new Vector3(0.3241242f, 2.002466f, 9f);
	Vector3 pointPosition = new Vector3(-1.85f, 2.33f, 7f);
	
	void Awake()
	{
		System.Random ran = new System.Random();
		// Next(4) yields 0 to 3, the valid indices of m_Texture, so the PowerStoneMsg values used
		// as indices below must also lie in that range.
		m_Kind  = ran.Next(POWERSTONEKIND_);
		
		m_Texture[(int)PowerStoneMsg.PS_RED] = redStone;
		m_Texture[(int)PowerStoneMsg.PS_GREEN] = greenStone;
		m_Texture[(int)PowerStoneMsg.PS_BLUE] = blueStone;
		m_Texture[(int)PowerStoneMsg.PS_PURPLE] = jewelleryStone;
		
		gameObject.renderer.material.SetTexture("_MainTex", m_Texture[m_Kind]);
		
		Vector3 moveTo = this.gameObject.transform.position;
		moveTo.z = 5f;
		this.gameObject.transform.position = moveTo;
		
		blingAni = bling.AddComponent("UVAnimation") as UVAnimation;
		blingAni.initAnimation(bling, blingTexture, 4, 4, 0.6f);
		blingAni.start();
	}
	
	
	void Start () {
		

	}
	
	// Update is called once per frame
	void Update () {
		lifeTime -= Time.deltaTime;
		// 画面外か lifeTimeが終わっていたら　破棄
		if(this.gameObject.transform.position.x >= 4f ||lifeTime < 0)
		{
			Destroy(this.gameObject);
		}
	}
	
	void OnCollisionEnter(Collision collision)
	{
		// Every collision, even a repeated one, destroys the other object unless it has one of
		// these three tags.
		if(!collision.gameObject.CompareTag("BlackHole") && !collision.gameObject.CompareTag("ZolraBeam") && !collision.gameObject.CompareTag("ZolraPower"))
		{
			Destroy(collision.gameObject);
		}
		
		// lens works as a once-only flag: the first hit adds an Animation component and goes on,
		// while later hits return here.
		if(!lens)
		{
			lens = gameObject.AddComponent("Animation") as Animation;
		}
		else{
			return;	
		}	
		
		// Restarts the five-second life so that Update does not destroy the stone during the
		// one-second flight.
		lifeTime = 5f;		
		
		// Needs a scene object named ZROBOT that carries a ZRobot component; if the object is
		// missing, the next line throws.
		zRobot = GameObject.Find("ZROBOT");
		ZRobot zRobotScript = zRobot.GetComponent("ZRobot") as ZRobot;
		
		
		if(m_Kind == (int)PowerStoneMsg.PS_PURPLE)
		{
			Hashtable ht = new Hashtable();
			ht.Add("time", m_ChangeTime);
			ht.Add("easetype", "easeInExpo");
			ht.Add("position", pointPosition);
			
			iTween.MoveTo(gameObject,ht);
		}
		else
		{
			Hashtable ht = new Hashtable();
			ht.Add("time", m_ChangeTime);
			ht.Add("easetype", "easeInExpo");
			ht.Add("position", slotPosition);
			
			iTween.MoveTo(gameObject,ht);
		}
		
		Instantiate(powerStoneGetSound);
		
		StartCoroutine(waitForCreatEff(0.02f));
		StartCoroutine(waitForMove(m_ChangeTime + 0f, zRobotScript));
	}
	
	IEnumerator waitForCreatEff(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		if(gameObject)
		{
			effClone = (GameObject)Instantiate(stoneFlyEff, this.gameObject.transform.position, Quaternion.Euler(0, 0, 0));
			Vector3 tscale = effClone.transform.localScale;
			tscale.x += effScale;
			tscale.y += effScale;
			effClone.transform.localScale = tscale;
			// The extra scale drops by 0.05 per copy: 0.8, 0.75, 0.7 and so on, reaching zero on
			// the 17th copy.
			effScale -= 0.05f;
		
			StartCoroutine(waitForCreatEff(0.02f));
		}
	}
	

	
	IEnumerator waitForMove(float waitTime, ZRobot zRobotScript)
	{
		// waitTime ㇴ iTween  の動き終わったら　その動きを全団的なものに返す
		yield return new WaitForSeconds(waitTime);
		zRobotScript.getPowerStone(m_Kind);
		
		if(m_Kind == (int)PowerStoneMsg.PS_PURPLE)
		{
			zRobotScript.WaveScript.GetJewelStone++;
		}
		else
		{
			zRobotScript.WaveScript.GetPowerStone++;
		}
		
		if(gameObject)
		{
			Destroy(this.gameObject);
		}
		
	}

}
