// Stands in for the Unity editor's scene and prefab data (no Unity scene or prefab files exist here).
// This file: the fields of Wave_control's wave prefabs (hook InGameWave): for wave1_1 ... wave5_10 the stage cut
// scenes (CutSceneInt with its tutorial for 1-1, CutSceneStage1-4 for 2-1 ... 5-1, CutSceneInfinite), and for
// every playing wave (boss waves and survival too) the clear popup, the shop, background, music and power stone;
// the shop wave gets the shop. Cut scenes and popups lie in front of the HUD (z 9-9.8); a cut scene's UI_Next box
// covers the screen until CutSceneInt moves it to z -5.
using UnityEngine;

public static partial class SceneData
{
	// Cut scenes: class, then the planes its Start finds under its own name (paths as in the scripts).
	static readonly string[][] CutScenes = {
		new[] { "CutSceneInt", "int_1", "int_1/int_1_no", "int_2", "int_1_ha" },
		new[] { "CutSceneStage1", "1-2 stage_1", "1-2 stage_1/1-2 stage_1_d", "1-2 stage_1/1-2 stage_1_tell", "1-2 stage_1_ka",
			"1-2 stage_2", "1-2 stage_2/1-2 stage_1_d01", "1-2 stage_2/1-2 stage_1_d02" },
		new[] { "CutSceneStage2", "2-3 stage_1", "2-3 stage_1_ka", "2-3 stage_1_kr", "2-3 stage_1_ma", "2-3 stage_1_ma/1-2 stage_1_d03",
			"2-3 stage_2", "2-3 stage_2/1-2 stage_1_d04", "2-3 stage_2/1-2 stage_1_d05", "2-3 stage_2/1-2 stage_1_d06" },
		new[] { "CutSceneStage3", "3-4 stage_1", "3-4 stage_1/Plane02", "3-4 stage_1/Plane03", "3-4 stage_2", "3-4 stage_2/Plane04",
			"3-4 stage_2/Plane05", "Plane01", "Plane06", "Plane07" },
		new[] { "CutSceneStage4", "4-5 stage_1", "4-5 stage_1/Plane03", "4-5 stage_1/Plane04", "4-5 stage_2", "4-5 stage_2/Plane02",
			"4-5 stage_2/Plane05", "4-5 stage_2/Plane07", "Plane01", "Plane01/Plane08", "Plane06" },
		new[] { "CutSceneInfinite", "infinite_1", "infinite_2" },
	};

	static partial void InGameWave(string field, Wave wave)
	{
		wave.superMarket = ShopPrefab();
		if (field == "shop") return;
		// the generic fields of every playing wave; the boss parts of wave{S}_boss and survivalWave are Bosses*.cs'
		bool survival = field == "survivalWave";
		int stage = survival ? 1 : field[4] - '0';
		string number = survival ? "boss" : field.Substring(6);
		string bg = number == "boss" ? "BgBoss" + stage : "Bg" + stage;
		wave.bg = Shared(bg, () => Scripted(bg, bg).At(0, 0, 2f).Tagged("BG"));	// BossEnemy5 shakes the one tagged BG
		if (field == "wave2_boss") wave.bg2 = Shared("Bg2_1", () => Scripted("Bg2_1", "Bg2_1").At(0, 0, 2.1f));
		string music = survival ? "bgm_survival" : number == "boss" ? "bgm_boss" + stage : "bgm_stage" + stage;
		wave.soundBg = Shared(music, () => MusicPrefab(music));
		wave.clearPopUp = Shared("clearPopUp", ClearPopUpPrefab);
		wave.powerStone = PowerStonePrefab();
		if (number == "1") wave.cutScene = CutScenePrefab(stage == 1 ? "CutSceneInt" : "CutSceneStage" + (stage - 1));
		if (field == "wave1_1") wave.cutSceneInfinity = CutScenePrefab("CutSceneInfinite");
	}

	/// <summary>A stage cut scene: its script, an Animation (clip "Take 001"), its planes, and a screen-wide UI_Next box.</summary>
	static GameObject CutScenePrefab(string className)
	{
		return Shared(className, () =>
		{
			GameObject scene = Prefab(className).At(0, 0, 9.8f).Anim().Tagged("UI_Next").Box(9.6f, 6.4f);
			foreach (string[] row in CutScenes)
			{
				if (row[0] != className) continue;
				for (int i = 1; i < row.Length; i++) scene.Path(row[i]).Look();
			}
			Component script = scene.AddComponent(Script(className));
			if (script is CutSceneInt) ((CutSceneInt)script).tutorial = TutorialPrefab();
			return scene;
		});
	}

	/// <summary>The tutorial after the 1-1 cut scene: closes on a tap of its "Close" button (tag UI_Next).</summary>
	static GameObject TutorialPrefab()
	{
		GameObject tutorial = Prefab("Tutorial").At(0, 0, 9.7f).Look();
		tutorial.Button("Close", "UI_Next", 3.6f, -2.6f, 9.8f, 1.2f, 0.5f);
		tutorial.AddComponent<Tutorial>();
		return tutorial;
	}

	/// <summary>The clear popup (POPUP_Clear finds main_menuBT and nextBT by name; its digits are animated).</summary>
	static GameObject ClearPopUpPrefab()
	{
		GameObject popup = PopupPrefab("POPUP_Clear", "POPUP_Clear", 9f, ClearButtons, 0.3f).Look();
		POPUP_Clear script = popup.GetComponent<POPUP_Clear>();
		script.number = Digits();
		script.numberWave = Digits();
		script.numberYellow = Digits();
		return popup;
	}

	// ---- the shop (Shop renames itself "Shop" and finds its parts under "/Shop/"); buttons at z 9.5
	// Rows: name, tag (null = no collider, but the gun locks cover their button), x, y.
	static readonly object[][] ShopParts = {
		new object[] { "shop_01_bt_gun01", "UI_Gun1", -3.6f, 1.0f }, new object[] { "shop_01_bt_gun02", "UI_Gun2", -3.6f, 0.4f },
		new object[] { "shop_01_bt_gun03", "UI_Gun3", -3.6f, -0.2f }, new object[] { "shop_01_bt_gun04", "UI_Gun4", -3.6f, -0.8f },
		new object[] { "shop_01_bt_gun05", "UI_HpCenter", -3.6f, -1.4f },
		new object[] { "shop_05_bt_main", "UI_MAINMENU", -3.6f, -2.6f }, new object[] { "shop_05_bt_next", "UI_Next", 3.6f, -2.6f },
		new object[] { "shop_05_bt_upgrade", "UI_UpGradeButton", 1.2f, -1.1f }, new object[] { "shop_05_bt_cashshop", "UI_CashShop", 3.6f, 2.6f },
		new object[] { "shop_05_bt_x2", "UI_Button1", -0.2f, -2.6f }, new object[] { "shop_05_bt_max", "UI_Button2", 1.2f, -2.6f },
		new object[] { "shop_05_lv_up", null, 2.85f, -1.0f }, new object[] { "game_UI_hp", null, 1.6f, 2.3f },
		new object[] { "attx2", null, 0f, 0.4f }, new object[] { "coolx2", null, 0f, 0f },
		new object[] { "GunLock2", null, -3.6f, 0.4f }, new object[] { "GunLock3", null, -3.6f, -0.2f }, new object[] { "GunLock4", null, -3.6f, -0.8f },
		new object[] { "selectBar", null, -3.6f, 1.0f }, new object[] { "gunImage", null, 0f, 0.8f }, new object[] { "gunText", null, 0f, 0.2f },
	};

	static GameObject ShopPrefab()
	{
		return Shared("shop", () =>
		{
			GameObject shop = Prefab("Shop").At(0, 0, 9.4f).Look();
			foreach (object[] row in ShopParts)
			{
				if (row[1] != null) shop.Button((string)row[0], (string)row[1], (float)row[2], (float)row[3], 9.5f, 1.1f, 0.5f);
				else if (((string)row[0]).StartsWith("GunLock"))	// a locked gun's cover stops its taps (Shop.cs does not check)
					shop.Button((string)row[0], null, (float)row[2], (float)row[3], 9.55f, 1.1f, 0.5f);
				else shop.Plane((string)row[0], (float)row[2], (float)row[3], 9.45f);
			}
			for (int i = 0; i < 10; i++)
			{
				shop.Plane("shop_05_damage" + i, 0.2f * i, 0.2f, 9.45f);
				shop.Plane("shop_05_speed_on" + i, 0.2f * i, -0.2f, 9.45f);
			}
			// the armor panel: kept behind the camera (z -8.5) until Shop moves it to z 9.6
			GameObject armor = shop.Child("shop_UI_android_sel2").At(0.9f, 0f, -8.5f).Look();
			armor.Button("shop_armor_upgrade_hp", "UI_1", 0.9f, 0.95f, -8.45f, 1.1f, 0.5f);
			armor.Button("shop_armor_upgrade_auto", "UI_2", 0.9f, 0.04f, -8.45f, 1.1f, 0.5f);
			armor.Button("shop_armor_repair", "UI_3", 0.9f, -0.89f, -8.45f, 1.1f, 0.5f);

			Shop script = shop.AddComponent<Shop>();
			script.shopBgm = MusicPrefab("bgm_shop");
			script.number = Digits();
			script.numberGreen = Digits();
			script.numberYellow = Digits();
			script.selectBar = shop.Path("selectBar");
			script.gunImage = shop.Path("gunImage");
			script.gunText = shop.Path("gunText");
			script.goldSound = SoundPrefab("sound_gold", 0.5f);
			script.selectSound = SoundPrefab("sound_shop_select", 0.3f);
			ShopPopups(script);
			return shop;
		});
	}
}
