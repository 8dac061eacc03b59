// Stands in for the Unity editor's scene and prefab data (no Unity scene or prefab files exist here).
// This file: the in-game part of Stage_3_00 that ZROBOT and MainUI use - the robot's foot collider, its weapon,
// effect, cut-in and sound prefabs, the HUD popups (start popup, game-over popups) - filled in through the hooks
// SceneData.cs calls (InGameZRobot, InGameMainUI). Enemies: InGameEnemies.cs; waves, cut scenes, clear popup
// and shop: InGameWaves.cs.
//
// Playfield (z 5): ZROBOT at x 3.234 (body box x 2.83-3.63), armJoint 0.234 left of it; enemies stop at x 2.0
// with boxes 0.5 wide (right edge 2.25). The foot box (tag ZRobotFoot, left edge 2.4, under the body) reaches
// them only when the robot pushes (x - 0.3). The specials' shield sits at armJoint.x - 0.5 (x 2.4-2.6, above the
// foot, left of the body) and destroys whatever it touches, so the beam ends left of it (x 2.35) and the foot
// stays below it.
using System.Collections.Generic;
using UnityEngine;

public static partial class SceneData
{
	// Shared in-game prefabs, built once per scene build (prefabParts is cleared when a build starts).
	static readonly Dictionary<string, GameObject> inGameShared = new Dictionary<string, GameObject>();

	static GameObject Shared(string key, System.Func<GameObject> build)
	{
		GameObject go;
		if (inGameShared.TryGetValue(key, out go) && prefabParts.Contains(go)) return go;
		go = build();
		inGameShared[key] = go;
		return go;
	}

	// The game-over and clear popups (z 9, buttons at 9.3); rows as in Popups.cs: child name, tag, x, y, width, height.
	static readonly object[][] GameOverButtons = {
		new object[] { "go_mainBT", "UI_GAMEOVER_GOMAIN", -1f, -1.3f, 1.4f, 0.5f },
		new object[] { "try_againBT", "UI_GAMEOVER_TRYAGAIN", 1f, -1.3f, 1.4f, 0.5f },
	};
	static readonly object[][] ClearButtons = {
		new object[] { "main_menuBT", "UI_CLEAR_MAIN", -1f, -1.3f, 1.4f, 0.5f },
		new object[] { "nextBT", "UI_CLEAR_NEXT", 1f, -1.3f, 1.4f, 0.5f },
	};

	static GameObject Scale(this GameObject go, float x, float y, float z)
	{
		go.transform.localScale = new Vector3(x, y, z);
		return go;
	}

	/// <summary>A prefab with a renderer and the named script (effects, cut-ins, backgrounds: no collider).</summary>
	static GameObject Scripted(string name, string script)
	{
		GameObject go = Prefab(name).Look();
		go.AddComponent(Script(script));
		return go;
	}

	// ---- effects
	static GameObject HitSpark() { return Shared("hitSpark", () => Scripted("NormalBulletEffect", "NormalBulletEffect")); }
	static GameObject BoomEffect() { return Shared("boom", () => Scripted("BoomObject", "BoomObject")); }

	// ---- ZROBOT
	static partial void InGameZRobot(ZRobot robot)
	{
		// the foot: pushes the enemies waiting at the wall (Enemy.OnCollisionEnter, tag ZRobotFoot) when the standing
		// robot moves 0.3 left; down to the floor enemies from the lowest standing height (y -0.4); below the line of
		// fire; a kinematic rigidbody because the enemies have none
		GameObject foot = robot.gameObject.Child("z_foot").Tagged("ZRobotFoot").Box(0.434f, 0.75f, 0.6f);
		foot.transform.localPosition = new Vector3(-0.617f, -0.825f, 0);
		foot.AddComponent<Rigidbody>().isKinematic = true;

		robot.bullet = PlayerBullet("bullet", "ZBullet", "Bullet");
		robot.bullet2 = PlayerBullet("bullet2", "ZBullet2", "Bullet2");
		robot.specialBullet = SpecialBulletPrefab();
		robot.crossBullet = CrossBulletPrefab();
		robot.gunFireEffect = Scripted("gunFireEffect", "GunFireEffect");
		robot.bulletSound = SoundPrefab("sound_gun", 0.2f);
		robot.zolraPawerSound = SoundPrefab("sound_zolraPower", 1f);
		robot.strikeCut = Scripted("CutSceneSpecial_Strike", "CutSceneSpecial_Strike");
		robot.blackholeCut = Scripted("CutSceneSpecial_BlackHole", "CutSceneSpecial_BlackHole");
		robot.balsterCut = Scripted("CutSceneSpecial_Blaster", "CutSceneSpecial_Blaster");

		// strike: one per enemy at its position, z 6 (deep enough to meet the enemy at z 5)
		robot.zolraPower = Scripted("zolraPower", "ZolraPower").Tagged("ZolraPower").Box(0.8f, 0.8f, 2.5f).Body(false);

		// black hole at (-0.87, 0.22, 4.8): 3 x 3 (its script shrinks the box's x/y in the last 2 s)
		GameObject hole = Scripted("blackHole", "BlackHole").Tagged("BlackHole").Scale(3, 3, 1).Box(1, 1, 1).Body(false);
		hole.GetComponent<BlackHole>().grayView = Prefab("grayView").Look();
		robot.blackHole = hole;

		// blaster: made at armJoint + (-1.2, -0.1, 0.2) and parented to ZROBOT; its script sets the box size to
		// (0 or 1.8, 0.88, 7); scaled so that it reaches from x 2.35 to the left edge of the playfield, 2.2 high
		// (the robot's height) and 2.1 deep
		robot.zolraBeam = Scripted("zolraBeam", "ZolraBeam").Tagged("ZolraBeam").Scale(4, 2.5f, 0.3f)
			.Box(1.8f, 0.88f, 7f, -0.7625f).Body(false);

		// shield (cases 0-2 of the special): at armJoint.x - 0.5, in front of the arm
		GameObject shield = Scripted("shield", "Shield").Box(0.2f, 0.6f, 1f).Body(false);
		shield.GetComponent<Shield>().boomObject = BoomEffect();
		robot.shield = shield;
	}

	/// <summary>A player bullet: script, tag the enemies check, box, rigidbody without gravity, hit spark.</summary>
	static GameObject PlayerBullet(string name, string script, string tag)
	{
		GameObject go = Scripted(name, script).Tagged(tag).Box(0.15f, 0.08f, 0.3f).Body(false);
		((ZBullet)go.GetComponent(script)).BoomObj = HitSpark();
		return go;
	}

	/// <summary>Gun 3: explodes on its first hit into a SpecialBulletRange (which its Start moves to z 10.5, so its
	/// capsule lies along z, 12 long, back to the enemies at z 5) and a range background.</summary>
	static GameObject SpecialBulletPrefab()
	{
		GameObject bullet = Scripted("specialBullet", "SpecialBullet").Box(0.3f, 0.3f, 0.3f).Body(false);
		GameObject range = Scripted("specialBulletRange", "SpecialBulletRange").Tagged("SpecialBulletRange").Body(false);
		CapsuleCollider capsule = range.AddComponent<CapsuleCollider>();
		capsule.radius = 0.6f;
		capsule.height = 12f;
		capsule.direction = 2;
		range.GetComponent<SpecialBulletRange>().BoomObj = HitSpark();
		SpecialBullet script = bullet.GetComponent<SpecialBullet>();
		script.range = range;
		script.rangeBg = Scripted("specialBulletRangeBg", "SpecialBulletRangeBg");
		return bullet;
	}

	/// <summary>Gun 4: a chain bullet that spawns copies of itself (its crossBullet field is the prefab itself).</summary>
	static GameObject CrossBulletPrefab()
	{
		GameObject go = Scripted("crossBullet", "CrossBullet").Tagged("CrossBullet").Box(0.2f, 0.2f, 0.3f).Body(false);
		CrossBullet script = go.GetComponent<CrossBullet>();
		script.crossBullet = go;
		script.boomEffect = Scripted("crossBoom", "CrossBoom");
		script.BoomObj = HitSpark();
		return go;
	}

	// ---- MainUI: start popup and the game-over popups (z 9-9.3, in front of the HUD at z 8)
	static partial void InGameMainUI(MainUI ui)
	{
		GameObject start = Prefab("PopUpStartWave").At(0, 0.25f, 8.3f).Look();
		PopUpStartWave startScript = start.AddComponent<PopUpStartWave>();
		startScript.number = Digits();
		startScript.bossText = BossText();
		ui.startPopUp = start;

		GameObject over = PopupPrefab("UI_GAMEOVER", "UI_GAMEOVER", 9f, GameOverButtons, 0.3f).Look();
		UI_GAMEOVER overScript = over.GetComponent<UI_GAMEOVER>();
		overScript.number = Digits();
		overScript.bossText = BossText();
		ui.popupGameover = over;

		GameObject overInf = PopupPrefab("UI_GAMEOVER_Infinity", "UI_GAMEOVER_Infinity", 9f, GameOverButtons, 0.3f).Look();
		overInf.Plane("game_over_bg", 0, 0, 9.05f);
		UI_GAMEOVER_Infinity infScript = overInf.GetComponent<UI_GAMEOVER_Infinity>();
		infScript.number = Digits();
		infScript.numberYellow = Digits();
		infScript.bossText = BossText();
		infScript.newRecode = NewRecord();
		ui.popupInfinityGameover = overInf;

		GameObject result = PopupPrefab("POPUP_Result", "POPUP_Result", 9f, ClearButtons, 0.3f).Look();
		result.Plane("wave_clear_bg", 0, 0, 9.05f);
		POPUP_Result resultScript = result.GetComponent<POPUP_Result>();
		resultScript.number = Digits();
		resultScript.numberWave = Digits();
		resultScript.numberYellow = Digits();
		resultScript.newRecode = NewRecord();
		ui.popupSurvivalGameover = result;
	}

	/// <summary>The popups' digit plane: tag Number and the Number script (animated digits).</summary>
	static GameObject Digits() { return Shared("digits", () => DigitPrefab("number_popup", true)); }
	static GameObject BossText() { return Shared("bossText", () => Prefab("bossText").Look().Tagged("Number")); }
	static GameObject NewRecord() { return Shared("newRecord", () => Scripted("newRecord", "NewRecord")); }
}
