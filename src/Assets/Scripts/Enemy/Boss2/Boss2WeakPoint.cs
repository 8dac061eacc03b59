/*
 * Turns projectile hits on this boss part into damage on the BossEnemy2 attached to the assigned
 * boss object, and flashes that body and three extra parts white for a tenth of a second on each
 * hit. OnCollisionEnter picks the projectile component by tag and subtracts its Att minus the boss
 * Armor from the boss Hp. It then calls WhiteBody and starts waitForChangeColor, which calls
 * ReturnBody once the delay ends. The isWhite flag, shared by those two methods, stops a hit
 * during a flash from applying the flash again.
 */
using UnityEngine;
using System.Collections;

public class Boss2WeakPoint : MonoBehaviour
{
    public GameObject boss;
    /// <summary>
    /// Extra parts that are flashed and restored together with the boss body.
    /// </summary>
    public GameObject whiteBody1;
    public GameObject whiteBody2;
    public GameObject whiteBody3;

	/// <summary>
	/// Cached in Awake from the boss object; Hp, Armor and CrrState are read and written through
	/// it.
	/// </summary>
	protected BossEnemy2 body;
    protected Color tColor;

    /// <summary>
    /// True from WhiteBody until the next ReturnBody, which clears it without any check.
    /// </summary>
    private bool isWhite = false;

	void Awake()
    {
        body = boss.GetComponent<BossEnemy2>();
	}

    private void WhiteBody()
    {
        // A hit that lands while the body is already white changes nothing here, and the flash
        // still ends when the earliest pending waitForChangeColor finishes.
        if (!isWhite)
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

    private void ReturnBody()
    {
        // Restores the shader on all four parts but leaves the material color at white.
        body.renderer.material.shader = Shader.Find("Unlit/Transparent");

        whiteBody1.renderer.material.shader = Shader.Find("Unlit/Transparent");
        whiteBody2.renderer.material.shader = Shader.Find("Unlit/Transparent");
        whiteBody3.renderer.material.shader = Shader.Find("Unlit/Transparent");

        isWhite = false;
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Bullet") || collision.gameObject.CompareTag("Bullet2"))
        {
            // When CrrState is -2, the bullet is still removed but deals no damage.
            if (body.CrrState != -2)
            {
                ZBullet zBullet;
                // ZBullet2 is held in a ZBullet variable, so both kinds go through the same IsColl
                // and Att members.
                if (collision.gameObject.CompareTag("Bullet2"))
                {
                    zBullet = collision.gameObject.GetComponent<ZBullet2>();
                }
                else
                {
                    zBullet = collision.gameObject.GetComponent<ZBullet>();
                }
                // IsColl marks a bullet that has already been counted, so a bullet touching
                // several weak points, or this one twice before it is destroyed, deals damage
                // once. Returning early skips the later tag checks, which cannot match anyway
                // because a GameObject has one tag.
                if (zBullet.IsColl)
                {
                    return;
                }

                zBullet.IsColl = true;
                // Example: Att 30 against Armor 10 removes 20 Hp.
                body.Hp -= (zBullet.Att - body.Armor);
                WhiteBody();
                StartCoroutine(waitForChangeColor(0.1f));
                Destroy(collision.gameObject);
            }
            else // 파괴되었다면 탄환 파괴.
            {
                Destroy(collision.gameObject);
            }
        }
        // These objects are not guarded by IsColl, are not destroyed here, and deal damage
        // whatever CrrState is, so each new collision with one of them deals damage again.
        if (collision.gameObject.CompareTag("Boom"))
        {
            Boom boom = (Boom)collision.gameObject.GetComponent("Boom");
            body.Hp -= (boom.Att - body.Armor);
            WhiteBody();
            StartCoroutine(waitForChangeColor(0.1f));
        }
        if (collision.gameObject.CompareTag("ZSpeedBullet"))
        {
            ZSpeedBullet zSpeedBullet = (ZSpeedBullet)collision.gameObject.GetComponent("ZSpeedBullet");
            body.Hp -= (zSpeedBullet.Att - body.Armor);
            WhiteBody();
            StartCoroutine(waitForChangeColor(0.1f));
        }
        if (collision.gameObject.CompareTag("SpecialBulletRange"))
        {
            SpecialBulletRange sBulletRange = (SpecialBulletRange)collision.gameObject.GetComponent("SpecialBulletRange");
            body.Hp -= (sBulletRange.Att - body.Armor);
            WhiteBody();
            StartCoroutine(waitForChangeColor(0.1f));
        }
        if (collision.gameObject.CompareTag("ZolraBeam"))
        {
            ZolraBeam zolraBeam = (ZolraBeam)collision.gameObject.GetComponent("ZolraBeam");
            body.Hp -= (zolraBeam.Att - body.Armor);
            WhiteBody();
            StartCoroutine(waitForChangeColor(0.1f));
        }
        if (collision.gameObject.CompareTag("ZolraPower"))
        {
            ZolraPower zolraPower = (ZolraPower)collision.gameObject.GetComponent("ZolraPower");
            body.Hp -= (zolraPower.Att - body.Armor);
            WhiteBody();
            StartCoroutine(waitForChangeColor(0.1f));
        }
        // Handled like the bullets above: it counts once through IsColl and is then destroyed, but
        // it skips the CrrState check.
        if (collision.gameObject.CompareTag("CrossBullet"))
        {
            CrossBullet crossBullet = (CrossBullet)collision.gameObject.GetComponent("CrossBullet");
            if (crossBullet.IsColl)
            {
                return;
            }
            crossBullet.IsColl = true;
            body.Hp -= (crossBullet.Att - body.Armor);
            WhiteBody();
            StartCoroutine(waitForChangeColor(0.1f));
            Destroy(collision.gameObject);
        }
    }

    protected IEnumerator waitForChangeColor(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        this.ReturnBody();
    }
}
