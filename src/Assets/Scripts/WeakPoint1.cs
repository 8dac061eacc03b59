/*
 * Turns hits on a boss weak point into damage on the BossEnemy1 found on boss: each recognised
 * projectile tag subtracts its Att minus the boss Armor from Hp. Every damaging hit flashes the
 * body and four extra parts white by switching them to a white Transparent/Diffuse material.
 * waitForChangeColor swaps the shaders back 0.1 s later.
 */
using UnityEngine;
using System.Collections;

public class WeakPoint1 : MonoBehaviour 
{
	public GameObject boss;
	
	public GameObject whiteBody1;
	public GameObject whiteBody2;
	public GameObject whiteBody3;
	public GameObject whiteBody4;
	
	protected BossEnemy1 body;
	
	void Awake () 
	{
		body = (BossEnemy1)boss.GetComponent("BossEnemy1");
	}
	
	/// <summary>
	/// Keeps WhiteBody from reapplying the flash while one is showing; ReturnBody clears it.
	/// </summary>
	bool isWhite = false;
	Color tColor;
	void WhiteBody() {
		if(!isWhite) {
			body.renderer.material.shader = Shader.Find ("Transparent/Diffuse");
			body.renderer.material.color = Color.white;
			
			whiteBody1.renderer.material.shader = Shader.Find ("Transparent/Diffuse");
			whiteBody1.renderer.material.color = Color.white;
			whiteBody2.renderer.material.shader = Shader.Find ("Transparent/Diffuse");
			whiteBody2.renderer.material.color = Color.white;
			whiteBody3.renderer.material.shader = Shader.Find ("Transparent/Diffuse");
			whiteBody3.renderer.material.color = Color.white;
			whiteBody4.renderer.material.shader = Shader.Find ("Transparent/Diffuse");
			whiteBody4.renderer.material.color = Color.white;		
			isWhite = true;		
		}
	}
	
	/// <summary>
	/// Only the shaders are switched back; the white color set by WhiteBody stays on the materials.
	/// </summary>
	void ReturnBody() {
		body.renderer.material.shader = Shader.Find ("Unlit/Transparent");
		
		whiteBody1.renderer.material.shader = Shader.Find ("Unlit/Transparent");
		whiteBody2.renderer.material.shader = Shader.Find ("Unlit/Transparent");
		whiteBody3.renderer.material.shader = Shader.Find ("Unlit/Transparent");
		whiteBody4.renderer.material.shader = Shader.Find ("Unlit/Transparent");
		
		isWhite = false;
	}
	
	void OnCollisionEnter(Collision collision) 
	{		
		if(collision.gameObject.tag == "Bullet" || collision.gameObject.tag == "Bullet2")
		{	
			// In state -2, plain bullets are destroyed without dealing damage.
			if(body.CrrState != -2) {
				ZBullet bulletT;
				if(collision.gameObject.tag == "Bullet2")
				{
					bulletT = ((ZBullet2)collision.gameObject.GetComponent("ZBullet2"));
				}else{
					bulletT = ((ZBullet)collision.gameObject.GetComponent("ZBullet"));
				}	
				
				// IsColl marks a bullet already counted, so a bullet that touches several
				// colliders deals damage once.
				if(bulletT.IsColl) return;
				bulletT.IsColl = true;
				
		
				// No floor is applied: Att 30 against Armor 10 removes 20, and Armor above Att
				// gives a negative amount, which raises Hp.
				body.Hp -= (bulletT.Att - body.Armor) ;
								
				WhiteBody();
				StartCoroutine(waitForChangeColor(0.1f));	
				
				Destroy(collision.gameObject);
			} else {
				Destroy(collision.gameObject);
			}
		}
		
		// Bombs, speed bullets, special ranges and the two Zolra types deal damage without the
		// IsColl or -2 checks and are not destroyed here, so each new contact counts again.
		if(collision.gameObject.tag == "Boom")		//폭탄
		{					
			Boom BoomT = ((Boom)collision.gameObject.GetComponent("Boom"));
			
			body.Hp -= (BoomT.Att - body.Armor) ;
			
			WhiteBody();
			StartCoroutine(waitForChangeColor(0.1f));
		}
		if(collision.gameObject.tag == "ZSpeedBullet")		//리니어
		{					
			ZSpeedBullet bulletT = ((ZSpeedBullet)collision.gameObject.GetComponent("ZSpeedBullet"));
			
			body.Hp -= (bulletT.Att - body.Armor);
			
			WhiteBody();
			StartCoroutine(waitForChangeColor(0.1f));
		}
		if(collision.gameObject.tag == "SpecialBulletRange")		//스페셜 
		{					
			SpecialBulletRange bulletT = ((SpecialBulletRange)collision.gameObject.GetComponent("SpecialBulletRange"));
			
			body.Hp -= (bulletT.Att - body.Armor);
			
			WhiteBody();
			StartCoroutine(waitForChangeColor(0.1f));
		}
		
		if(collision.gameObject.tag == "ZolraBeam")		//졸라빔
		{	
			ZolraBeam bulletT = ((ZolraBeam)collision.gameObject.GetComponent("ZolraBeam"));
			
			body.Hp -= (bulletT.Att - body.Armor);
			
			WhiteBody();
			StartCoroutine(waitForChangeColor(0.1f));
		}
		
		if(collision.gameObject.tag == "ZolraPower")	// 졸라 파워 
		{
			ZolraPower bulletT = ((ZolraPower)collision.gameObject.GetComponent("ZolraPower"));
			
			body.Hp -= (bulletT.Att - body.Armor);
			
			WhiteBody();
			StartCoroutine(waitForChangeColor(0.1f));
			
		}
		
		// Cross bullets use the IsColl guard like plain bullets and are destroyed after one hit,
		// but skip the -2 check.
		if(collision.gameObject.tag == "CrossBullet")		//크로스 
		{					
			CrossBullet bulletT = ((CrossBullet)collision.gameObject.GetComponent("CrossBullet"));
			
			if(bulletT.IsColl) return;
			bulletT.IsColl = true;
			
			body.Hp -= (bulletT.Att - body.Armor);
			
			WhiteBody();
			StartCoroutine(waitForChangeColor(0.1f));
			
			Destroy(collision.gameObject);
		}
	}
	
	/// <summary>
	/// Each hit starts its own timer, so the first one to finish restores the shaders.
	/// </summary>
	IEnumerator waitForChangeColor(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		ReturnBody();
	}
}
