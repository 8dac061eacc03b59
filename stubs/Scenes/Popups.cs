// Stands in for the Unity editor's scene and prefab data (no Unity scene or prefab files exist here).
// This file: the popups ZROBOT and the shop instantiate (hooks RobotPopups and ShopPopups): the pause popup,
// the system-pause popup (MainPause), the exit popup (GameExit), the x2 attack / x2 cooling popups (Att2, Cool2),
// the cash shop, and the money effects (MoneyAni, MoneyAniCash with their MoneyEff planes).
// Popups lie in front of what they cover: the shop's buttons are at z 9.5 (armor panel 9.6), the HUD at z 8;
// Att2/Cool2 at 9.6-9.9, pause 9.8-9.9, cash shop 9.8-9.9, MainPause 9.9-10, GameExit 10.1-10.2 (BlackView at
// 10.5 has no collider). A null tag is a button whose tag the popup's script sets at run time.
using UnityEngine;

public static partial class SceneData
{
	// Rows: child name, tag, x, y, width, height (buttons lie in front of their popup).
	static readonly object[][] PauseButtons = {
		new object[] { "resumeBT", "UI_PAUSED_RESUME", 0f, 0.6f, 1.6f, 0.5f },
		new object[] { "main_menuBT", "UI_PAUSED_MAINMENU", 0f, -0.1f, 1.6f, 0.5f },
		new object[] { "main_bgmBT", "UI_PAUSED_BGM", -0.5f, -0.9f, 0.6f, 0.6f },
		new object[] { "main_soundBT", "UI_PAUSED_SOUND", 0.5f, -0.9f, 0.6f, 0.6f },
	};
	static readonly object[][] MainPauseButtons = { new object[] { "resumeBT", "MainPause", 0f, -0.6f, 1.6f, 0.5f } };
	static readonly object[][] OkNoButtons = {
		new object[] { "ok", null, -0.8f, -0.8f, 1.2f, 0.5f },
		new object[] { "no", null, 0.8f, -0.8f, 1.2f, 0.5f },
	};
	// Att2/Cool2: "buy" gets tag UI_Button3 (or Untagged) and "no" UI_Button4 in Awake.
	static readonly object[][] BuyNoButtons = {
		new object[] { "buy", null, -0.8f, -0.8f, 1.2f, 0.5f },
		new object[] { "no", null, 0.8f, -0.8f, 1.2f, 0.5f },
	};
	static readonly object[][] CashShopButtons = {
		new object[] { "Buy50000", "Buy50000", 1.62f, 0.81f, 2f, 0.6f },
		new object[] { "Buy500000", "Buy500000", 1.62f, -0.12f, 2f, 0.6f },
		new object[] { "Cancel", "BuyCancel", 0f, -1.8f, 1.2f, 0.5f },
	};

	/// <summary>A popup prefab at (0, 0, z) with its buttons at z + dz and the given script (also the game-over, clear
	/// and reset-warning popups of InGame.cs, InGameWaves.cs and Menus.cs).</summary>
	static GameObject PopupPrefab(string name, string script, float z, object[][] buttons, float dz = 0.1f)
	{
		GameObject popup = Prefab(name).At(0, 0, z);
		foreach (object[] row in buttons)
			popup.Button((string)row[0], (string)row[1], (float)row[2], (float)row[3], z + dz, (float)row[4], (float)row[5]);
		popup.AddComponent(Script(script));
		return popup;
	}

	static partial void RobotPopups(ZRobot robot)
	{
		robot.pausedPopUp = PopupPrefab("POPUP_Pause", "POPUP_Pause", 9.8f, PauseButtons);   // renames itself "Pause"
		robot.mainPause = PopupPrefab("MainPause", "MainPause", 9.9f, MainPauseButtons);
		robot.gameExitPopup = PopupPrefab("GameExit", "GameExit", 10.1f, OkNoButtons).Look();   // sets its own texture
	}

	static partial void ShopPopups(Shop shop)
	{
		// money effects: every 0.01 s for 0.5 s they send two planes (MoneyEff: gone after 0.1 s)
		GameObject plane = Prefab("moneyPlane");
		plane.AddComponent<MoneyEff>();
		shop.moneyAni = Prefab("moneyAni");
		shop.moneyAni.AddComponent<MoneyAni>().moneyPlane = plane;

		// Att2/Cool2 are made at (selected gun, 0, 0) (their Awake reads the gun from x); their Start moves them to z 9.6.
		// Their own renderers get a texture in Awake.
		shop.att2PopUp = PopupPrefab("Att2", "Att2", 0f, BuyNoButtons, 0.3f).Look();
		shop.att2PopUp.GetComponent<Att2>().selectSound = shop.selectSound;
		shop.cool2PopUp = PopupPrefab("Cool2", "Cool2", 0f, BuyNoButtons, 0.3f).Look();
		shop.cool2PopUp.GetComponent<Cool2>().selectSound = shop.selectSound;

		shop.cashShop = PopupPrefab("CashShop", "CashShop", 9.8f, CashShopButtons);
		CashShop cash = shop.cashShop.GetComponent<CashShop>();
		cash.moneyAni = Prefab("moneyAniCash");
		cash.moneyAni.AddComponent<MoneyAniCash>().moneyPlane = plane;
		cash.goldSound = shop.goldSound;
	}
}
