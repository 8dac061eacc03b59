/*
 * Drives the ninja enemies and a separate looping ninja animation. Each NINJA subclass's Awake
 * sets its kind and its first attack point, then calls initNinja. initNinja picks a start slot
 * from the spawn x, tweens toward positionX[2] and prepares the animations. From there Update,
 * Move and the coroutines form a loop: reaching nextAttPositionX fires a bullet at the robot's arm
 * joint, and 0.8 s later Move tweens to the next attack point, which is capped at positionX[0].
 * Arriving at positionX[0] starts a countdown that shakes and reddens the ninja, then launches a
 * black stone and calls BoomDead. NINJA_bg runs on its own timers.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// Base for NINJA_A, NINJA_B and NINJA_C. Their Awake must set s_Kind and the attack positions
/// before calling initNinja.
/// </summary>
public class NINJA : Enemy
{

    /// <summary>
    /// Spawn slot 0 to 3, taken from the spawn x. It chooses the start position, the sprite flip
    /// and the death rotation.
    /// </summary>
    private int id;
    /// <summary>
    /// Collider centre y at spawn. It is restored after an attack raises the hitbox.
    /// </summary>
    protected float orizinCollCenterY;
    public NINJA()
    {

    }

    protected void initNinja()
    {
        // Base initialisation runs first, ahead of the placement and tween below that read
        // positionX, positionY and m_MoveSpeed.
        initEnemy();        

        //根据位置判断Ninja位置
        BoxCollider collider=gameObject.GetComponent<BoxCollider>();
        orizinCollCenterY = collider.center.y;
        // The spawn x encodes the slot and is truncated: x = 2.3 gives (int)2.3 - 1 = 1. Ids
        // outside 0 to 3 keep their spawn position and name.
        id = (int)gameObject.transform.position.x -1;
        if(id == 1)
        {
            gameObject.transform.position = new Vector3(-4.8f, positionY[2], 5);
            gameObject.name="NINJA1";        
        }
        else
        {
            if (id == 0)
            {
                // Slots 0 and 2 flip the sprite vertically with a negative y scale and sit 0.56
                // above positionY[0]. Dead tips these the other way and gives them a Rigidbody.
                gameObject.transform.localScale = new Vector3(0.6f, -0.6f, 1.0f);
                gameObject.transform.position = new Vector3(-4.8f, positionY[0] + 0.56f, 5);
                gameObject.name = "NINJA2";
            }
            else
            {
                if (id == 2)
                {
                    gameObject.transform.localScale = new Vector3(0.6f, -0.6f, 1.0f);
                    gameObject.transform.position = new Vector3(-0.5f, positionY[0] + 0.56f, 5);
                    gameObject.name = "NINJA2";
                }
                else
                {
                    if (id == 3)
                    {
                        gameObject.transform.position = new Vector3(-0.5f, positionY[2], 5);
                        gameObject.name = "NINJA1";
                    }
                }
            }
        }        
        // First walk is a linear tween from the start slot to positionX[2]. The subclasses also
        // set positionX[2] as nextAttPositionX, so arriving there triggers the first attack in
        // Update.
        Hashtable ht = new Hashtable();
        ht.Add("time", HSFunc.MoveTime(gameObject.transform.position.x, positionX[2],m_MoveSpeed));
        ht.Add("easetype", "linear");
        ht.Add("x", positionX[2]);
        iTween.MoveTo(gameObject,ht);

        setAnimation();
        // The reward grows with the kind's enum value n as (n + 1) * 10.
        m_EnemyMoney = (s_Kind+1) * 10;

        uvAnimation_Attack.initAnimation(gameObject, attackTexture, 4, 4, 0.8f);
    }

    /// <summary>
    /// Per-frame driver. It does nothing once m_crrState is -1, the value Dead sets.
    /// </summary>
    void Update()
    {
        if (m_crrState == -1)
        {
            return;
        }
        // The comparison is exact, so it holds when a tween has just ended on nextAttPositionX.
        // Shifting nextAttPositionX by 0.0001 right after makes the test fail on the next frame,
        // so one arrival fires one attack. waitForMove then resumes walking 0.8 s later.
        if (gameObject.transform.position.x == nextAttPositionX && !isBack)
        {
            nextAttPositionX += 0.0001f;
            Attact();
            StartCoroutine(waitForMove(0.8f));
            
            
        }

        // Standing at positionX[0] latches the countdown flag.
        if (gameObject.transform.position.x == positionX[0] && m_crrState != -1 && !isBack)
        {            
            m_crrWaittingForBoom = true;      
            
        }

        if (m_crrWaittingForBoom && !isBack)
        {            
            // This runs only while m_LifeTime still equals 3.0, before the decrement below first
            // lowers it. So the jitter and sound start once for a countdown that begins at 3.0.
            if (m_LifeTime == 3.0f && gameObject)
            {

                iTween.Stop(gameObject);
                uvAnimation_Walk.stop();
                uvAnimation_Attack.stop();
                uvAnimation_Die.stop();
                uvAnimation_Reaction.stop();


                // Two points 0.01 above and below the current position, looped every 0.1 s, make
                // the ninja jitter in place.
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

                // This is the same shader Dead switches to before fading.
                gameObject.renderer.material.shader = Shader.Find("Transparent/Diffuse");
                Instantiate(blackStoneSound);

            }
            // Counts down in seconds. The tint adds 0.5 per second to red and 0.1 to green and
            // blue, so a 3 s countdown adds 1.5 to red and 0.3 to each of the others.
            m_LifeTime -= Time.deltaTime;
            Color color = gameObject.renderer.material.GetColor("_Color");
            float r = color.r + 0.5f * Time.deltaTime;
            float g = color.g + 0.1f * Time.deltaTime;
            float b = color.b + 0.1f * Time.deltaTime;
            float a = color.a;
            Color newColor = new Color(r,g,b,a);
            gameObject.renderer.material.SetColor("_Color", newColor);
            if (m_LifeTime < 0)
            {
                // The vector from the ninja to the arm joint goes through HSFunc.NormalVector and
                // is scaled by GameDB.BlackStoneSpeed. Only its x and y feed the impulse, so no z
                // force is applied.
                Vector3 normalVec = new Vector3(zRobotScript.armJoint.transform.position.x - gameObject.transform.position.x,
                            zRobotScript.armJoint.transform.position.y - gameObject.transform.position.y,
                            zRobotScript.armJoint.transform.position.z - gameObject.transform.position.z);

                normalVec = HSFunc.NormalVector(normalVec);
                GameObject bStone=(GameObject)Instantiate(blackStone, gameObject.transform.position, Quaternion.Euler(0.0f, 0.0f, 0.0f));
                bStone.rigidbody.AddForce(normalVec.x * GameDB.BlackStoneSpeed, normalVec.y* GameDB.BlackStoneSpeed, 0.0f, ForceMode.Impulse);
                BoomDead();
            }

        }
    }

    /// <summary>
    /// Fires one bullet from spawnPoint toward the arm joint and raises the hitbox 0.4 for the
    /// attack pose. waitForColliderMove lowers it again after 0.6 s.
    /// </summary>
    public override void Attact()
    {
        if (m_crrState == -1)
            return;

        // Stops the walk tween so the ninja stands still while attacking. Move starts a new tween
        // afterwards.
        iTween.Stop(gameObject);

        BoxCollider collider=gameObject.GetComponent<BoxCollider>();
        // The shot and the state change happen only when a BoxCollider exists, but the tween has
        // already been stopped either way.
        if (collider)
        {
            Vector3 colPosition = collider.center;
            colPosition.y += 0.4f;
            collider.center = colPosition;

            uvAnimation_Walk.stop();
            uvAnimation_Attack.start(1);

            Vector3 normalVec = new Vector3(zRobotScript.armJoint.transform.position.x - spawnPoint.transform.position.x,
                            zRobotScript.armJoint.transform.position.y - spawnPoint.transform.position.y,
                            zRobotScript.armJoint.transform.position.z - spawnPoint.transform.position.z);
            normalVec = HSFunc.NormalVector(normalVec);
            float rotateAngle = Mathf.Atan(-normalVec.y / -normalVec.x) * Mathf.Rad2Deg;
            GameObject bullet = (GameObject)Instantiate(normalEnemyBullet, spawnPoint.transform.position, Quaternion.Euler(0.0f, 0.0f, 0.0f));
            // The impulse follows the spawn-point-to-arm-joint direction in x and y, scaled by
            // m_AttSpeed.
            bullet.rigidbody.AddForce(normalVec.x * m_AttSpeed, normalVec.y * m_AttSpeed, 0.0f, ForceMode.Impulse);

            m_crrState = (int)MonstarState.Attact;
            StartCoroutine(waitForColliderMove(0.6f));
        }
    }
    /// <summary>
    /// Plans the next leg. Left of positionX[0] it tweens right toward the next attack point. At or
    /// past positionX[0] it instead re-arms an in-place attack after m_AttInterval.
    /// </summary>
    public override void Move()
    {
        if (gameObject.transform.position.x < positionX[0] && m_crrState != -1)
        {
            uvAnimation_Walk.start();
            Hashtable ht = new Hashtable();            
            // Taken when the ninja is left of startAttPositionX, such as behind the first attack
            // point after a push-back. It then walks straight to the pending nextAttPositionX at
            // m_MoveSpeed.
            if (startAttPositionX > gameObject.transform.position.x)
            {
                ht.Add("time", HSFunc.MoveTime(gameObject.transform.position.x, nextAttPositionX,m_MoveSpeed));
                ht.Add("easetype", "linear");
                ht.Add("x", nextAttPositionX);
            }
            else
            {
                // Otherwise the next attack point is computed from the current x, m_AttInterval
                // and m_MoveSpeed. If that point lies past positionX[0], the walk stops at
                // positionX[0], which also becomes the attack point.
                nextAttPositionX = HSFunc.TimeToDistance(gameObject.transform.position.x, m_AttInterval, m_MoveSpeed, 1);
                if (nextAttPositionX > positionX[0])
                {
                    ht.Add("time", HSFunc.MoveTime(gameObject.transform.position.x, positionX[0],m_MoveSpeed));
                    ht.Add("easetype", "linear");
                    ht.Add("x", positionX[0]);
                    nextAttPositionX = positionX[0];
                }
                else
                {
                    // The tween time is m_AttInterval itself, so the ninja reaches its next attack
                    // point one interval later.
                    ht.Add("time", m_AttInterval);
                    ht.Add("easetype", "linear");
                    ht.Add("x", nextAttPositionX);
                }
            }
            if (m_crrState != -1)
            {
                iTween.MoveTo(gameObject, ht);
            }

        }
        else
        {
            if (m_crrState != -1)
            {
                // After one interval this sets nextAttPositionX to the current x, which makes
                // Update's equality test fire again. So at positionX[0] the ninja attacks in place
                // every interval plus the 0.8 s pause.
                StartCoroutine(waitForAtt(m_AttInterval));
            }
        }
        if (m_crrState != -1)
            m_crrState = (int)MonstarState.MoveOn;
        
    }
    /// <summary>
    /// Marks the ninja dead at once, which stops Update, Attact, Move and Reaction. It then plays
    /// the death animation, rotates, fades over 0.8 s and hands off to base.Dead through
    /// waitForDead.
    /// </summary>
    public override void Dead()
    {
        m_crrState = -1;       
        uvAnimation_Walk.stop();
        uvAnimation_Attack.stop();
        uvAnimation_Die.start(1);
        iTween.Stop(gameObject);
        // Slots 0 and 2, the vertically flipped ninjas, turn -90 degrees and gain a Rigidbody if
        // they lack one. The others turn +90 degrees.
        if (id == 0 || id == 2)
        {
            iTween.RotateTo(gameObject, new Vector3(0f, 0f, -90f), 0.8f);
            if (rigid == null)
            {
                rigid = gameObject.AddComponent("Rigidbody") as Rigidbody;
            }
        }
        else
        {
            iTween.RotateTo(gameObject, new Vector3(0f, 0f, 90f), 0.8f);
        }
        // Clearing the flag means a second Dead call cannot drop another power stone.
        if (isPowerStone)
        {
            Instantiate(powerStone, spawnPoint.transform.position, Quaternion.Euler(0.0f, 0.0f, 0.0f));
            isPowerStone = false;
        }
        // The achievement counter stops at 1010.
        if (UserInfo.ach_ninja_kill_count < 1010)
        {
            UserInfo.ach_ninja_kill_count++;
        }

        gameObject.renderer.material.shader = Shader.Find("Transparent/Diffuse");
        iTween.FadeTo(gameObject, 0.0f, 0.8f);
        StartCoroutine(waitForDead(0.8f));
    }

    /// <summary>
    /// Puts the hitbox back at its spawn height, ending an attack's raise early. It is ignored once
    /// the ninja is dead.
    /// </summary>
    protected override void Reaction()
    {
        if (m_crrState == -1)
        {
            return;
        }

        BoxCollider collider=gameObject.GetComponent<BoxCollider>();
            Vector3 colPosition = collider.center;
        colPosition.y = orizinCollCenterY;
        collider.center = colPosition;
    }

    public override void WaitDead(float time)
    {
        StartCoroutine(waitForDead(time));
    }

    IEnumerator waitForColliderMove(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        // The hitbox stays raised if the countdown began, a push-back is running or the ninja died
        // during the wait.
        if (!m_crrWaittingForBoom && !isBack && m_crrState != -1)
        {
            BoxCollider tColl = gameObject.GetComponent<BoxCollider>();
            Vector3 colPosition = tColl.center;
            colPosition.y = orizinCollCenterY;
            tColl.center = colPosition;
        }
    }

    /// <summary>
    /// Resumes walking after an attack, unless the ninja is being pushed back.
    /// </summary>
    IEnumerator waitForMove(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
       
        if (!isBack)
        {
            Move();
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

    /// <summary>
    /// Waits out the fade, then waits frame by frame while isBack holds, so base.Dead never runs
    /// during a push-back.
    /// </summary>
    IEnumerator waitForDead(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        while (isBack)
            yield return null;
       
        if (!isBack)
        {
            base.Dead();
        }
    }
}

/// <summary>
/// Awake sets the kind and makes positionX[2] both the start and the first attack point before
/// initNinja, whose first tween ends there.
/// </summary>
public class NINJA_A : NINJA
{
    public NINJA_A()
    {

    }
    void Awake()
    {
        s_Kind = NormalEnemyKind.NINJA_A;

        startAttPositionX=nextAttPositionX = positionX[2];
        initNinja();
    }
}

/// <summary>
/// Same setup as NINJA_A, with kind NINJA_B.
/// </summary>
public class NINJA_B : NINJA
{
    public NINJA_B()
    {

    }
   

    void Awake()
    {
        s_Kind = NormalEnemyKind.NINJA_B;
        startAttPositionX = nextAttPositionX = positionX[2];
        initNinja();
    }
}

/// <summary>
/// Same setup as NINJA_A, with kind NINJA_C.
/// </summary>
public class NINJA_C : NINJA
{
    public NINJA_C()
    {

    }
   

    void Awake()
    {
        s_Kind = NormalEnemyKind.NINJA_C;
        startAttPositionX = nextAttPositionX = positionX[2];
        initNinja();
    }
}

/// <summary>
/// A self-contained ninja that patrols between x 0.84 and x 2.8 and fires on a timer. It derives
/// from MonoBehaviour, not Enemy, and has no damage handling of its own.
/// </summary>
public class NINJA_bg : MonoBehaviour
{

    public GameObject bullet;
    public GameObject spawnPoint;
    private Hashtable htLR;
    private Hashtable htRL;

    public Texture walkTexture;
    public Texture attackTexture;
    public Texture reTexture;

    protected UVAnimation uvAnimation_Walk;
    protected UVAnimation uvAnimation_Attack;
    protected UVAnimation uvAnimation_Reaction;

    /// <summary>
    /// True on the legs toward x 0.84. It selects the tween table and the bullet's horizontal
    /// direction.
    /// </summary>
    private bool moveFlag = true;

    void Awake()
    {
        // The spawn point only supplies a position for bullets, so it is hidden.
        spawnPoint.active = false;

        uvAnimation_Walk = gameObject.AddComponent("UVAnimation") as UVAnimation;
        uvAnimation_Walk.initAnimation(gameObject, walkTexture, 2, 2, 0.4f);

        uvAnimation_Attack = gameObject.AddComponent("UVAnimation") as UVAnimation;
        uvAnimation_Attack.initAnimation(gameObject, attackTexture, 4, 4, 0.4f);

        uvAnimation_Reaction = gameObject.AddComponent("UVAnimation") as UVAnimation;
        uvAnimation_Reaction.initAnimation(gameObject, reTexture, 2, 2, 0.4f);
        
        // Fixed legs: each tween takes 5 s, ending at x 0.84 or x 2.8.
        htLR = new Hashtable();
        htLR.Add("time", 5.0f);
        htLR.Add("easetype", "linear");
        htLR.Add("x", 0.84f);

        htRL = new Hashtable();
        htRL.Add("time", 5.0f);
        htRL.Add("easetype", "linear");
        htRL.Add("x", 2.8f);

        uvAnimation_Walk.start();
      
        iTween.MoveTo(gameObject, htLR);        
        // Both timers start with the leg. The attack comes at 2 s, and at 5 s, when the tween
        // ends, a 0.4 s reaction pose comes before turning round. Each leg therefore lasts 5.4 s.
        StartCoroutine(waitForStopAni(5.0f));
        StartCoroutine(waitForChangeAni(2.0f));
    }

    IEnumerator waitForStopAni(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        uvAnimation_Walk.stop();
        uvAnimation_Reaction.start();
        StartCoroutine(waitForMove(0.4f));
    }

    /// <summary>
    /// The attack pose shows for 0.4 s, and the bullet leaves 0.3 s into it.
    /// </summary>
    IEnumerator waitForChangeAni(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        uvAnimation_Walk.stop();
        uvAnimation_Attack.start();
        StartCoroutine(waitForFire(0.3f));
        StartCoroutine(waitForWalkAni(0.4f));
       
    }

    /// <summary>
    /// The impulse has size 5 at 30 degrees below horizontal: about (-4.33, -2.5) while moveFlag is
    /// true and (4.33, -2.5) otherwise.
    /// </summary>
    IEnumerator waitForFire(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        GameObject bulletClone = (GameObject)Instantiate(bullet, spawnPoint.transform.position, Quaternion.Euler(0.0f, 0.0f, 0.0f));
        if (moveFlag)
            bulletClone.rigidbody.AddForce(Mathf.Cos(Mathf.PI / 6.0f) * -5.0f, Mathf.Sin(Mathf.PI / 6.0f) * -5.0f, 0.0f, ForceMode.Impulse);
        else
            bulletClone.rigidbody.AddForce(Mathf.Cos(Mathf.PI / 6.0f) * 5.0f, Mathf.Sin(Mathf.PI / 6.0f) * -5.0f, 0.0f, ForceMode.Impulse);
    }
    IEnumerator waitForWalkAni(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        uvAnimation_Attack.stop();
        uvAnimation_Reaction.stop();
        uvAnimation_Walk.start();
    }

    /// <summary>
    /// Turns round by flipping moveFlag and the x scale, so the sprite faces the new way. It then
    /// starts the opposite leg and restarts both timers, so the cycle continues for as long as the
    /// object exists.
    /// </summary>
    IEnumerator waitForMove(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        moveFlag = !moveFlag;
        uvAnimation_Attack.stop();
        uvAnimation_Reaction.stop();
        uvAnimation_Walk.start();
        Vector3 tScale = gameObject.transform.localScale;
        tScale.x = -tScale.x;
        gameObject.transform.localScale = tScale;
        if (moveFlag)
        {
            iTween.MoveTo(gameObject, htLR);
        }
        else
        {
            iTween.MoveTo(gameObject, htRL);
        }
        StartCoroutine(waitForStopAni(5.0f));
        StartCoroutine(waitForChangeAni(2.0f));
    }


}
