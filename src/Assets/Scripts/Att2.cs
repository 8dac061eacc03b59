/*
 * Shows a popup for buying a damage-doubling upgrade for one of four attack slots. In Awake, the
 * slot comes from the object's spawn x position. The upgrade button is enabled only if that slot's
 * level is below 2 and at least 200000 money is available. Buttons are enabled by tagging them,
 * and Update's raycasts look for those tags. Pressing a button highlights it and plays a sound;
 * releasing on it either applies the purchase and saves it, or just closes the popup.
 */
using UnityEngine;


public class Att2 : MonoBehaviour {

    public GameObject selectSound;
    GameObject upgradeButton;
    GameObject cancelButton;
    GameObject shop;
    Shop shopScript;

    /// <summary>
    /// Slot index taken from the spawn x position; it chooses which UserInfo.attackLevel field is
    /// checked in Awake and set on purchase.
    /// </summary>
    int kind;
    /// <summary>
    /// True when the upgrade can be bought; it also picks which idle texture the upgrade button
    /// gets back after each release.
    /// </summary>
    bool isAble = true;

    void Awake()
    {

        shop = GameObject.Find("Shop");
        shopScript = shop.GetComponent<Shop>();

        Texture T_texture = Resources.Load("Shop/ETC/shop_dmgx2") as Texture2D;
        this.gameObject.renderer.material.SetTexture("_MainTex", T_texture);

        // This must be read here, before Start moves the object to x=0. The cast truncates, so
        // x=2.7 gives slot 2, and values outside 0–3 skip the level check below.
        kind = (int)this.gameObject.transform.position.x;
        switch (kind)
        { 
            case 0: if (UserInfo.attackLevel1 < 2) isAble = true; else isAble = false; break;
            case 1: if (UserInfo.attackLevel2 < 2) isAble = true; else isAble = false; break;
            case 2: if (UserInfo.attackLevel3 < 2) isAble = true; else isAble = false; break;
            case 3: if (UserInfo.attackLevel4 < 2) isAble = true; else isAble = false; break;
        }

        // The money check overrides the level check: with 150000, 150000-200000 is negative, so
        // the button locks even when the level is below 2.
        if (UserInfo.money - 200000 < 0) isAble = false;

        upgradeButton = GameObject.Find(this.gameObject.name + "/buy");
        if (isAble)
        {
            upgradeButton.renderer.material.SetTexture("_MainTex", Resources.Load("Shop/shop_UI_android.fbm/shop_05_bt_upgrade") as Texture2D);
            // Update's raycasts act on this tag, so untagging in the else branch is what makes a
            // locked button ignore clicks.
            upgradeButton.tag = "UI_Button3";
        }
        else
        {
            upgradeButton.renderer.material.SetTexture("_MainTex", Resources.Load("Shop/shop_UI_android.fbm/shop_05_bt_upgrade_lock") as Texture2D);
            upgradeButton.tag = "Untagged";
        }
        
        cancelButton = GameObject.Find(this.gameObject.name + "/no");
        cancelButton.renderer.material.SetTexture("_MainTex", Resources.Load("UI/PopUp/popup_png/cancelBT") as Texture2D);
        cancelButton.tag = "UI_Button4";

    
    }

	// Use this for initialization
	void Start () {
        // Centers the popup in front of the camera after Awake has read its spawn position.
        this.gameObject.transform.position = new Vector3(0, 0, 9.6f);
    }
	
	// Update is called once per frame
	void Update () {
	    // A press only swaps to the highlighted texture and plays the sound; the purchase itself
	    // waits for the release.
	    if(Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hitInfo;
            if(Physics.Raycast(ray,out hitInfo,10.0f))
            {
                if(hitInfo.collider.gameObject.CompareTag("UI_Button3"))
                {
                      upgradeButton.renderer.material.SetTexture("_MainTex", Resources.Load("Shop/shop_UI_android.fbm/shop_05_bt_upgrade_on") as Texture2D);
                      Instantiate(selectSound);
                }
                   
                  if (hitInfo.collider.gameObject.CompareTag("UI_Button4"))
                  {
                      cancelButton.renderer.material.SetTexture("_MainTex", Resources.Load("UI/PopUp/popup_png/cancelBT_on") as Texture2D);
                      Instantiate(selectSound);
                  }
            }
        }
        if(Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Each release restores both idle textures first, whether or not the ray hits
            // anything.
            if (isAble)
            {
                upgradeButton.renderer.material.SetTexture("_MainTex", Resources.Load("Shop/shop_UI_android.fbm/shop_05_bt_upgrade") as Texture2D);
            }
            else
            {
                upgradeButton.renderer.material.SetTexture("_MainTex", Resources.Load("Shop/shop_UI_android.fbm/shop_05_bt_upgrade_lock") as Texture2D);
            }
            cancelButton.renderer.material.SetTexture("_MainTex", Resources.Load("UI/PopUp/popup_png/cancelBT") as Texture2D);
            
            RaycastHit hitInfo;
            if (Physics.Raycast(ray, out hitInfo, 10.0f))
            {
                if(hitInfo.collider.gameObject.CompareTag("UI_Button3"))//Shop
                {
                    // 스킬을 구매했을 때 처리해야할 사항들은 여기서
                    switch (kind)
                    {
                        // Level 2 is the cap tested in Awake, so a bought slot shows as locked the
                        // next time this popup opens.
                        case 0: UserInfo.attackLevel1 = 2; break;
                        case 1: UserInfo.attackLevel2 = 2; break;
                        case 2: UserInfo.attackLevel3 = 2; break;
                        case 3: UserInfo.attackLevel4 = 2; break;
                        default: break;
                    }
                    
                    UserInfo.money -= 200000;
                    // Saves to file before refreshing the shop's money display and double-damage
                    // image and destroying this popup.
                    HSFile.FileWrite();
                    shopScript.UpdateShopMoney();
                    shopScript.checkX2Image(kind);
                    Destroy(this.gameObject);

                }
                if (hitInfo.collider.gameObject.CompareTag("UI_Button4"))
                {
                    //상점화면 유지
                    Destroy(this.gameObject);

                }
                
            }
            
        }
	}
}
