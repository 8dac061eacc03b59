// Stands in for the Unity editor's scene and prefab data (no Unity scene or prefab files exist here).
// This file: the menu prefabs of Stage_3_00 - the main menu (MainMenu and its model), the story stage select
// (StageSelect / StorySelect), the challenge select (InfinitySelectWave / InfinitySelect), the reset warning
// popup (WarningReset), with their music, sounds and digit prefabs. Positions only where a tap or a collision
// needs them (menu buttons z 9.5, select screens z 9.2, the warning popup's buttons z 9.7).
using UnityEngine;

public static partial class SceneData
{
	// ---- the main menu
	// Main menu buttons (tags the MainMenu script checks). Rows: name, tag, x, y, w, h; all at z 9.5.
	// Story/challenge/ranking/achievement sit where MainMenu moves CollBox for them (MainMenu.cs:24-27).
	static readonly object[][] MainMenuButtons = {
		new object[] { "main_storyBT", "MAINMENU_STORY", -1.20f, 0.07f, 1.4f, 0.5f },
		new object[] { "main_chalBT", "MAINMENU_CHAL", -1.04f, -0.50f, 1.4f, 0.5f },
		new object[] { "main_rankBT", "MAINMENU_RANK", -1.85f, -1.54f, 0.9f, 0.4f },
		new object[] { "main_achBT", "MAINMENU_ACH", -0.81f, -1.32f, 0.9f, 0.4f },
		new object[] { "main_settingBT", "MAINMENU_SET", 4.2f, 2.75f, 0.6f, 0.6f },
	};

	/// <summary>Wave_control.mainMenu: MainMenu with its model, the cosmetic bullet and the menu music.</summary>
	static GameObject MainMenuPrefab()
	{
		GameObject prefab = Prefab("MainMenu");
		MainMenu menu = prefab.AddComponent<MainMenu>();
		menu.mainMenu = MainMenuModel();
		// fired by the menu robot at CollBox; the EnemyBullet tag lets the menu clean it up
		menu.bullet = Prefab("mainMenu_bullet").Look().Box(0.1f, 0.1f, 0.1f).Body().Tagged("EnemyBullet");
		menu.soundBg = MusicPrefab("bgm_menu");
		return prefab;
	}

	/// <summary>The menu model MainMenu instantiates and names "mainMenu" (animations intro/story/chal).</summary>
	static GameObject MainMenuModel()
	{
		GameObject model = Prefab("main_menu").Anim();
		foreach (object[] row in MainMenuButtons)
			model.Button((string)row[0], (string)row[1], (float)row[2], (float)row[3], 9.5f, (float)row[4], (float)row[5]);

		// settings panel (animations open/close) with the BGM (UI_1) and sound (UI_2) toggles
		GameObject setting = model.Child("main_setting").At(3.5f, 2.0f, 9.4f).Anim();
		setting.Button("main_bgmBT", "UI_1", 3.0f, 1.95f, 9.5f, 0.7f, 0.6f);
		setting.Button("main_soundBT", "UI_2", 4.0f, 1.95f, 9.5f, 0.7f, 0.6f);

		// the robot of the menu (animation jumpidle); its arm's gun spawns the bullets at z 9, aimed at CollBox
		GameObject robot = model.Child("ZROBOT_bg").At(2.5f, -0.3f, 9f).Anim();
		GameObject arm = robot.Path("z_r_body/ZROBOT_arm/z_arm_a2/z_arm_a1-1").At(1.5f, 0f, 9f);
		arm.Path("gungun/spawnPoint");

		// the box the bullets hit (MainMenu moves it to the chosen button); thin enough in z to stay behind the buttons
		GameObject collBox = model.Child("CollBox").At(-1.20f, 0.07f, 9f).Box(0.8f, 0.8f, 0.4f);
		GameObject boom = Prefab("main_boom").Look();       // a short flash that removes itself
		boom.AddComponent<GunFireEffect>();
		collBox.AddComponent<MainMenuCollBox>().boomEffect = boom;
		return model;
	}

	// ---- the story stage select
	/// <summary>Wave_control.stageSelect: StageSelect with the StorySelect screen and its music.</summary>
	static GameObject StageSelectPrefab()
	{
		GameObject prefab = Prefab("StageSelect");
		StageSelect select = prefab.AddComponent<StageSelect>();
		select.stageSellect = StorySelectScreen();
		select.soundBg = MusicPrefab("bgm_select");
		return prefab;
	}

	// Stage buttons from right to left: StorySelect puts PlayWave at these x for the current stage (StorySelect.cs:87-177).
	static readonly float[] StoryStageX = { 3.0444f, 1.5222f, 0f, -1.534f, -3.0562f };

	/// <summary>The StorySelect screen (renamed "Story" by its Awake, which also gives the buttons their tags).</summary>
	static GameObject StorySelectScreen()
	{
		GameObject screen = Prefab("sellect_story");
		screen.Plane("sellect_story_bg", 0, 0, 8.9f);
		screen.Button("sellect_story_backBT", null, -4.0f, 2.7f, 9.2f, 1.2f, 0.6f);
		for (int i = 0; i < 5; i++)
			screen.Button("sellect_story_stage" + (i + 1), null, StoryStageX[i], 0.3f, 9.2f, 1.3f, 1.4f);
		screen.Button("sellect_story_resetBT", null, 4.0f, -2.7f, 9.2f, 1.2f, 0.6f);
		screen.Plane("PlayWave", StoryStageX[0], -0.73f, 9.25f);

		StorySelect script = screen.AddComponent<StorySelect>();
		script.number = DigitPrefab("number_select");
		script.numberWave = DigitPrefab("number_wave");
		script.selectSound = SoundPrefab("sound_select");
		script.warningPupup = WarningResetPrefab();
		return screen;
	}

	// ---- the challenge select
	/// <summary>Wave_control.infinitySelectWave: InfinitySelectWave with the InfinitySelect screen and its music.</summary>
	static GameObject InfinitySelectWavePrefab()
	{
		GameObject prefab = Prefab("InfinitySelectWave");
		InfinitySelectWave select = prefab.AddComponent<InfinitySelectWave>();
		select.infinitySelect = InfinitySelectScreen();
		select.soundBg = MusicPrefab("bgm_challenge");
		return prefab;
	}

	/// <summary>The InfinitySelect screen (renamed "Infinity" by its Awake, which also gives the buttons their tags).</summary>
	static GameObject InfinitySelectScreen()
	{
		GameObject screen = Prefab("sellect_infinite_screen");
		screen.Plane("sellect_infinite_bg", 0, 0, 8.9f);
		screen.Button("sellect_infinite_backBT", null, -4.0f, 2.7f, 9.2f, 1.2f, 0.6f);
		screen.Button("sellect_infinite", null, -1.6f, 0f, 9.2f, 2.6f, 2.0f);
		screen.Button("sellect_infinite_survival", null, 1.6f, 0f, 9.2f, 2.6f, 2.0f);
		screen.Button("sellect_story_resetBT", null, 4.0f, -2.7f, 9.2f, 1.2f, 0.6f);

		InfinitySelect script = screen.AddComponent<InfinitySelect>();
		script.number = DigitPrefab("number_select");
		script.selectSound = SoundPrefab("sound_select");
		script.warningPupup = WarningResetPrefab();
		return screen;
	}

	// ---- the reset warning popup (its Start tags ok Exit_Ok and no Exit_No)
	static GameObject WarningResetPrefab()
	{
		return PopupPrefab("popup_reset", "WarningReset", 9.6f, OkNoButtons).Look();
	}
}
