/*
 * Runs a confirmation popup that buys a cooling upgrade for one of four slots at a cost of 200000
 * money. Awake reads the slot from the spawn position and decides whether the upgrade is
 * available. It then sets the button texture and tag to match. Update highlights buttons on press
 * and acts on release. Confirming sets the slot's level to 2, deducts and saves the money,
 * refreshes the Shop, and destroys the popup. Cancelling only destroys it.
 */
using UnityEngine;

public class Cool2 : MonoBehaviour
{
	public GameObject selectSound;

	private GameObject upgradeButton;

	private GameObject cancelButton;

	private GameObject shop;

	private Shop shopScript;

	/// <summary>
	/// Slot index taken from the spawn x. It selects which cooling level is checked in Awake and
	/// which one is set on confirm.
	/// </summary>
	private int kind;

	private bool isAble = true;

	private void Awake()
	{
		shop = GameObject.Find("Shop");
		shopScript = shop.GetComponent<Shop>();
		Texture2D texture2D = Resources.Load("Shop/ETC/shop_ovhx2") as Texture2D;
		base.gameObject.renderer.material.SetTexture("_MainTex", texture2D);
		// The cast truncates toward zero, so x=2.7 gives kind 2 and x=-0.5 gives 0. This must run
		// in Awake because Start moves the object.
		kind = (int)base.gameObject.transform.position.x;
		// Kind 0 is always locked. Kinds 1–3 are open only while their cooling level is at most 1,
		// and any other value keeps the initial true.
		switch (kind)
		{
		case 0:
			isAble = false;
			break;
		case 1:
			if (UserInfo.coollingLevel2 <= 1)
			{
				isAble = true;
			}
			else
			{
				isAble = false;
			}
			break;
		case 2:
			if (UserInfo.coollingLevel3 <= 1)
			{
				isAble = true;
			}
			else
			{
				isAble = false;
			}
			break;
		case 3:
			if (UserInfo.coollingLevel4 <= 1)
			{
				isAble = true;
			}
			else
			{
				isAble = false;
			}
			break;
		}
		// With money at 200000 the result is 0, which passes. With 199999 the result is -1, which
		// locks the button.
		if (UserInfo.money - 200000 < 0)
		{
			isAble = false;
		}
		upgradeButton = GameObject.Find(base.gameObject.name + "/buy");
		if (isAble)
		{
			upgradeButton.renderer.material.SetTexture("_MainTex", Resources.Load("Shop/shop_UI_android.fbm/shop_05_bt_upgrade") as Texture2D);
			// Update's raycast matches on this tag, so a locked button tagged Untagged can't be
			// highlighted or confirmed.
			upgradeButton.tag = "UI_Button3";
		}
		else
		{
			upgradeButton.renderer.material.SetTexture("_MainTex", Resources.Load("Shop/shop_UI_android.fbm/shop_05_bt_upgrade_lock") as Texture2D);
			upgradeButton.tag = "Untagged";
		}
		cancelButton = GameObject.Find(base.gameObject.name + "/no");
		cancelButton.renderer.material.SetTexture("_MainTex", Resources.Load("UI/PopUp/popup_png/cancelBT") as Texture2D);
		cancelButton.tag = "UI_Button4";
	}

	private void Start()
	{
		// Start runs after Awake, so the popup moves to z=9.6 only after kind has been read from
		// its spawn x.
		base.gameObject.transform.position = new Vector3(0f, 0f, 9.6f);
	}

	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hitInfo;
			if (Physics.Raycast(ray, out hitInfo, 10f))
			{
				if (hitInfo.collider.gameObject.CompareTag("UI_Button3"))
				{
					upgradeButton.renderer.material.SetTexture("_MainTex", Resources.Load("Shop/shop_UI_android.fbm/shop_05_bt_upgrade_on") as Texture2D);
					Object.Instantiate(selectSound);
				}
				if (hitInfo.collider.gameObject.CompareTag("UI_Button4"))
				{
					cancelButton.renderer.material.SetTexture("_MainTex", Resources.Load("UI/PopUp/popup_png/cancelBT_on") as Texture2D);
					Object.Instantiate(selectSound);
				}
			}
		}
		if (Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// On release, the upgrade texture that matches isAble is restored, which undoes the
			// press highlight.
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
			if (Physics.Raycast(ray, out hitInfo, 10f))
			{
				if (hitInfo.collider.gameObject.CompareTag("UI_Button3"))
				{
					// Level 2 is above the threshold of 1 checked in Awake, so a later popup for
					// slots 1–3 opens locked.
					switch (kind)
					{
					case 0:
						UserInfo.coollingLevel1 = 2;
						break;
					case 1:
						UserInfo.coollingLevel2 = 2;
						break;
					case 2:
						UserInfo.coollingLevel3 = 2;
						break;
					case 3:
						UserInfo.coollingLevel4 = 2;
						break;
					}
					// The money is deducted and saved first, then the shop's money and this slot's
					// x2 image refresh before the popup destroys itself.
					UserInfo.money -= 200000;
					HSFile.FileWrite();
					shopScript.UpdateShopMoney();
					shopScript.checkX2Image(kind);
					Object.Destroy(base.gameObject);
				}
				if (hitInfo.collider.gameObject.CompareTag("UI_Button4"))
				{
					Object.Destroy(base.gameObject);
				}
			}
		}
	}
}
