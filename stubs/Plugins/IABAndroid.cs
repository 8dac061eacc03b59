// Stand-in for Android in-app billing, not rebuilt: answers unpaid (billing not supported, no purchase ever succeeds).
using UnityEngine;

public static class IABAndroid
{
	// Nothing to set up: the answer comes with the billing check.
	public static void init(string publicKey)
	{
	}

	// Answers billingSupportedEvent(false) on the next frame, as the real service answers after the call returns
	// (the game subscribes to the event right after this call).
	public static void startCheckBillingAvailableRequest()
	{
		IABAndroidManager.AnswerBillingNotSupported();
	}

	public static void purchaseProduct(string productId)
	{
		Debug.Log("Android billing is not available: " + productId + " not purchased");
	}
}
