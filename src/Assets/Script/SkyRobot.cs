/*
 * Drives a flying robot enemy that follows one of six preset paths, chosen from its spawn x,
 * toward positionX[0]. Each time it passes nextAttPositionX it fires two horizontal bullets, one
 * from each spawn point. 0.4 s later Move picks the next attack point. Passing positionX[0] clamps
 * the robot there and starts the same shake, redden and black-stone countdown as the ninjas.
 * OnCollisionEnter handles both a push-back by the robot during that countdown and damage from
 * several projectile tags. Any hit that drops m_Hp below 0 leads to Dead, which fades and defers
 * base.Dead until no push-back is running.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// Enemy whose setup lives in initSkyRobot, which nothing inside this class calls.
/// </summary>
public class SKYROBOT : Enemy {

    /// <summary>
    /// Path slot 0 to 5, taken from the spawn x. Other values leave the robot at its spawn with an
    /// empty path.
    /// </summary>
    private int id;
    /// <summary>
    /// Set on firing and cleared 0.4 s later in waitForMove. This makes Update's '&gt;' test fire
    /// once per attack point rather than on every frame past it.
    /// </summary>
    private bool isAttacked;
    /// <summary>
    /// Becomes true on the first push-back and is never cleared here. It makes Move start its own
    /// straight tween.
    /// </summary>
    private bool isPush;
    /// <summary>
    /// Second muzzle: Attact fires from both spawnPoint and this point.
    /// </summary>
    public GameObject spawnPointR;
    public SKYROBOT()
    {

    }

    protected void initSkyRobot()
    {
        initEnemy();
        m_EnemyMoney = (s_Kind + 1) * 10;
        gameObject.name = "SKYROBOT";
        // Same truncated encoding as the ninjas: a spawn x of 4.7 gives 4 - 1 = 3, which selects
        // path D.
        id=(int)gameObject.transform.position.x-1;
        Vector3[] path = new Vector3[0];
        switch(id)
        {
            case 0:
                path=EnemyPattern.patternA;
                gameObject.transform.position=EnemyPattern.patternStartA;
                break;
            case 1:
                path = EnemyPattern.patternB;
                gameObject.transform.position = EnemyPattern.patternStartB;
                break;            
            case 2:
                path = EnemyPattern.patternC;
                gameObject.transform.position = EnemyPattern.patternStartC;
                break;
            case 3:
                path = EnemyPattern.patternD;
                gameObject.transform.position=EnemyPattern.patternStartD;
                break;
            case 4:
                path = EnemyPattern.patternE;
                gameObject.transform.position = EnemyPattern.patternStartE;
                break;
            case 5:
                path = EnemyPattern.patternF;
                gameObject.transform.position = EnemyPattern.patternStartF;
                break;
        }

        // The duration comes from the x distance to positionX[0] at m_MoveSpeed, while the robot
        // follows the chosen path's points.
        Hashtable ht = new Hashtable();
        ht.Add("time", HSFunc.MoveTime(gameObject.transform.position.x, positionX[0], m_MoveSpeed));
        ht.Add("easetype", "linear");
        ht.Add("path", path);
        iTween.MoveTo(gameObject, ht);

        // Each animation is its own UVAnimation component, which Attact, Dead and the hit reaction
        // start and stop independently.
        uvAnimation_Walk = gameObject.AddComponent("UVAnimation") as UVAnimation;
        uvAnimation_Walk.initAnimation(gameObject, walkTexture, 1, 1, 0.4f);

        uvAnimation_Attack = gameObject.AddComponent("UVAnimation") as UVAnimation;
        uvAnimation_Attack.initAnimation(gameObject, attackTexture, 2, 2, 0.4f);

        uvAnimation_Die = gameObject.AddComponent("UVAnimation") as UVAnimation;
        uvAnimation_Die.initAnimation(gameObject, dieTexture, 1, 1, 0.8f);

        uvAnimation_Reaction = gameObject.AddComponent("UVAnimation") as UVAnimation;
        uvAnimation_Reaction.initAnimation(gameObject, reTexture, 1, 1, 0.2f);
    }

    void Update()
    {
        if (m_crrState == -1)
        {
            return;
        }

        // Fires once x passes nextAttPositionX. The '>' test catches the point even when a frame
        // steps over it, and isAttacked blocks repeats until waitForMove clears it.
        if (gameObject.transform.position.x > nextAttPositionX && !isAttacked && !isBack)
        {
            isAttacked = true;
            Attact();
            StartCoroutine(waitForMove(0.4f));
            
        }
        // Crossing positionX[0] starts the countdown and pins x back to positionX[0] on every
        // frame the robot would go past it.
        if (gameObject.transform.position.x > positionX[0] && m_crrState != -1 && !isBack)
        {
            m_crrWaittingForBoom = true;
            gameObject.transform.position = new Vector3(positionX[0],
                                                        gameObject.transform.position.y,
                                                        gameObject.transform.position.z);
        }

        if (m_crrWaittingForBoom && !isBack)
        {
            // True only before the first decrement below, so the jitter loop and sound start once.
            // A push-back resets m_LifeTime to 3.0, which re-arms this for the next countdown.
            if (m_LifeTime == 3.0f && gameObject)
            {

                iTween.Stop(gameObject);
                uvAnimation_Walk.stop();
                uvAnimation_Attack.stop();
                uvAnimation_Die.stop();
                uvAnimation_Reaction.stop();


                Vector3[] path = new Vector3[]{
                    new Vector3(gameObject.transform.position.x, gameObject.transform.position.y+0.01f, gameObject.transform.position.z),
                    new Vector3(gameObject.transform.position.x,gameObject.transform.position.y-0.01f,gameObject.transform.position.z)       
                    };

                Hashtable hash = new Hashtable();
                hash.Add("time", 0.1f);
                hash.Add("easetype", "linear");
                hash.Add("path", path);
                hash.Add("looptype", "loop");
                iTween.MoveTo(gameObject, hash);

                gameObject.renderer.material.shader = Shader.Find("Transparent/Diffuse");
                Instantiate(blackStoneSound);
                
            }
            // Same timing as the ninjas: red rises 0.5 per second and green and blue 0.1, so 3 s
            // adds 1.5 and 0.3.
            m_LifeTime -= Time.deltaTime;
            Color color = gameObject.renderer.material.GetColor("_Color");
            float r = color.r + 0.5f * Time.deltaTime;
            float g = color.g + 0.1f * Time.deltaTime;
            float b = color.b + 0.1f * Time.deltaTime;
            float a = color.a;
            Color newColor = new Color(r, g, b, a);
            gameObject.renderer.material.SetColor("_Color", newColor);
            // The isBack test keeps a robot that is being pushed from launching its stone.
            if (m_LifeTime < 0 && !isBack)
            {
                Vector3 normalVec = new Vector3(zRobotScript.armJoint.transform.position.x - gameObject.transform.position.x,
                            zRobotScript.armJoint.transform.position.y - gameObject.transform.position.y,
                            zRobotScript.armJoint.transform.position.z - gameObject.transform.position.z);

                normalVec = HSFunc.NormalVector(normalVec);
                GameObject bStone = (GameObject)Instantiate(blackStone, gameObject.transform.position, Quaternion.Euler(0.0f, 0.0f, 0.0f));
                bStone.rigidbody.AddForce(normalVec.x * GameDB.BlackStoneSpeed, normalVec.y * GameDB.BlackStoneSpeed, 0.0f, ForceMode.Impulse);
                BoomDead();
            }

        }
    }    

    /// <summary>
    /// Both bullets get the impulse (m_AttSpeed, 0): cos 0 is 1 and sin 0 is 0, so they fly
    /// straight along +x.
    /// </summary>
    public override void Attact()
    {
        if (m_crrState != -1)
        {
            uvAnimation_Walk.stop();
            uvAnimation_Attack.start(1);


            GameObject bullet = (GameObject)Instantiate(normalEnemyBullet, spawnPoint.transform.position, Quaternion.Euler(0.0f, 0.0f, 0.0f));
            bullet.rigidbody.AddForce(Mathf.Cos(Mathf.PI * 0.0f) * m_AttSpeed, Mathf.Sin(Mathf.PI * 0.0f) * m_AttSpeed, 0.0f, ForceMode.Impulse);
            bullet = (GameObject)Instantiate(normalEnemyBullet, spawnPointR.transform.position, Quaternion.Euler(0.0f, 0.0f, 0.0f));
            bullet.rigidbody.AddForce(Mathf.Cos(Mathf.PI * 0.0f) * m_AttSpeed, Mathf.Sin(Mathf.PI * 0.0f) * m_AttSpeed, 0.0f, ForceMode.Impulse);
            m_crrState = (int)MonstarState.Attact;
        }        
    }
    /// <summary>
    /// Picks the next attack point from the current x, capped at positionX[0]. Before any push-back
    /// it starts no tween, because the path tween from initSkyRobot is still running.
    /// </summary>
    public override void Move()
    {
        if (gameObject.transform.position.x < positionX[0] && m_crrState != -1)
        {
            uvAnimation_Walk.start();
            nextAttPositionX = HSFunc.TimeToDistance(gameObject.transform.position.x, m_AttInterval, m_MoveSpeed, 1);
            if (nextAttPositionX > positionX[0])
            {
                nextAttPositionX = positionX[0];                
            }
            if (isPush)
            {
                // After a push-back the robot is near x 0 with no path tween, so it walks straight
                // back. The target is 0.01 past positionX[0] so that Update's strict '>' test is
                // met, which pins x and restarts the countdown.
                Hashtable ht = new Hashtable();
                ht.Add("time", HSFunc.MoveTime(gameObject.transform.position.x, positionX[0], m_MoveSpeed));
                ht.Add("easetype", "linear");
                ht.Add("x", positionX[0] + 0.01f);
                iTween.MoveTo(gameObject, ht);
            }

        }
        else
        {
            if (m_crrState != -1)
            {
                // At or past positionX[0], after one interval the attack point becomes the current
                // x, unless a push-back is running.
                StartCoroutine(waitForAtt(m_AttInterval));
            }
        }
        if (m_crrState != -1)
            m_crrState = (int)MonstarState.MoveOn;
    }
    /// <summary>
    /// Dead does not set m_crrState itself; the callers in this class set it to -1 first. It adds a
    /// Rigidbody if none exists, tilts 45 degrees and fades over 0.8 s, and then waitForDead calls
    /// base.Dead.
    /// </summary>
    public override void Dead()
    {        
        if (rigid == null)
        {
            rigid = gameObject.AddComponent("Rigidbody") as Rigidbody;
        }
        uvAnimation_Walk.stop();
        uvAnimation_Attack.stop();
        uvAnimation_Die.start(1);
        iTween.Stop(gameObject);
        iTween.RotateTo(gameObject,new Vector3(0f,0f,45f),0.2f);        
        gameObject.renderer.material.shader = Shader.Find("Transparent/Diffuse");
        iTween.FadeTo(gameObject, 0.0f, 0.8f);
        // Clearing the flag means the power stone drops at most once.
        if (isPowerStone)
        {
            Instantiate(powerStone, spawnPoint.transform.position, Quaternion.Euler(0.0f, 0.0f, 0.0f));
            isPowerStone = false;
        }
        // The achievement counter stops at 1010.
        if (UserInfo.ach_skyrobot_kill_count < 1010)
        {
            UserInfo.ach_skyrobot_kill_count++;
        }
 
        StartCoroutine(waitForDead(0.8f));
    }
    public override void WaitDead(float time)
    {
        StartCoroutine(waitForDead(time));
    }

    /// <summary>
    /// Resumes planning 0.4 s after a shot and allows the next one. Both steps are skipped during a
    /// push-back, which leaves isAttacked set.
    /// </summary>
    IEnumerator waitForMove(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        if (!isBack)
        {
            Move();
            isAttacked = false;
        }
        

    }

    IEnumerator waitForAtt(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        if (!isBack)
        {
            nextAttPositionX = gameObject.transform.position.x;
        }
    }

    //process when a skyrobot is dead
    IEnumerator waitForDead(float waitTime)
    {
        // After the fade, waits out any push-back before base.Dead runs.
        yield return new WaitForSeconds(waitTime);
        while (isBack)
            yield return null;
        if (!isBack)
        {
            base.Dead();
        }
    }

    /// <summary>
    /// After the delay, pins x to positionX[0] and keeps y and z, unless a push-back is running.
    /// </summary>
    IEnumerator waitForIdle(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        if (!isBack)
        {
            gameObject.transform.position = new Vector3(positionX[0],
                                                        gameObject.transform.position.y,
                                                        gameObject.transform.position.z);
        }
    }

    /// <summary>
    /// Each block is an independent test on the other object's tag. Every damaging block subtracts
    /// Att minus m_Armor and kills only when m_Hp drops below 0, so an m_Hp of exactly 0 survives.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {

        if (collision.gameObject.CompareTag("ZRobotFoot") || collision.gameObject.CompareTag("ZRobot"))
        {
            // A push-back only counts during the countdown; touching the robot earlier does
            // nothing here.
            if (m_crrWaittingForBoom)
            {
                isBack = true;
                isPush = true;
                if (UserInfo.ach_push_enemy_count < 110)
                {
                    UserInfo.ach_push_enemy_count++;
                }

                // Undoes the countdown's reddening with a flat grey, swaps the shader and stops
                // the jitter loop.
                Color tColor = new Color(0.588f, 0.588f, 0.588f, 1.0f);
                gameObject.renderer.material.SetColor("_Color", tColor);
                gameObject.renderer.material.shader = Shader.Find("Unlit/Transparent");
                iTween.Stop(gameObject);
                m_crrWaittingForBoom = false;
                // Reset to 3.0 so the next countdown runs its one-time start block again.
                m_LifeTime = 3.0f;

                // Knocks the robot back to x 0 over 1 s, and attack points restart at
                // positionX[2]. The two 1 s coroutines line up with the end of this tween.
                Hashtable hash = new Hashtable();
                hash.Add("time", 1.0f);
                hash.Add("x", 0f);
                hash.Add("easetype", "linear");
                iTween.MoveTo(gameObject, hash);
                startAttPositionX = nextAttPositionX = positionX[2];
                StartCoroutine(waitForAction(1.0f));
                StartCoroutine(waitIsBackFalse(1.0f));
            }
        }

        if (collision.gameObject.CompareTag("Bullet") || collision.gameObject.CompareTag("Bullet2"))
        {
            // ZBullet2 is stored in a ZBullet variable, so it derives from ZBullet and shares
            // IsColl and Att.
            ZBullet zB;
            if (collision.gameObject.CompareTag("Bullet"))
            {
                zB = collision.gameObject.GetComponent<ZBullet>();
            }
            else
            {
                zB = collision.gameObject.GetComponent<ZBullet2>();
            }

            // IsColl marks a bullet as spent, so one bullet deals damage at most once even if it
            // touches again before Destroy takes effect at the end of the frame.
            if (zB.IsColl)
            {
                return;
            }
            zB.IsColl = true;
            Destroy(collision.gameObject);

            // Example: an Att of 5 against an m_Armor of 2 lowers m_Hp by 3.
            m_Hp = m_Hp - (zB.Att - m_Armor);

            // State 3 is the hit reaction. It starts only when the robot is neither already
            // reacting nor dead, and waitForAction is scheduled 0.2 s out.
            if (m_crrState != 3 && m_crrState != -1)
            {
                m_crrState = 3;
                uvAnimation_Walk.stop();
                uvAnimation_Attack.stop();
                uvAnimation_Reaction.start(1);
                StartCoroutine(waitForAction(0.2f));
            }

            // m_crrState is set to -1 before Dead, so later blocks and Update ignore this robot.
            if (m_Hp < 0 && m_crrState != -1)
            {                
                m_crrState = -1;
                iTween.Stop(gameObject);
                Destroy(box);
                Dead();
            }
        }

        //collive with boom bomb
        if (collision.gameObject.CompareTag("Boom"))
        {
            // There is no spent flag here, so every contact with a Boom deals damage.
            Boom tBoom = collision.gameObject.GetComponent("Boom") as Boom;
            m_Hp = m_Hp - (tBoom.Att - m_Armor);

            if (m_Hp < 0 && m_crrState != -1)
            {                
                m_crrState = -1;
                iTween.Stop(gameObject);
                Destroy(box);
                Dead();
            }
        }

        // ZSpeedBullet
        if (collision.gameObject.CompareTag("ZSpeedBullet"))
        {
            ZSpeedBullet tBullet = collision.gameObject.GetComponent("ZSpeedBullet") as ZSpeedBullet;
            m_Hp = m_Hp - (tBullet.Att - m_Armor);

            if (m_Hp < 0 && m_crrState != -1)
            {
                
                m_crrState = -1;
                iTween.Stop(gameObject);
                Destroy(box);
                Dead();
            }
        }

        // SpecialBulletRange.cs
        if (collision.gameObject.CompareTag("SpecialBulletRange"))
        {
            SpecialBulletRange tBullet = collision.gameObject.GetComponent("SpecialBulletRange") as SpecialBulletRange;
            m_Hp = m_Hp - (tBullet.Att - m_Armor);

            if (m_Hp < 0 && m_crrState != -1)
            {     
                
                m_crrState = -1;
                // Only kills by this projectile advance this counter, which is capped at 110.
                if (UserInfo.ach_gun3_kill_count < 110)
                {
                    UserInfo.ach_gun3_kill_count++;
                }
                iTween.Stop(gameObject);
                Destroy(box);
                Dead();
            }
        }

        // A black hole kills without calling Dead, so there is no power stone and no kill count.
        // The robot is pulled to the hole's x and y and shrunk to 0.1 over 3 s with easeInQuad.
        // WaitDead then calls base.Dead after those 3 s.
        if (collision.gameObject.CompareTag("BlackHole") && m_crrState != -1)
        {
            
            m_crrState = -1;
            iTween.Stop(gameObject);

            Hashtable ht = new Hashtable();
            ht.Add("time", 3.0f);
            ht.Add("x", collision.gameObject.transform.position.x);
            ht.Add("y", collision.gameObject.transform.position.y);
            ht.Add("easetype", "easeInQuad");
            iTween.MoveTo(gameObject, ht);
            ht.Remove("position");
            ht.Add("scale", new Vector3(0.1f, 0.1f, 1.0f));
            iTween.ScaleTo(gameObject, ht);

            WaitDead(3.0f);
        }

        //ZolraBeam.cs
        if (collision.gameObject.CompareTag("ZolraBeam") && m_crrState != -1)
        {            
            ZolraBeam tBullet = collision.gameObject.GetComponent("ZolraBeam") as ZolraBeam;
            m_Hp = m_Hp - (tBullet.Att - m_Armor);
            // Spawns boomObject on every beam contact, whether or not it kills.
            Instantiate(boomObject, gameObject.transform.position, Quaternion.Euler(0.0f, 0.0f, 0.0f));
            if (m_Hp < 0 && m_crrState != -1)
            {
                
                m_crrState = -1;
                iTween.Stop(gameObject);
                Destroy(box);
                Dead();
            }
        }

        //ZolraPower
        if (collision.gameObject.CompareTag("ZolraPower") && m_crrState != -1)
        {            
            ZolraPower tBullet = collision.gameObject.GetComponent("ZolraPower") as ZolraPower;         
            // Sets m_Hp to -5, so any live robot it touches dies at once.
            m_Hp = -5;
            if (m_Hp < 0 && m_crrState != -1)
            {                
                m_crrState = -1;
                iTween.Stop(gameObject);
                Destroy(box);
                Dead();
            }
        }

        if (collision.gameObject.CompareTag("CrossBullet") && m_crrState != -1)
        {            
            CrossBullet tBullet = collision.gameObject.GetComponent("CrossBullet") as CrossBullet;
            // Spent cross bullets are ignored. The bullet is marked here but not destroyed.
            if (tBullet.IsColl)
            {
                return;
            }
            
            
            tBullet.IsColl = true;
            m_Hp = m_Hp - (tBullet.Att - m_Armor);
            if (m_Hp < 0 && m_crrState != -1)
            {
              
                m_crrState = -1;
                iTween.Stop(gameObject);                
                Destroy(box);
                Dead();
            }
        }


    }

    
}
