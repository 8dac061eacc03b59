// Stands in for the Unity editor's scene and prefab data (no Unity scene or prefab files exist here).
// This file: SceneData.Register and the two scenes, "Loading" (the loading scene) and "Stage_3_00" (the game),
// with the scene roots, their wake order and the wiring of Wave_control's 68 prefab fields.
// Only what the scripts find, tag-check, GetComponent or Instantiate is built: no art, no game logic.
//
// Layout used for taps (the camera is at z 11 looking along -z; nearer the camera = larger z wins a tap):
//   z 5      ZROBOT and the playfield;   z 8-8.1   in-game UI (UI_up, UI_down);
//   z 8.9-9.3 select screens;  z 9.5     main menu buttons;  z 9.6-9.7 popups over the select screens;
//   z 10.5   BlackView (no collider).
//
// Extending: the in-game parts (InGame*.cs) fill the hooks below (partial methods of this class); each runs
// during the build after the defaults here are set, so it may overwrite any field. New prefabs are made with
// Prefab(name) and the helpers of Build.cs (Child, Path, At, Tagged, Box, Look, Anim, Audio, Body, Button).
using UnityEngine;

public static partial class SceneData
{
	public const string LoadingScene = "Loading";
	public const string GameScene = "Stage_3_00";

	// ---- hooks for the in-game, shop and boss parts (optional; implement in another file of this class) ----
	/// <summary>ZROBOT's weapon, effect and popup fields (bullets, pausedPopUp, mainPause, gameExitPopup, ...).</summary>
	static partial void InGameZRobot(ZRobot robot);
	/// <summary>MainUI's popups (game over, start popup) and textures.</summary>
	static partial void InGameMainUI(MainUI ui);
	/// <summary>GlobalEnemy's 18 enemy prefabs (defaults here: blank prefabs named after the kind).</summary>
	static partial void InGameEnemies(GlobalEnemy enemies);
	/// <summary>One Wave_control prefab field (wave1_1 ... wave5_boss, shop, survivalWave): its prefab's own
	/// fields and children (bg, soundBg, clearPopUp, cutScene, superMarket, ...). field = Wave_control's field name.</summary>
	static partial void InGameWave(string field, Wave wave);
	/// <summary>The boss parts of a Wave_control prefab field (wave1_boss ... wave5_boss, survivalWave): bosses, boss cut
	/// scenes, the ending (Bosses.cs). Runs right after InGameWave for every field.</summary>
	static partial void BossWave(string field, Wave wave);
	/// <summary>ZROBOT's popups: pausedPopUp, mainPause, gameExitPopup (Popups.cs).</summary>
	static partial void RobotPopups(ZRobot robot);
	/// <summary>The shop prefab's popups and effects: att2PopUp, cool2PopUp, cashShop, moneyAni, ... (Popups.cs).</summary>
	static partial void ShopPopups(Shop shop);

	/// <summary>Registers the loading scene and the game scene with the engine stand-in.</summary>
	public static void Register()
	{
		Host.RegisterScene(LoadingScene, BuildLoading);
		Host.RegisterScene(GameScene, BuildGame);
	}

	// ------------------------------------------------------------------ the loading scene
	static void BuildLoading()
	{
		prefabParts.Clear();
		GameObject cam = Root("Main Camera").At(0, 0, 11).Tagged("MainCamera");
		cam.AddComponent<Camera>();
		GameObject loading = Root("loading").At(-3.5f, -0.76f, 4.8f).Look();   // the bar LoadingScene moves
		GameObject logo1 = Root("logo1").At(0, 0, 5).Look();
		GameObject logo2 = Root("logo2").At(0, 0, 5).Look();
		logo1.AddComponent<Loading1>();                                        // plays the logo movie
		logo2.AddComponent<Loading2>();                                        // starts transparent
		LoadingScene script = cam.AddComponent<LoadingScene>();               // opens Stage_3_00
		script.loading = loading;
		script.logo1 = logo1;
		script.logo2 = logo2;
	}

	// ------------------------------------------------------------------ Stage_3_00
	// Wave_control's wave fields and the class each prefab carries: wave{S}_{W} -> Wave{S}_{W} (S 1-5, W 1-10, boss).
	static string WaveClass(string field)
	{
		return "W" + field.Substring(1);
	}

	// The other prefab fields of Wave_control and their scripts. (The waveSound* fields are unused by the code.)
	static readonly string[,] ControlPrefabs = {
		{ "shop", "Wave_shop" }, { "survivalWave", "Wave_Survival" },
	};
	static readonly string[] ControlMusic = {
		"waveSound12", "waveSound12b", "waveSound34", "waveSound34b", "waveSound5", "waveSound5b", "waveSoundMenu", "waveSoundSurvival",
	};

	// GlobalEnemy's fields, in NormalEnemyKind order.
	static readonly string[] EnemyFields = {
		"booster_A", "booster_B", "booster_C", "landrobot_A", "landrobot_B", "landrobot_C",
		"marine_A", "marine_B", "marine_C", "ninja_A", "ninja_B", "ninja_C",
		"skyrobot_A", "skyrobot_B", "skyrobot_C", "terminator_A", "terminator_B", "terminator_C",
	};

	static void BuildGame()
	{
		prefabParts.Clear();

		// Scene objects first; components are added below in wake order (Awake runs in the order of AddComponent).
		BuildUiUp();
		BuildUiDown();
		GameObject blackView = Root("BlackView").At(0, 0, 10.5f).Look();
		GameObject focus = Root("focus").At(0, 0, -1).Look();
		GameObject robot = BuildZRobotObject();
		GameObject cam = Root("Main Camera").At(0, 0, 11).Tagged("MainCamera");
		cam.AddComponent<Camera>();
		GameObject enemyHolder = Root("GlobalEnemy");

		// Wake order: UV-animated UI pieces, BlackView, GlobalEnemy, ZRobot (UserInfo.initUser), MainUI, Wave_control
		// (its Awake opens the main menu, which needs MainUI, BlackView, ZROBOT and the loaded save).
		for (int i = 1; i <= 4; i++) GameObject.Find("/UI_down/game_UI_ready" + i).AddComponent<OverheatReady>();
		focus.AddComponent<Focus>();
		blackView.AddComponent<BlackView>();

		GlobalEnemy enemies = enemyHolder.AddComponent<GlobalEnemy>();
		foreach (string field in EnemyFields) SetField(enemies, field, Prefab(field.ToUpper()));
		InGameEnemies(enemies);

		ZRobot zr = robot.AddComponent<ZRobot>();
		WireZRobot(zr, focus);
		InGameZRobot(zr);
		RobotPopups(zr);

		MainUI ui = cam.AddComponent<MainUI>();
		ui.number = DigitPrefab("number");
		InGameMainUI(ui);

		Wave_control control = cam.AddComponent<Wave_control>();
		WireWaveControl(control);
	}

	static void WireWaveControl(Wave_control control)
	{
		for (int stage = 1; stage <= 5; stage++)
			for (int wave = 1; wave <= 11; wave++)
			{
				string field = "wave" + stage + "_" + (wave == 11 ? "boss" : wave.ToString());
				SetField(control, field, WavePrefab(field, WaveClass(field)));
			}
		control.mainMenu = MainMenuPrefab();
		control.stageSelect = StageSelectPrefab();
		control.infinitySelectWave = InfinitySelectWavePrefab();
		for (int i = 0; i < ControlPrefabs.GetLength(0); i++)
			SetField(control, ControlPrefabs[i, 0], WavePrefab(ControlPrefabs[i, 0], ControlPrefabs[i, 1]));
		foreach (string field in ControlMusic) SetField(control, field, MusicPrefab(field));
	}

	/// <summary>A wave prefab carrying its own script; the in-game hook fills its fields.</summary>
	static GameObject WavePrefab(string field, string className)
	{
		GameObject prefab = Prefab(className);
		Wave wave = (Wave)prefab.AddComponent(Script(className));
		InGameWave(field, wave);
		BossWave(field, wave);
		return prefab;
	}

	// ---- UI_up / UI_down: the in-game HUD (z 8; the roots at y 2.4 and -1.54, where BossEnemy5.UiReturn puts them back). Rows: name, tag (null = none), x, y, w, h (w 0 = no collider).
	static readonly object[][] UiUpRows = {
		new object[] { "game_UI_mainBT", "UI_GAME_PAUSE", 4.3f, 2.8f, 0.6f, 0.6f },
		new object[] { "game_UI_hp", null, 2.7f, 2.75f, 0f, 0f },
		new object[] { "PowerStoneSlot1", null, -0.4f, 2.75f, 0f, 0f },
		new object[] { "PowerStoneSlot2", null, 0.0f, 2.75f, 0f, 0f },
		new object[] { "PowerStoneSlot3", null, 0.4f, 2.75f, 0f, 0f },
	};
	static readonly object[][] UiDownRows = {
		new object[] { "game_UI_gun1", "UI_GAME_GUN1", -2.54f, -2.75f, 0.7f, 0.6f },
		new object[] { "game_UI_gun2", "UI_GAME_GUN2", -1.786f, -2.75f, 0.7f, 0.6f },
		new object[] { "game_UI_gun3", "UI_GAME_GUN3", -1.01f, -2.75f, 0.7f, 0.6f },
		new object[] { "game_UI_gun4", "UI_GAME_GUN4", -0.255f, -2.75f, 0.7f, 0.6f },
		new object[] { "game_UI_gunSelect", null, -2.54f, -2.75f, 0f, 0f },
		new object[] { "game_UI_redBT", "UI_GAME_SPECIAL", 0.7f, -2.7f, 0.7f, 0.7f },
		new object[] { "game_UI_leftPad", "UpDown", -4.0f, -1.2f, 1.2f, 1.8f },
		new object[] { "game_UI_leftPadBT", null, -4.0f, -1.2f, 0f, 0f },
		new object[] { "game_UI_rightPad", "RightPad", 4.0f, -1.33f, 1.2f, 1.3f },
		new object[] { "game_UI_rightPadBT", null, 4.0f, -1.33f, 0f, 0f },
		new object[] { "game_UI_left_bt", "Left", 2.3f, -2.7f, 0.9f, 0.7f },
		new object[] { "game_UI_right_bt", "Right", 3.4f, -2.7f, 0.9f, 0.7f },
		new object[] { "GunLock2", null, -1.786f, -2.75f, 0f, 0f },
		new object[] { "GunLock3", null, -1.01f, -2.75f, 0f, 0f },
		new object[] { "GunLock4", null, -0.255f, -2.75f, 0f, 0f },
		new object[] { "message_overheat", null, 0f, -1.9f, 0f, 0f },
	};

	static GameObject BuildUi(string rootName, float rootY, object[][] rows)
	{
		GameObject root = Root(rootName).At(0, rootY, 8);
		foreach (object[] row in rows)
		{
			float w = (float)row[4];
			if (w > 0) root.Button((string)row[0], (string)row[1], (float)row[2], (float)row[3], 8f, w, (float)row[5]);
			else root.Plane((string)row[0], (float)row[2], (float)row[3], 8.02f);
			if (((string)row[0]).StartsWith("GunLock")) root.Path((string)row[0]).Box(0.7f, 0.6f);	// a locked gun's cover stops its taps
		}
		return root;
	}

	static GameObject BuildUiUp()
	{
		return BuildUi("UI_up", 2.4f, UiUpRows);
	}

	static GameObject BuildUiDown()
	{
		GameObject root = BuildUi("UI_down", -1.54f, UiDownRows);
		float[] gunX = { -2.54f, -1.786f, -1.01f, -0.255f };
		for (int i = 1; i <= 4; i++)
			foreach (string kind in new[] { "game_UI_overheat", "game_UI_overheat_b", "game_UI_overheat_bm", "game_UI_ready" })
				root.Plane(kind + i, gunX[i - 1], -2.75f, 8.03f);
		return root;
	}

	// ---- ZROBOT: the player's robot at the right of the playfield (z 5), its children and the fields its Awake uses.
	static GameObject BuildZRobotObject()
	{
		GameObject robot = Root("ZROBOT").At(3.234f, -0.4f, 5f).Tagged("ZRobot").Look().Box(0.8f, 1.2f, 0.6f);
		robot.Plane("z_shield", 2.9f, -0.4f, 5.1f);
		robot.Child("z_r_body").Anim();
		robot.Child("z_arm").Anim();
		robot.Child("armJoint").At(3.0f, -0.2f, 5.05f);
		robot.Child("fixSpawnJoint").At(3.0f, -0.2f, 5.05f);
		return robot;
	}

	static void WireZRobot(ZRobot zr, GameObject focus)
	{
		zr.focus = focus;
		zr.bodyAni = GameObject.Find("/ZROBOT/z_r_body").animation;
		zr.armAni = GameObject.Find("/ZROBOT/z_arm").animation;
		zr.armJoint = GameObject.Find("/ZROBOT/armJoint");
		zr.fixSpawnJoint = GameObject.Find("/ZROBOT/fixSpawnJoint");
		zr.ui_Gun1 = GameObject.Find("/UI_down/game_UI_gun1");
		zr.ui_Gun2 = GameObject.Find("/UI_down/game_UI_gun2");
		zr.ui_Gun3 = GameObject.Find("/UI_down/game_UI_gun3");
		zr.ui_Gun4 = GameObject.Find("/UI_down/game_UI_gun4");
		zr.gunSelectBox = GameObject.Find("/UI_down/game_UI_gunSelect");
		zr.leftPad = GameObject.Find("/UI_down/game_UI_leftPad");
		zr.leftPadButton = GameObject.Find("/UI_down/game_UI_leftPadBT");
		zr.rightPadButton = GameObject.Find("/UI_down/game_UI_rightPadBT");
		// the four guns; changeGun parents the chosen one to armJoint and finds "crrgun/spawnPoint"
		GameObject[] guns = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			guns[i] = Prefab("gun" + (i + 1)).Look();
			guns[i].Child("spawnPoint").At(-0.3f, 0, 0);
		}
		zr.gun1 = guns[0];
		zr.gun2 = guns[1];
		zr.gun3 = guns[2];
		zr.gun4 = guns[3];
	}
}
