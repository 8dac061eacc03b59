// Stand-in for Android in-app billing, not rebuilt: answers unpaid; its events report billing not supported and never a purchase.
using System;
using UnityEngine;

// An object of this kind carries one answer of the service back to the game, one frame after the request,
// then removes itself.
public class IABAndroidManager : MonoBehaviour
{
	public static event Action<bool> billingSupportedEvent;
	public static event Action<string> purchaseSucceededEvent;

	// For tests only: a test's own call stands for the store confirming a purchase. Nothing in the game or the player calls it.
	public static void RaisePurchaseSucceeded(string productId)
	{
		Action<string> handlers = purchaseSucceededEvent;
		if (handlers != null)
			handlers(productId);
	}

	internal static void AnswerBillingNotSupported()
	{
		new GameObject("IABAndroidManager").AddComponent<IABAndroidManager>();
	}

	bool answered;

	void Update()
	{
		if (answered)
			return;
		answered = true;
		Action<bool> handlers = billingSupportedEvent;
		if (handlers != null)
			handlers(false);
		Destroy(gameObject);
	}
}
