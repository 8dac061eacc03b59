/*
 * Drives a boss projectile. Awake textures it, finds the ZRobot script on the ZROBOT object,
 * parents a copy of the sound prefab to it, and calls setEachBullet so subclasses can set m_Att
 * and lifeTime before play. Update counts lifeTime down and destroys the bullet once it goes
 * negative. OnCollisionEnter either damages the robot or trades hits with the player's bullets.
 */
using UnityEngine;

public class BossBullet : MonoBehaviour
{
	private GameObject zRobot;
	
	public GameObject boomEffect;
	public GameObject sound;
	protected ZRobot zRobotScript;
	
	protected int m_Att = 10;
	protected float lifeTime = 2.0f;
	protected int m_Hp = 1;
	public Texture2D bulletTex;

	/**
     * 설정해야 될 데이터들 : Att
     * 						lifeTime
     * 
     * */	
	protected virtual void setEachBullet(){
		
	}
	void Awake()
	{
		gameObject.renderer.material.SetTexture("_MainTex", bulletTex);
			
		zRobot = GameObject.Find("ZROBOT");
		zRobotScript=zRobot.GetComponent<ZRobot>();
		
		if(sound)
		{
			sound = (GameObject)Instantiate(sound);
			
			sound.transform.parent = gameObject.transform;
		}
		
		// Runs after the field defaults above, so values a subclass assigns here replace them.
		setEachBullet();
	}
	
	void Start () 
	{
		iTween.RotateTo(gameObject, new Vector3(0,0,-1000), 3f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		lifeTime = lifeTime - Time.deltaTime;
		
		if(lifeTime < 0)
		{			
			Destroy(gameObject);
		}
	}
	
	void OnCollisionEnter(Collision collision)
	{
		if(collision.gameObject.CompareTag("ZRobot"))
		{
			zRobotScript.ZRobotHpControl(m_Att);
					
			// Destroy is deferred to the end of the frame, so the position read below is still
			// valid.
			Destroy(gameObject);			
						
			Vector3 boomPosition = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 5.1f);
			Instantiate(boomEffect, boomPosition , Quaternion.Euler(0,0,0));				
		}
		
		if(collision.gameObject.CompareTag("Bullet")||collision.gameObject.CompareTag("Bullet2"))
		{
			ZBullet zBullet;
			if(collision.gameObject.CompareTag("Bullet2"))
			{
				zBullet = collision.gameObject.GetComponent<ZBullet2>();
			}
			else
			{
				zBullet = collision.gameObject.GetComponent<ZBullet>();			
			}
			
			if(zBullet.IsColl)
			{
				return;
			}
			zBullet.IsColl = true;
			
			Vector3 boomPosition = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, 5.1f);
			Instantiate(boomEffect, boomPosition, Quaternion.Euler(0,0,0));							
						
			Destroy(collision.gameObject);
					
			m_Hp=m_Hp-zBullet.Att;
			
			// With m_Hp 1, a bullet with Att 1 leaves 0 and the boss bullet survives; it is
			// removed only once hits push m_Hp below zero.
			if(m_Hp<0)
			{
				iTween.Stop(gameObject);
				Destroy(gameObject);
			}				
		}
	}
}
