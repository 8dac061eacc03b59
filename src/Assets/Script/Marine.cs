/*
 * Drives an enemy that walks right in timed steps, fires one aimed bullet at the player's arm
 * joint at each stop, and at the end of its walk runs the same shake-redden-explode countdown as
 * LANDROBOT. Update detects arrival at nextAttPositionX and calls Attact, then Move after 0.4 s;
 * Move schedules the next step or, at positionX[0], re-arms an attack through waitForAtt. Dead
 * topples and fades the body before waitForDead calls base.Dead. MARINE_C starts its first attack
 * at positionX[5] instead of positionX[4].
 */
using UnityEngine;
using System.Collections;

public class MARINE : Enemy
{
    protected void initMarine()
    {
        initEnemy();

		gameObject.name = "MARINE";
        // Spawns lower than the land robot but at the same x.
        gameObject.transform.position = new Vector3(-4.8f,-1.55f,5);

		Hashtable hash = new Hashtable();
        hash.Add("time", HSFunc.MoveTime(gameObject.transform.position.x,nextAttPositionX,m_MoveSpeed));
		hash.Add("easetype", "linear");
		hash.Add("x",nextAttPositionX);
		iTween.MoveTo(gameObject,hash);
		setAnimation();
        m_EnemyMoney = (s_Kind + 1) * 10;
                                         
    }

	// Update is called once per frame
	void Update ()
	{
        // dont do anything if he is dead
        if( m_crrState == -1)
            return;

        // Relies on iTween ending exactly on the target x; the 0.0001 nudge below stops this from
        // firing every frame during the pause.
        if(gameObject.transform.position.x == nextAttPositionX && !isBack)
        {
            nextAttPositionX += 0.0001f;
            Attact();
            StartCoroutine( waitForMove(0.4f) );
        }

        if(gameObject.transform.position.x == positionX[0] && m_crrState != -1 && !isBack)
            m_crrWaittingForBoom = true;

        if(m_crrWaittingForBoom && !isBack)
        {
            // Runs once per countdown because m_LifeTime is lowered right after, leaving it no
            // longer exactly 3.0.
            if (m_LifeTime == 3.0f && gameObject)
            {
                iTween.Stop (gameObject);
                uvAnimation_Walk.stop ();
                uvAnimation_Attack.stop ();
                uvAnimation_Die.stop ();
                uvAnimation_Reaction.stop ();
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
                gameObject.renderer.material.shader = Shader.Find("Transparent/Diffuse");
                Instantiate(blackStoneSound);
            }
            m_LifeTime -= Time.deltaTime;


            Color color = gameObject.renderer.material.GetColor ("_Color");
            // Over a 3 s countdown red rises by about 1.5 and green and blue by about 0.3.
            float r = color.r + 0.5f * Time.deltaTime;
            float g = color.g + 0.1f * Time.deltaTime;
            float b = color.b + 0.1f * Time.deltaTime;
            float a = color.a;
            Color newColor = new Color (r, g, b, a);
            gameObject.renderer.material.SetColor("_Color", newColor);

            if (m_LifeTime < 0.0f)
            {
                // The stone is aimed from the body centre, while bullets in Attact are aimed from
                // spawnPoint.
                Vector3 l_VectorA = new Vector3(zRobotScript.armJoint.transform.position.x - gameObject.transform.position.x,zRobotScript.armJoint.transform.position.y - gameObject.transform.position.y,zRobotScript.armJoint.transform.position.z - gameObject.transform.position.z);
                l_VectorA = HSFunc.NormalVector(l_VectorA);

                GameObject bStone = (GameObject)Instantiate(blackStone,gameObject.transform.position,Quaternion.Euler(0,0,0));
                bStone.rigidbody.AddForce(l_VectorA.x * GameDB.BlackStoneSpeed, l_VectorA.y * GameDB.BlackStoneSpeed, 0, ForceMode.Impulse);
                BoomDead();
            }
        }
	}
	
	public override void Attact()
	{
		if(m_crrState != -1)
		{
            uvAnimation_Walk.stop ();
			uvAnimation_Attack.start(1);

            iTween.Stop(gameObject);
			
			// Normalising the vector to the arm joint makes bullet strength depend only on
			// m_AttSpeed, whatever the distance.
			Vector3 l_VectorA = new Vector3(zRobotScript.armJoint.transform.position.x - spawnPoint.transform.position.x,zRobotScript.armJoint.transform.position.y - spawnPoint.transform.position.y,zRobotScript.armJoint.transform.position.z - spawnPoint.transform.position.z);
			l_VectorA = HSFunc.NormalVector(l_VectorA);
			
			float l_angle = Mathf.Atan(-l_VectorA.y/-l_VectorA.x) * Mathf.Rad2Deg;
			
			GameObject bullet = (GameObject)Instantiate(normalEnemyBullet,spawnPoint.transform.position,Quaternion.Euler(0,0,0));
			// Example: a target straight up and to the right at 45 degrees gives about 0.707 *
			// m_AttSpeed on both x and y.
			bullet.rigidbody.AddForce(l_VectorA.x * m_AttSpeed, l_VectorA.y * m_AttSpeed, 0, ForceMode.Impulse);
			
            m_crrState = (int)MonstarState.Attact;
		}
	}
	
	public override void Move()
	{							
		// Once at or past positionX[0] the marine stops walking and only re-arms attacks through
		// waitForAtt.
		if(gameObject.transform.position.x < positionX[0] && m_crrState != -1)
		{
            uvAnimation_Walk.start();

			Hashtable hash = new Hashtable();		
				
			// While still left of startAttPositionX the marine walks to the pending
			// nextAttPositionX as set, timed by distance, without computing a new step.
			if(startAttPositionX > gameObject.transform.position.x)
			{
                hash.Add("time", HSFunc.MoveTime(gameObject.transform.position.x,nextAttPositionX,m_MoveSpeed));
                hash.Add("easetype", "linear");
                hash.Add("x", nextAttPositionX);
			}
			else
			{
                // One attack interval of walking ahead; if that passes positionX[0], the step is
                // cut short there.
                nextAttPositionX = HSFunc.TimeToDistance(gameObject.transform.position.x , m_AttInterval , m_MoveSpeed, 1);
			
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
			}

            if (m_crrState != -1)
                iTween.MoveTo(gameObject, hash);
        }
        else if (m_crrState != -1)
        {
            // After m_AttInterval, waitForAtt sets nextAttPositionX to the current x so Update
            // fires again in place.
            StartCoroutine(waitForAtt(m_AttInterval));
        }
        if (m_crrState != -1)
            m_crrState = (int)MonstarState.MoveOn;
    }
    public override void Dead()
    {
        uvAnimation_Walk.stop ();
        uvAnimation_Attack.stop ();
        uvAnimation_Die.start (1);

        iTween.Stop(gameObject);
        // Tips the body 90 degrees over the same 0.8 s as the fade and the wait before base.Dead.
        iTween.RotateTo(gameObject, new Vector3(0,0,90.0f), 0.8f);

        gameObject.renderer.material.shader = Shader.Find("Transparent/Diffuse");
        iTween.FadeTo(gameObject, 0, 0.8f);
        if (isPowerStone) {
            Instantiate(powerStone ,spawnPoint.transform.position ,Quaternion.Euler(0,0,0));
            isPowerStone = false;
        }

        // Kill count stops at 1010.
        if (UserInfo.ach_marine_kill_count < 1010) {
            UserInfo.ach_marine_kill_count++;
        }

        StartCoroutine(waitForDead(0.8f));
    }

	/// <summary>
	/// Skipped during knockback, so no walk step is scheduled while isBack is set.
	/// </summary>
	IEnumerator waitForMove(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		if(!isBack)
		Move();
	}
	
	IEnumerator waitForAtt(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		if(!isBack)
		nextAttPositionX = gameObject.transform.position.x;
	}
	
	
	IEnumerator waitForDead(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		// base.Dead is deferred frame by frame until any knockback ends.
		while(isBack)
			yield return null;
		if(!isBack)
        base.Dead();
	}

    public override void WaitDead(float time)
    {
        StartCoroutine(waitForDead(time));
	}  
}

public class MARINE_A : MARINE
{
    void Awake()
    {
        s_Kind = NormalEnemyKind.MARINE_A;
        
        startAttPositionX = nextAttPositionX = positionX[4];
        
        initMarine();
    }
}

public class MARINE_B : MARINE
{
    void Awake()
    {
        s_Kind = NormalEnemyKind.MARINE_B;
        
        startAttPositionX = nextAttPositionX = positionX[4];
        
        initMarine();
    }
}

public class MARINE_C : MARINE
{
    void Awake()
    {
        s_Kind = NormalEnemyKind.MARINE_C;
        
        // This variant makes its first stop at positionX[5], unlike the A and B variants.
        startAttPositionX = nextAttPositionX = positionX[5];
        
        initMarine();
    }
}
