/*
 * Runs an in-app gold shop popup that sells two gold packs through the IABAndroid billing plugin.
 * Awake prepares the cancel button and starts billing setup. Update turns taps on tagged colliders
 * into purchase requests. A successful purchase comes back through onPurchaseSuccessful, which
 * adds the gold to UserInfo.money, saves it, refreshes the Shop display and plays effects. The
 * static ANDROID_STORE_READY flag holds the billing result and gates every purchase attempt.
 */
using System;
using UnityEngine;

public class CashShop : MonoBehaviour
{
	public static bool ANDROID_STORE_READY;
	public GameObject moneyAni;
	public GameObject goldSound;
	private GameObject cancelButton;
	public static bool callError;
	private Shop shop;

	private void Awake()
	{
		// The Cancel child is found by the object's current name before it is renamed to
		// "CashShop", so swapping these steps would break the path lookup.
		cancelButton = GameObject.Find(base.gameObject.name + "/Cancel");
		cancelButton.renderer.material.SetTexture("_MainTex", Resources.Load("UI/PopUp/popup_png/cancelBT") as Texture2D);
		shop = GameObject.Find("Shop").GetComponent<Shop>();
		base.gameObject.name = "CashShop";
		InitStore();
	}

	public void InitStore()
	{
		// The flag is static and shared by every CashShop instance, so once billing is reported as
		// supported, later instances skip setup and handler registration.
		if (!ANDROID_STORE_READY)
		{
			IABAndroid.init("YOUR_BILLING_PUBLIC_KEY");
			IABAndroid.startCheckBillingAvailableRequest();
			// The handler stores whatever the billing check reports, so an unsupported result
			// leaves the flag false and taps only set callError.
			IABAndroidManager.billingSupportedEvent += delegate(bool supported)
			{
				Debug.Log("billingSupportedEvent " + supported);
				ANDROID_STORE_READY = supported;
			};
			IABAndroidManager.purchaseSucceededEvent += onPurchaseSuccessful;
		}
	}

	public void onPurchaseSuccessful(string productIdentifier)
	{
		// Only these two exact product ids add money, and any other id does nothing. Each credit
		// is saved with HSFile.FileWrite before the shop display refreshes.
		if (productIdentifier.Equals("gold.50k"))
		{
			UserInfo.money += 50000;
			HSFile.FileWrite();
			shop.UpdateShopMoney();
			// The 50k animation spawns at x=1 and the 500k one at x=0.
			UnityEngine.Object.Instantiate(moneyAni, new Vector3(1f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f));
			UnityEngine.Object.Instantiate(goldSound);
		}
		else if (productIdentifier.Equals("gold.500k"))
		{
			UserInfo.money += 500000;
			HSFile.FileWrite();
			shop.UpdateShopMoney();
			UnityEngine.Object.Instantiate(moneyAni, new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f));
			UnityEngine.Object.Instantiate(goldSound);
		}
	}

	/// <summary>
	/// Adds the same credits as onPurchaseSuccessful, keyed by a message code: "2" gives 50000, "1"
	/// gives 500000, and anything else is ignored.
	/// </summary>
	private void purchseCallBack(string msg)
	{
		if (msg.Equals("2"))
		{
			UserInfo.money += 50000;
			HSFile.FileWrite();
			shop.UpdateShopMoney();
			UnityEngine.Object.Instantiate(moneyAni, new Vector3(1f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f));
			UnityEngine.Object.Instantiate(goldSound);
		}
		else if (msg.Equals("1"))
		{
			UserInfo.money += 500000;
			HSFile.FileWrite();
			shop.UpdateShopMoney();
			UnityEngine.Object.Instantiate(moneyAni, new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f));
			UnityEngine.Object.Instantiate(goldSound);
		}
	}

	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hitInfo;
			// Only colliders within 10 units of the camera along the ray count.
			if (Physics.Raycast(ray, out hitInfo, 10f))
			{
				if (hitInfo.collider.gameObject.CompareTag("Buy50000"))
				{
					if (ANDROID_STORE_READY)
					{
						Debug.Log("IABAndroid.purchaseProduct(gold.50k)");
						IABAndroid.purchaseProduct("gold.50k");
					}
					else
					{
						// When the store isn't ready, this static flag is set instead of starting
						// a purchase. This class only sets it.
						callError = true;
					}
				}
				if (hitInfo.collider.gameObject.CompareTag("Buy500000"))
				{
					if (ANDROID_STORE_READY)
					{
						Debug.Log("IABAndroid.purchaseProduct(gold.500k)");
						IABAndroid.purchaseProduct("gold.500k");
					}
					else
					{
						callError = true;
					}
				}
				if (hitInfo.collider.gameObject.CompareTag("BuyCancel"))
				{
					cancelButton.renderer.material.SetTexture("_MainTex", Resources.Load("UI/PopUp/popup_png/cancelBT_on") as Texture2D);
				}
			}
		}
		if (Input.GetMouseButtonUp(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// The cancel texture is reset on every release, wherever it happens, so a press
			// dragged off the button still clears the highlight.
			cancelButton.renderer.material.SetTexture("_MainTex", Resources.Load("UI/PopUp/popup_png/cancelBT") as Texture2D);
			RaycastHit hitInfo;
			// The popup closes only if the release itself lands on a BuyCancel object; pressing
			// there and releasing elsewhere keeps it open.
			if (Physics.Raycast(ray, out hitInfo, 10f) && hitInfo.collider.gameObject.CompareTag("BuyCancel"))
			{
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}
	}
}
