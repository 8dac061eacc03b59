/*
 * Drives an enemy that walks right in linear iTween steps, stops at each computed x to fire a
 * three-bullet spread, and then walks on after 0.4 seconds. Once it reaches positionX[0], it stays
 * in place and counts m_LifeTime down. During the countdown it shakes, its colour drifts toward
 * red, and it then throws a blackStone at the robot arm before BoomDead. Update, Move and the
 * coroutines share nextAttPositionX, isBack and m_crrState. A state of -1 halts every step.
 */
using UnityEngine;
using System.Collections;

public class TERMINATOR : Enemy {
	protected void initTerminator() {
		initEnemy();
		
		// Reward grows with kind, e.g. s_Kind 2 gives (2+1)*10 = 30.
		m_EnemyMoney = (s_Kind + 1) * 10;
		gameObject.name = "TERMINATOR";
		
		gameObject.transform.position = new Vector3(-4.8f, -1.23f, 5);
		
		Hashtable arg = new Hashtable();
		// The first walk ends exactly at nextAttPositionX, which Update compares against to fire
		// the first attack.
		arg.Add("time", HSFunc.MoveTime(gameObject.transform.position.x, nextAttPositionX, m_MoveSpeed));
		arg.Add("easetype", "linear");
		arg.Add("x", nextAttPositionX);
		iTween.MoveTo(gameObject, arg);
		setAnimation();
	}
	
	void Update() {
		if (m_crrState == -1)
			return;
		// Reaching the planned x exactly triggers one attack. Nudging the target keeps the same
		// spot from matching again on later frames.
		if (gameObject.transform.position.x == nextAttPositionX && !isBack) {
			nextAttPositionX += 0.0001f;
			Attact();
			StartCoroutine(waitForMove(0.4f));
		}
		// Arriving at the end position starts the countdown phase, which then runs every frame.
		if (gameObject.transform.position.x == positionX[0] && m_crrState != -1 && !isBack) {
			m_crrWaittingForBoom = true;
		}
		if (m_crrWaittingForBoom && !isBack) {
			// Runs once, when the countdown stands at 3. It replaces any walk with a looping
			// 0.01-unit up/down jitter, and switches to a transparent shader before playing the
			// sound.
			if (m_LifeTime == 3 && gameObject) {
				iTween.Stop(gameObject);
				uvAnimation_Walk.stop();
				uvAnimation_Attack.stop();
				uvAnimation_Die.stop();
				uvAnimation_Reaction.stop();
				
				Vector3[] path = new Vector3[2];
				path[0] = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 0.01f, gameObject.transform.position.z);
				path[1] = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y - 0.01f, gameObject.transform.position.z);
				
				Hashtable arg = new Hashtable();
				arg.Add("time", 0.1f);
				arg.Add("easetype", "linear");
				arg.Add("path", path);
				arg.Add("looptype", "loop");
				iTween.MoveTo(gameObject, arg);
				
				gameObject.renderer.material.shader = Shader.Find("Transparent/Diffuse");
				Instantiate(blackStoneSound);
			}
			
			m_LifeTime -= Time.deltaTime;
			
			Color color = gameObject.renderer.material.GetColor("_Color");
			// Red rises 0.5 per second and green and blue 0.1 per second, so two seconds add 1.0
			// to red.
			float r = color.r + 0.5f * Time.deltaTime;
			float g = color.g + 0.1f * Time.deltaTime;
			float b = color.b + 0.1f * Time.deltaTime;
			float a = color.a;
			Color newColor = new Color(r, g, b, a);
			gameObject.renderer.material.SetColor("_Color", newColor);
			
			if (m_LifeTime < 0) {
				Vector3 velocity = new Vector3(zRobotScript.armJoint.transform.position.x - gameObject.transform.position.x, zRobotScript.armJoint.transform.position.y - gameObject.transform.position.y, zRobotScript.armJoint.transform.position.z - gameObject.transform.position.z);
				// Normalising makes the push size GameDB.BlackStoneSpeed whatever the distance to
				// the arm.
				velocity = HSFunc.NormalVector(velocity);
				
				GameObject bullet = (GameObject)Instantiate(blackStone, gameObject.transform.position, Quaternion.Euler(0, 0, 0));
				bullet.rigidbody.AddForce(velocity.x * GameDB.BlackStoneSpeed, velocity.y * GameDB.BlackStoneSpeed, 0, ForceMode.Force);
				
				BoomDead();
			}
		}
	}
	
	public override void Attact() {
		if (m_crrState != -1) {
			iTween.Stop(gameObject);
			uvAnimation_Walk.stop();
			uvAnimation_Attack.start(1);
			GameObject bullet;
			bullet = (GameObject)Instantiate(normalEnemyBullet, spawnPoint.transform.position, Quaternion.Euler(0, 0, 0));
			// Spread at 30, 15 and 45 degrees up-right. At 45 degrees each axis gets about 0.707
			// of m_AttSpeed.
			bullet.rigidbody.AddForce(Mathf.Cos(30 * (Mathf.Deg2Rad)) * m_AttSpeed, Mathf.Sin(30 * (Mathf.Deg2Rad)) * m_AttSpeed, 0, ForceMode.Force);
			bullet = (GameObject)Instantiate(normalEnemyBullet, spawnPoint.transform.position, Quaternion.Euler(0, 0, 0));
			bullet.rigidbody.AddForce(Mathf.Cos(15 * (Mathf.Deg2Rad)) * m_AttSpeed, Mathf.Sin(15 * (Mathf.Deg2Rad)) * m_AttSpeed, 0, ForceMode.Force);
			bullet = (GameObject)Instantiate(normalEnemyBullet, spawnPoint.transform.position, Quaternion.Euler(0, 0, 0));
			bullet.rigidbody.AddForce(Mathf.Cos(45 * (Mathf.Deg2Rad)) * m_AttSpeed, Mathf.Sin(45 * (Mathf.Deg2Rad)) * m_AttSpeed, 0, ForceMode.Force);
			m_crrState = (int)MonstarState.Attact;
		}
	}
	
	public override void Move() {
		if (gameObject.transform.position.x < positionX[0] && m_crrState != -1) {
			uvAnimation_Walk.start();
			
			// Next stop is where m_AttInterval of walking would end. It is clamped below to
			// positionX[0] so the enemy never walks past the end.
			nextAttPositionX = HSFunc.TimeToDistance(gameObject.transform.position.x, m_AttInterval, m_MoveSpeed, 1);
			if (nextAttPositionX > positionX[0]) {
				Hashtable arg = new Hashtable();
				arg.Add("time", HSFunc.MoveTime(gameObject.transform.position.x, positionX[0], m_MoveSpeed));
				arg.Add("easetype", "linear");
				arg.Add("x", positionX[0]);
				nextAttPositionX = positionX[0];
				if(m_crrState != -1)
					iTween.MoveTo(gameObject, arg);
			}
			else {
				Hashtable arg = new Hashtable();
				arg.Add("time", m_AttInterval);
				arg.Add("easetype", "linear");
				arg.Add("x", nextAttPositionX);
				if(m_crrState != -1)
					iTween.MoveTo(gameObject, arg);
			}
		}
		else {
			// Already at or past the end: after the interval, waitForAtt sets nextAttPositionX to
			// the current x, so Update's equality matches and attacks again.
			if(m_crrState != -1)
				StartCoroutine(waitForAtt(m_AttInterval));
		}
		
		if(m_crrState != -1)
			m_crrState = (int)MonstarState.MoveOn;
	}
	
	public override void Dead() {
		uvAnimation_Walk.stop();
		uvAnimation_Attack.stop();
		
		uvAnimation_Die.start(1);
			
		iTween.Stop(gameObject);
		gameObject.renderer.material.shader = Shader.Find("Transparent/Diffuse");
		iTween.FadeTo(gameObject, 0.0f, 0.8f);
		
		if (isPowerStone) {
			Instantiate(powerStone, spawnPoint.transform.position, Quaternion.Euler(0, 0, 0));
			isPowerStone = false;
		}
		
		// The achievement counter stops growing once it reaches 1010.
		if(UserInfo.ach_terminator_kill_count < 1010)
			UserInfo.ach_terminator_kill_count += 1;
		
		StartCoroutine(waitForDead(0.8f));
	}	
	
	public override void WaitDead(float time) {
		StartCoroutine(waitForDead(time));
	}

	IEnumerator waitForMove(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		if (!isBack)
			Move();
	}
	
	IEnumerator waitForAtt(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		if (!isBack) {
			nextAttPositionX = gameObject.transform.position.x;
		}
	}
	
	IEnumerator waitForDead(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		// Checks again each frame and only hands off to base.Dead once isBack is false.
		while (isBack)
			yield return null;
		if (!isBack) {
			base.Dead();
		}
	}
}
