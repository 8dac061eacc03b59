/*
 * Drives a ground enemy that walks right in timed steps, stops to fire a pair of bullets, and,
 * once it reaches positionX[0], shakes, reddens and after a countdown launches a black stone
 * toward zRobotScript.armJoint before exploding. Update watches for arrival at nextAttPositionX
 * and calls Attact, which hands back to Move after 0.4 s; Move schedules the next iTween step, so
 * the two form a loop through the shared nextAttPositionX. OnCollisionEnter applies damage from
 * projectile tags, pushes the robot back when the player touches it during the countdown, and
 * routes deaths through Dead and waitForDead to base.Dead.
 */
using UnityEngine;
using System.Collections;

public class LANDROBOT : Enemy
{
    /// <summary>
    /// Second muzzle, used alongside spawnPoint so each attack fires two bullets; its marker is
    /// hidden at start.
    /// </summary>
    public GameObject spawnPointR;
    /// <summary>
    /// Subclasses must set s_Kind, startAttPositionX and nextAttPositionX before calling this,
    /// because the first tween targets nextAttPositionX and the reward is derived from s_Kind.
    /// </summary>
    protected void initLandRobot()
    {
        initEnemy();

		gameObject.name = "LANDROBOT";
        spawnPointR.renderer.enabled = false;
		// Every land robot spawns at the same left-hand spot and walks right from there.
		gameObject.transform.position = new Vector3(-4.8f,-0.87f,5);


        Hashtable hash = new Hashtable ();
        // Duration comes from distance and m_MoveSpeed, so the walk-in speed matches later steps;
        // a linear ease keeps that speed constant.
        hash.Add("time", HSFunc.MoveTime(gameObject.transform.position.x,nextAttPositionX,m_MoveSpeed));
        hash.Add("easetype", "linear");
        hash.Add("x", nextAttPositionX);
        iTween.MoveTo(gameObject,hash);
		
        setAnimation();
        // Reward grows with the kind value: a kind of value 2 gives (2 + 1) * 10 = 30.
        m_EnemyMoney = (s_Kind + 1) * 10;
                                         
    }
	// Update is called once per frame
    void Update()
    {
        // dont do anything if he is dead
        if( m_crrState == -1)
            return;

        // Exact float equality works because iTween ends a MoveTo exactly on its target x; the
        // robot must stand still at the attack point for this to fire.
        if(gameObject.transform.position.x == nextAttPositionX && !isBack)
        {
		    // Nudging the target off the current x stops this branch from firing again every frame
		    // during the 0.4 s pause before Move.
		    nextAttPositionX += 0.0001f;
		
		    Attact();
            StartCoroutine( waitForMove(0.4f) );
        }
	
        // positionX[0] is the right-hand end of the walk; reaching it starts the self-destruct
        // countdown below.
        if(gameObject.transform.position.x == positionX[0] && m_crrState != -1 && !isBack)
            m_crrWaittingForBoom = true;
	
        if(m_crrWaittingForBoom && !isBack)
        {
            // m_LifeTime is decremented right after this check, so this block runs only on the
            // first frame of each countdown, while the value is still exactly 3.0.
            if (m_LifeTime == 3.0f && gameObject)
            {
                iTween.Stop (gameObject);
                uvAnimation_Walk.stop ();
                uvAnimation_Attack.stop ();
                uvAnimation_Die.stop ();
                uvAnimation_Reaction.stop ();
                // Two points 0.02 apart vertically, looped every 0.1 s, make the robot jitter in
                // place.
                Vector3[]  trace = new Vector3[] {
                    new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + 0.01f, gameObject.transform.position.z),
                    new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y - 0.01f, gameObject.transform.position.z)
                };
                Hashtable hash = new Hashtable ();
                hash.Add ("time", 0.1f);
                hash.Add ("easetype", "linear");
                hash.Add ("path", trace);
                hash.Add ("looptype", "loop");
                iTween.MoveTo (gameObject, hash);
                // The transparent shader lets the colour tint and any later fade show on the
                // material.
                gameObject.renderer.material.shader = Shader.Find("Transparent/Diffuse");
                Instantiate(blackStoneSound);
            }
            m_LifeTime -= Time.deltaTime;
            Color color = gameObject.renderer.material.GetColor ("_Color");
            // Each second adds 0.5 to red and 0.1 to green and blue, so over a 3 s countdown red
            // rises by about 1.5 and the others by about 0.3, turning the robot red.
            float r = color.r + 0.5f * Time.deltaTime;
            float g = color.g + 0.1f * Time.deltaTime;
            float b = color.b + 0.1f * Time.deltaTime;
            float a = color.a;
            Color newColor = new Color (r, g, b, a);
            gameObject.renderer.material.SetColor("_Color", newColor);

            if (m_LifeTime < 0.0f)
            {
                // Direction from the robot to the player's arm joint, normalised so
                // GameDB.BlackStoneSpeed alone sets the launch strength.
                Vector3 l_VectorA = new Vector3(zRobotScript.armJoint.transform.position.x - gameObject.transform.position.x,zRobotScript.armJoint.transform.position.y - gameObject.transform.position.y,zRobotScript.armJoint.transform.position.z - gameObject.transform.position.z);
                l_VectorA = HSFunc.NormalVector(l_VectorA);

                GameObject bStone = (GameObject)Instantiate(blackStone,gameObject.transform.position,Quaternion.Euler(0,0,0));
                // Only x and y receive force; the stone stays in the robot's depth plane.
                bStone.rigidbody.AddForce(l_VectorA.x * GameDB.BlackStoneSpeed, l_VectorA.y * GameDB.BlackStoneSpeed, 0, ForceMode.Impulse);
                BoomDead();
            }
        }
    }
	
	/// <summary>
	/// Fires two parallel bullets, one from each muzzle, and marks the robot as attacking; a dead
	/// robot does nothing.
	/// </summary>
	public override void Attact()
	{
		if(m_crrState != -1)
		{
            iTween.Stop (gameObject);
            uvAnimation_Walk.stop ();
			uvAnimation_Attack.start(1);
			
			GameObject bullet = (GameObject)Instantiate(normalEnemyBullet,spawnPoint.transform.position,Quaternion.Euler(0,0,0));
			// 30 / 57.29578 converts 30 degrees to radians, so each bullet gets about 0.866 *
			// m_AttSpeed to the right and 0.5 * m_AttSpeed upward as an instant impulse.
			bullet.rigidbody.AddForce(Mathf.Cos(30.0f / 57.29578f) * m_AttSpeed, Mathf.Sin( 30.0f / 57.29578f) * m_AttSpeed, 0, ForceMode.Impulse);
					
			bullet = (GameObject)Instantiate(normalEnemyBullet,spawnPointR.transform.position,Quaternion.Euler(0,0,0));
			bullet.rigidbody.AddForce(Mathf.Cos(30.0f / 57.29578f) * m_AttSpeed, Mathf.Sin( 30.0f / 57.29578f) * m_AttSpeed, 0, ForceMode.Impulse);

            m_crrState = (int)MonstarState.Attact;
		}
    }
    /// <summary>
    /// While left of positionX[0] the robot walks one attack interval further, ending at
    /// positionX[0] if the step would overshoot; once there it waits an interval and then sets
    /// nextAttPositionX to its own x, which makes Update attack again in place.
    /// </summary>
    public override void Move()
    {
		if(gameObject.transform.position.x < positionX[0] && m_crrState != -1)
        {
            uvAnimation_Walk.start();

            // calculate position of next attact
			nextAttPositionX = HSFunc.TimeToDistance(gameObject.transform.position.x , m_AttInterval , m_MoveSpeed,1);
			
			Hashtable hash = new Hashtable();
			// Example: if the step would land past positionX[0], the move is shortened to
			// positionX[0] and timed by distance instead of by m_AttInterval.
			if(nextAttPositionX > positionX[0])
			{
				hash.Add("time", HSFunc.MoveTime(gameObject.transform.position.x,positionX[0],m_MoveSpeed));
                hash.Add("easetype", "linear");
                hash.Add("x", positionX[0]);
				
				nextAttPositionX = positionX[0];
			}
			else
			{
                hash.Add("time", m_AttInterval);
                hash.Add("easetype", "linear");
                hash.Add("x", nextAttPositionX);
			}

            if (m_crrState != -1)
                iTween.MoveTo(gameObject, hash);
        }
        else if (m_crrState != -1)
        {
            // At the end point no tween runs; waitForAtt re-arms the arrival check in Update after
            // m_AttInterval.
            StartCoroutine(waitForAtt(m_AttInterval));
        }
        if (m_crrState != -1)
            m_crrState = (int)MonstarState.MoveOn;
    }
    /// <summary>
    /// Plays the death animation, fades the robot out over 0.8 s, drops a power stone at most once,
    /// then hands over to base.Dead after the fade.
    /// </summary>
    public override void Dead()
    {
        uvAnimation_Walk.stop ();
        uvAnimation_Attack.stop ();
        uvAnimation_Die.start (1);

        iTween.Stop(gameObject);

        // The shader switch is needed for FadeTo's alpha change to become visible.
        gameObject.renderer.material.shader = Shader.Find("Transparent/Diffuse");
        iTween.FadeTo(gameObject, 0, 0.8f);
        if (isPowerStone) {
            Instantiate(powerStone ,spawnPoint.transform.position ,Quaternion.Euler(0,0,0));
            isPowerStone = false;
        }

        // The counter stops at 1010: it increments only while below that value.
        if (UserInfo.ach_landrobot_kill_count < 1010) {
            UserInfo.ach_landrobot_kill_count++;
        }

        StartCoroutine(waitForDead(0.8f));
    }
    /// <summary>
    /// Lets callers choose the delay before base.Dead; the black hole case uses 3 s to match its
    /// shrink animation.
    /// </summary>
    public override void WaitDead(float time)
    {
        StartCoroutine(waitForDead(time));
	}
    /// <summary>
    /// Skipped while the robot is being pushed back, so no new walk step starts during the
    /// knockback.
    /// </summary>
    IEnumerator waitForMove(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
		if(!isBack)
            Move();
	}

    /// <summary>
    /// Setting nextAttPositionX to the current x satisfies Update's equality check on the next
    /// frame, which triggers another attack.
    /// </summary>
    IEnumerator waitForAtt(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
		if(!isBack)
            nextAttPositionX = gameObject.transform.position.x;
	}
    IEnumerator waitForDead(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        // Death is held off frame by frame until the knockback has finished.
        while (isBack)
            yield return null;

		if(!isBack)
            base.Dead();
	}


    
    /// <summary>
    /// Each tag below is checked independently, so one contact can match several branches; an early
    /// return stops the rest.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        // 如果碰到敵人,進入慢速反退
		if(collision.gameObject.CompareTag("ZRobotFoot") || collision.gameObject.CompareTag("ZRobot"))
		{
            // A push only happens during the end-of-walk countdown; touching the robot at other
            // times has no effect here.
            if(m_crrWaittingForBoom)
            {
                isBack = true;

                /* Achievement */
                if (UserInfo.ach_push_enemy_count < 110) {
                    UserInfo.ach_push_enemy_count++;
                }
				
                /* End of Achievement */
				//彈開用
                gameObject.renderer.material.SetColor("_Color",new Color(0.588f,0.588f,0.588f,1.0f));
                gameObject.renderer.material.shader = Shader.Find("Unlit/Transparent");
                iTween.Stop(gameObject);
                m_crrWaittingForBoom = false;
                // Resetting to exactly 3.0 lets Update's first-frame setup run again if the robot
                // reaches positionX[0] once more.
                m_LifeTime = 3.0f;
                Hashtable hash = new Hashtable();
                hash.Add("time", 1.0f);
                // Slides the robot back to x = 0 over one second.
                hash.Add("x", 0f);
                hash.Add("easetype", "linear");
                iTween.MoveTo(gameObject, hash);
				
				// After the push, the robot resumes stepping from positionX[2].
				startAttPositionX = nextAttPositionX = positionX[2];
                StartCoroutine(waitForAction(1.0f));
                StartCoroutine(waitIsBackFalse(1.0f));
            }
		}		
		
		//When The GameObject Is Hit
		if(collision.gameObject.CompareTag("Bullet") || collision.gameObject.CompareTag("Bullet2"))
		{
            ZBullet zbullet;
            if (collision.gameObject.CompareTag ("Bullet"))
                zbullet = collision.gameObject.GetComponent<ZBullet> ();
            else
                zbullet = collision.gameObject.GetComponent<ZBullet2> ();

            // IsColl marks a bullet that already dealt damage; Destroy only takes effect at the
            // end of the frame, so this stops one bullet from hitting twice.
            if (zbullet.IsColl)
                return;

            zbullet.IsColl = true;
			
			Destroy(collision.gameObject);
			
			// Damage is the projectile's Att minus m_Armor: Att 5 against armor 2 removes 3 HP.
			m_Hp = m_Hp - (zbullet.Att - m_Armor);
			
			// Death needs m_Hp below zero; a robot left at exactly 0 HP survives.
			if(m_Hp < 0)
			{
				// Setting m_crrState to -1 first keeps Dead from running twice and makes Update
				// stop on the next frame.
				if(m_crrState != -1 )
				{			
					m_crrState = -1;
                    iTween.Stop(gameObject);
                    Destroy(box);
					Dead();
				}
			}
		}

		//When the gameobject is boom
		if(collision.gameObject.CompareTag("Boom"))
		{
			// Explosions have no IsColl guard, so every contact with a Boom object deals damage.
			Boom l_Boom = (Boom)(collision.gameObject.GetComponent("Boom"));

			m_Hp = m_Hp - (l_Boom.Att - m_Armor);
			
			if(m_Hp < 0)
			{
				if(m_crrState != -1 )
				{			
					m_crrState = -1;
                    iTween.Stop(gameObject);
                    Destroy(box);
					Dead();
				}
			}			
		}
		
		if(collision.gameObject.CompareTag("ZSpeedBullet"))
		{
			ZSpeedBullet l_bullet = (ZSpeedBullet)(collision.gameObject.GetComponent("ZSpeedBullet"));
			
			m_Hp = m_Hp - (l_bullet.Att - m_Armor);
			
			if(m_Hp < 0)
			{
				if(m_crrState != -1 )
				{			
					m_crrState = -1;
                    iTween.Stop(gameObject);
                    Destroy(box);
					Dead();
				}
			}
		}
		
		if(collision.gameObject.CompareTag("SpecialBulletRange"))
		{
			SpecialBulletRange l_bullet = (SpecialBulletRange)(collision.gameObject.GetComponent("SpecialBulletRange"));
			
			m_Hp = m_Hp - (l_bullet.Att - m_Armor);
			
			if(m_Hp < 0)
			{
				if(m_crrState != -1 )
				{
					// Kills by this weapon also advance a separate achievement, capped at 110.
					m_crrState = -1;
				
					/* Achievement */
				    if(UserInfo.ach_gun3_kill_count < 110){
							UserInfo.ach_gun3_kill_count++;
					}
					/* End of Achievement */
                    iTween.Stop(gameObject);
                    Destroy(box);
					Dead();
				}
			}
		}
        // in black hole
        if (collision.gameObject.CompareTag("BlackHole"))
        {
            // The black hole takes any live robot regardless of HP, and bypasses Dead, so no death
            // animation, power stone or kill count occurs.
            if (m_crrState != -1)
            {
                m_crrState = -1;
                // move to blackHole then destroy
                iTween.Stop(gameObject);

                Hashtable hash = new Hashtable();
                hash.Add("time", 3.0f);
                hash.Add("x", collision.gameObject.transform.position.x);
                hash.Add("y", collision.gameObject.transform.position.y);
                hash.Add("easetype", "easeInQuad");
                iTween.MoveTo(gameObject, hash);

                hash.Remove("position");
                hash.Add("scale", new Vector3(0.1f, 0.1f, 1));
                // The same settings table is reused, so the shrink to a tenth of the size uses the
                // same 3 s duration and easing as the pull toward the hole.
                iTween.ScaleTo(gameObject, hash);

                WaitDead(3f);
            }
        }

        //ZolraBeam
        if(collision.gameObject.CompareTag("ZolraBeam") && m_crrState != -1)
        {
            ZolraBeam l_bullet = (ZolraBeam)(collision.gameObject.GetComponent("ZolraBeam"));
			
            m_Hp = m_Hp - (l_bullet.Att - m_Armor);
			
            // An explosion effect spawns on every beam hit, even when the hit does not kill.
            Instantiate(boomObject,gameObject.transform.position,Quaternion.Euler(0,0,0));
			
            if(m_Hp < 0)
            {
                if(m_crrState != -1 )
                {
                    m_crrState = -1;
                    iTween.Stop(gameObject);
                    Destroy(box);
                    Dead();
                }
            }
        }
		
        //ZolraPower
        if(collision.gameObject.CompareTag("ZolraPower") && m_crrState != -1)
        {
            // Forcing HP to -5 means any live robot touched by this is killed outright.
            m_Hp = -5;  
			
            if(m_Hp < 0)
            {
                if(m_crrState != -1 )
                {
                    m_crrState = -1;
                    iTween.Stop(gameObject);
                    Destroy(box);
                    Dead();
                }
            }
        }

        if(collision.gameObject.CompareTag("CrossBullet") && m_crrState != -1)
        {
            CrossBullet l_bullet = (CrossBullet)(collision.gameObject.GetComponent("CrossBullet"));
			
            // Same once-per-bullet guard as for Bullet and Bullet2.
            if(l_bullet.IsColl == true)
                return;
			
            l_bullet.IsColl = true;
			
            m_Hp = m_Hp - (l_bullet.Att - m_Armor);
			
            if(m_Hp < 0)
            {
                if(m_crrState != -1 )
                {
                    m_crrState = -1;
                    iTween.Stop(gameObject);
                    Destroy(box);
                    Dead();
                }
            }
        }
    }
}

public class LANDROBOT_A : LANDROBOT
{
    void Awake()
    {
        s_Kind = NormalEnemyKind.LANDROBOT_A;
        
        // The first walk targets positionX[4]; this must be set before initLandRobot starts the
        // tween.
        startAttPositionX = nextAttPositionX = positionX[4];
        
        initLandRobot();
    }
}

public class LANDROBOT_B : LANDROBOT
{
    void Awake()
    {
        s_Kind = NormalEnemyKind.LANDROBOT_B;
        
        startAttPositionX = nextAttPositionX = positionX[4];
        
        initLandRobot();
    }
}

public class LANDROBOT_C : LANDROBOT
{
    void Awake()
    {
        s_Kind = NormalEnemyKind.LANDROBOT_C;
        
        startAttPositionX = nextAttPositionX = positionX[4];
        
        initLandRobot();
    }
}
