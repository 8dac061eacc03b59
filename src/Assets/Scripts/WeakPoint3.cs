/*
 * Passes damage from the robot's weapons to the BossEnemy3 on boss, reduced by its Armor, and
 * flashes the body and three extra parts white for 0.1 s after each hit. WhiteBody swaps their
 * shaders to a white Transparent/Diffuse and sets isWhite, so a repeat hit does not redo the swap.
 * waitForChangeColor then calls ReturnBody, which puts Unlit/Transparent back and clears the flag.
 */
using UnityEngine;
using System.Collections;

public class WeakPoint3 : MonoBehaviour
{
	public GameObject boss;
	protected BossEnemy3 body;
	bool isWhite = false;
	Color tColor;
	
	public GameObject whiteBody1;
	public GameObject whiteBody2;
	public GameObject whiteBody3;
    
    void Awake() 
   	{
   		body = boss.GetComponent<BossEnemy3>();
   	}
   	
   	public void WhiteBody()
   	{
		if(!isWhite)
		{
			body.renderer.material.shader = Shader.Find("Transparent/Diffuse");
			body.renderer.material.color = Color.white;
			whiteBody1.renderer.material.shader = Shader.Find("Transparent/Diffuse");
			whiteBody1.renderer.material.color = Color.white;
			whiteBody2.renderer.material.shader = Shader.Find("Transparent/Diffuse");
			whiteBody2.renderer.material.color = Color.white;
			whiteBody3.renderer.material.shader = Shader.Find("Transparent/Diffuse");
			whiteBody3.renderer.material.color = Color.white;
			isWhite = true;
		}
	}

	public void ReturnBody()
	{
		// Only the shader is reset; the material colour stays as WhiteBody set it.
		body.renderer.material.shader = Shader.Find("Unlit/Transparent");
		whiteBody1.renderer.material.shader = Shader.Find("Unlit/Transparent");
		whiteBody2.renderer.material.shader = Shader.Find("Unlit/Transparent");
		whiteBody3.renderer.material.shader = Shader.Find("Unlit/Transparent");
		isWhite = false;
	}

	void OnCollisionEnter(Collision collision)
	{

		//ZROBOT의 총알에 맞았을 경우
		if (collision.gameObject.CompareTag("Bullet") || collision.gameObject.CompareTag("Bullet2"))
		{
		
				// During the intro (CrrState -2), normal bullets deal no damage but are still
				// destroyed. A bullet already marked IsColl returns early, before the destroy.
				if (body.CrrState != -2)
				{
					ZBullet bullScript;
					if(collision.gameObject.CompareTag("Bullet2"))
					{
						bullScript = collision.gameObject.GetComponent<ZBullet2>();
					}
					else
					{
						bullScript = collision.gameObject.GetComponent<ZBullet>();
					}

					if (bullScript.IsColl)
					{
						return;
					}

					bullScript.IsColl = true;
					
					// Damage is Att minus Armor, so Att 30 against Armor 10 takes 20 off Hp. An
					// Att below Armor gives a negative difference, which raises Hp.
					body.Hp = body.Hp - (bullScript.Att - body.Armor);
					
					WhiteBody();
					// Each hit starts its own 0.1 s timer, so when hits overlap, the first timer
					// to finish restores the shaders.
					StartCoroutine(waitForChangeColor(0.1f));
				}
				//이 경우에는 인트로 연출 중이라 아무 역할 없이 씹힘
				
				
				Destroy(collision.gameObject);
			
		}
		
		// The other weapon types are not gated by the intro state and are left in place, except
		// CrossBullet, which is destroyed after its single counted hit.
		if (collision.gameObject.CompareTag("Boom"))
		{
			Boom bullScript;
			bullScript = collision.gameObject.GetComponent("Boom") as Boom;					
			body.Hp = body.Hp - (bullScript.Att - body.Armor);	
			WhiteBody();
			StartCoroutine(waitForChangeColor(0.1f));
		}
				
		if (collision.gameObject.CompareTag("ZSpeedBullet"))
		{
			ZSpeedBullet bullScript;
			bullScript = collision.gameObject.GetComponent("ZSpeedBullet") as ZSpeedBullet;					
			body.Hp = body.Hp - (bullScript.Att - body.Armor);	
			WhiteBody();
			StartCoroutine(waitForChangeColor(0.1f));
		}
		
		if (collision.gameObject.CompareTag("SpecialBulletRange"))
		{
			SpecialBulletRange bullScript;
			bullScript = collision.gameObject.GetComponent("SpecialBulletRange") as SpecialBulletRange;					
			body.Hp = body.Hp - (bullScript.Att - body.Armor);
			WhiteBody();
			StartCoroutine(waitForChangeColor(0.1f));
		}

		if (collision.gameObject.CompareTag("ZolraBeam"))
		{
			ZolraBeam bullScript;
			bullScript = collision.gameObject.GetComponent("ZolraBeam") as ZolraBeam;					
			body.Hp = body.Hp - (bullScript.Att - body.Armor);
			WhiteBody();
			StartCoroutine(waitForChangeColor(0.1f));
		}

		if (collision.gameObject.CompareTag("ZolraPower"))
		{
				ZolraPower bullScript;
				bullScript = collision.gameObject.GetComponent("ZolraPower") as ZolraPower;					
				body.Hp = body.Hp - (bullScript.Att - body.Armor);
				WhiteBody();
			StartCoroutine(waitForChangeColor(0.1f));
		}
		if (collision.gameObject.CompareTag("CrossBullet"))
		{
				CrossBullet bullScript;
				bullScript = collision.gameObject.GetComponent("CrossBullet") as CrossBullet;					
				
				if(!bullScript.IsColl)
				{
					bullScript.IsColl = true;
					body.Hp = body.Hp - (bullScript.Att - body.Armor);
					WhiteBody();
					StartCoroutine(waitForChangeColor(0.1f));
					Destroy(collision.gameObject);	
				}
		}
	}
	
	IEnumerator waitForChangeColor(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		ReturnBody();
	}
}
