// Stands in for the Unity editor's scene and prefab data (no Unity scene or prefab files exist here).
// This file: the boss parts of Wave_control's boss waves (hook BossWave): the boss cut scenes (CutSceneBoss1-5),
// the five boss joint prefabs (Wave1_boss.boss1Joint ... Wave5_boss.boss5Joint, and Wave_Survival.boss1-5 with
// its boss3Mini joint, boss timer digits and boss puff), their weak points, bullets, effects and sounds, and the ending
// (CutSceneEnding in Wave5_boss.cutSceneInfinity). Wave2_boss's bg2 is InGameWaves.cs' (with the other backgrounds).
//
// A boss prefab: root "BossN" (the object iTween moves: each boss's `body`), the body object the waves find by name
// (boss_01_body1, Boss2 itself, boss_03_body, boss_04_b1/boss_04_body-1/boss_04_body, boss_05_body1) carrying the
// BossEnemyN script, tag BossEnemy, a renderer and a box 1 deep at the playfield depth (z 5; boss 3 flies at 4.8).
// Its weak points are boxes on the body's right edge (the side the robot fires at, x + 0.6 and more), so a bullet
// at their height meets them before the body. Rest poses are the combat poses (no animation clips here): the
// bosses stand in x -2.95 .. 0.04; their spawn points sit where the shots can reach the robot (x 2.83-3.63,
// y -1 .. 0.2) within a boss bullet's 2 s; boss 5's hands reach it only when it lunges to x -0.8, boss 4's
// heads when they fly out along the arm angle. Positions below are offsets from the object they hang on.
using UnityEngine;

public static partial class SceneData
{
	static partial void BossWave(string field, Wave wave)
	{
		if (field == "survivalWave")
		{
			for (int n = 1; n <= 5; n++) SetField(wave, "boss" + n, BossJoint(n));
			SetField(wave, "boss3Mini", Boss3MiniJoint());
			// the boss timer's digits (animated: HSNumber.SetTimer/UpdateTimer use Number) and the puff before bosses 2 and 5
			SetField(wave, "timerNumber", DigitPrefab("number_timer", true));
			SetField(wave, "mungeMunge", Scripted("mungeMunge", "MungeMunge"));
			return;
		}
		if (!field.StartsWith("wave") || !field.EndsWith("_boss")) return;
		int stage = field[4] - '0';
		SetField(wave, "boss" + stage + "Joint", BossJoint(stage));
		wave.cutScene = BossCutScene(stage);
		if (stage == 5) wave.cutSceneInfinity = EndingPrefab();
	}

	static GameObject BossJoint(int n)
	{
		switch (n)
		{
			case 1: return Shared("boss1", Boss1Joint);
			case 2: return Shared("boss2", Boss2Joint);
			case 3: return Shared("boss3", Boss3Joint);
			case 4: return Shared("boss4", Boss4Joint);
			default: return Shared("boss5", Boss5Joint);
		}
	}

	// ---- cut scenes

	/// <summary>A boss cut scene: an Animation (every clip exists under the stand-in, so its Awake plays "Take 001" at speed 10)
	/// and the planes its Start finds. It slows time to 0.1 and closes itself after 0.2 s of game time (2 s).</summary>
	static GameObject BossCutScene(int n)
	{
		return Shared("cut" + n, () =>
		{
			GameObject scene = Prefab("CutSceneBoss" + n).At(0, 0, 9.8f).Anim();
			scene.Child("Plane01").Look();
			scene.Child("Plane03").Look();
			scene.AddComponent(Script("CutSceneBoss" + n));
			return scene;
		});
	}

	/// <summary>The ending (Shop UI_Next after boss 5): one screen-wide plane tagged UI_Next; a tap closes it.</summary>
	static GameObject EndingPrefab()
	{
		GameObject scene = Prefab("CutSceneEnding").At(0, 0, 9.8f).Anim().Look().Tagged("UI_Next").Box(9.6f, 6.4f);
		scene.AddComponent<CutSceneEnding>();
		return scene;
	}

	// ---- building blocks

	/// <summary>A part with a renderer, at (dx, dy) from its parent's position.</summary>
	static GameObject BossPart(this GameObject parent, string name, float dx, float dy)
	{
		Vector3 p = parent.transform.position;
		return parent.Child(name).At(p.x + dx, p.y + dy, p.z).Look();
	}

	static GameObject BossSound(string name)
	{
		return Shared(name, () => SoundPrefab(name, 0.5f));
	}

	/// <summary>A looping sound (SoundLoop on an AudioSource; bosses 3 and 4 start and stop it).</summary>
	static GameObject BossLoopSound()
	{
		return Shared("bossLoop", () =>
		{
			GameObject go = Prefab("sound_boss_loop").Audio(1f);
			go.AddComponent<SoundLoop>();
			return go;
		});
	}

	static GameObject BossHitEffect() { return Shared("bossHit", () => Scripted("BossBulletEffect", "BossBulletEffect")); }
	static GameObject BossBoom() { return Shared("bossBoom", () => Scripted("deadBoom", "BoomObject")); }

	/// <summary>The weak-point marker (BossWeakPoint, tag Target for the robot's strike) with its inner focus.</summary>
	static GameObject WeakMarker()
	{
		return Shared("weakMarker", () =>
		{
			GameObject marker = Prefab("weakPoint").Look().Tagged("Target");
			marker.AddComponent<BossWeakPoint>().innerFocus = Prefab("innerFocus").Look();
			return marker;
		});
	}

	/// <summary>A boss bullet: its script, a renderer, a small box, a rigidbody; parabola shots fall (gravity) and are
	/// tagged BossParaBullet, the others fly straight, tagged BossEnemyBullet.</summary>
	static GameObject BossShot(string script, bool parabola)
	{
		return Shared(script, () =>
		{
			GameObject go = Prefab(script).Look().Tagged(parabola ? "BossParaBullet" : "BossEnemyBullet").Box(0.2f, 0.2f, 0.4f).Body(parabola);
			SetField(go.AddComponent(Script(script)), "boomEffect", BossHitEffect());
			return go;
		});
	}

	/// <summary>A shield that destroys what touches it (Boss2Sheild; bosses 2 and 5), 0.3 x 3 in front of the boss.</summary>
	static GameObject BossShield()
	{
		return Shared("bossShield", () =>
		{
			GameObject go = Prefab("bossShield").Look().Box(0.3f, 3f, 1f);
			go.AddComponent<Boss2Sheild>().sound = BossSound("sound_boss_shield");
			return go;
		});
	}

	/// <summary>The body object: script T, tag BossEnemy, a renderer and a w x h box; the fields every boss uses:
	/// globalBoss (itself), body (the mover), spawnPoint, deadBoom, weakPoint marker, boomObj1-4, dmgObj0..dmg-1 (of the
	/// renderer parts part0.., at least 4: the weak points' white bodies), sound1-7 (loop: sound1 is a SoundLoop).</summary>
	static T BossBody<T>(GameObject bodyObject, GameObject mover, float w, float h, int dmg, bool loop,
		float spawnX, float spawnY) where T : BossEnemy
	{
		bodyObject.Look().Tagged("BossEnemy").Box(w, h, 1f);
		T boss = bodyObject.AddComponent<T>();
		boss.globalBoss = bodyObject;
		boss.body = mover;
		boss.spawnPoint = bodyObject.BossPart("spawnPoint", spawnX, spawnY);
		boss.deadBoom = BossBoom();
		boss.weakPoint = WeakMarker();
		for (int i = 1; i <= 4; i++) SetField(boss, "boomObj" + i, bodyObject.BossPart("boomObj" + i, 0, 0.2f * i - 0.5f));
		for (int i = 0; i < Mathf.Max(dmg, 4); i++)
		{
			GameObject part = bodyObject.BossPart("part" + i, 0, 0);
			if (i < dmg) SetField(boss, "dmgObj" + i, part);
		}
		for (int i = 1; i <= 7; i++)
			SetField(boss, "sound" + i, loop && i == 1 ? BossLoopSound() : BossSound("sound_boss" + i));
		return boss;
	}

	/// <summary>A weak point on the body: a 0.4 x 0.4 box at (dx, dy), its script with boss = the body object and
	/// whiteBody1..n = the body's parts part0.. (renderers).</summary>
	static GameObject BossWeak(GameObject bodyObject, string name, string script, float dx, float dy, int whites)
	{
		GameObject go = bodyObject.BossPart(name, dx, dy).Box(0.4f, 0.4f, 1f);
		Component weak = go.AddComponent(Script(script));
		SetField(weak, "boss", bodyObject);
		for (int i = 1; i <= whites; i++) SetField(weak, "whiteBody" + i, bodyObject.Path("part" + (i - 1)));
		return go;
	}

	static GameObject BossJijijic(GameObject parent)
	{
		GameObject go = parent.BossPart("jijijik", 0, 0);
		go.AddComponent<Jijijic>();
		return go;
	}

	// ---- boss 1: walks between x -0.65, -1.775 and -2.9; aimed double shots, falling specials, a 10-shot fan.
	static GameObject Boss1Joint()
	{
		GameObject root = Prefab("Boss1").At(-1.775f, 0.2f, 5f);
		GameObject bodyObject = root.Child("boss_01_body1");
		BossEnemy1 boss = BossBody<BossEnemy1>(bodyObject, root, 1.2f, 2.2f, 10, false, 0.7f, 0.5f);
		boss.spawnPointR = bodyObject.BossPart("spawnPointR", 0.7f, -0.5f);
		boss.armL = bodyObject.BossPart("armL", 0.5f, 0.5f).Anim();
		boss.armR = bodyObject.BossPart("armR", 0.5f, -0.5f);
		boss.bodyAni = bodyObject.Anim().animation;
		boss.armAni = boss.armL.animation;
		boss.gearAni = bodyObject.BossPart("gear", 0, -0.9f).Anim().animation;
		boss.weakPoint1 = BossWeak(bodyObject, "weakPoint1", "Boss1Weak1", 0.7f, 0.85f, 4);
		boss.weakPoint2 = BossWeak(bodyObject, "weakPoint2", "Boss1Weak1", 0.7f, 0.05f, 4);
		boss.weakPoint3 = BossWeak(bodyObject, "weakPoint3", "Boss1Weak1", 0.7f, -0.8f, 4);
		boss.normalBullet = BossShot("Boss1NormalBullet", false);
		boss.specialBullet1 = BossShot("Boss1SpecialBullet1", true);
		boss.specialBullet2 = BossShot("Boss1SpecialBullet2", true);
		return root;
	}

	// ---- boss 2: stands still; straight volleys, a falling shot, a slow fan, missiles played by animation, a shield.
	static GameObject Boss2Joint()
	{
		GameObject root = Prefab("Boss2").At(-2.3f, 0.2f, 5f);
		BossEnemy2 boss = BossBody<BossEnemy2>(root, root, 1.4f, 3f, 8, false, 0.8f, 0f);
		boss.spawnPointR = root.BossPart("spawnPointR", 0.8f, -0.3f);
		boss.spawnPointDL = root.BossPart("spawnPointDL", 0.8f, -0.6f);
		boss.spawnPointDR = root.BossPart("spawnPointDR", 0.8f, -0.9f);
		boss.bodyAni = root.Anim().animation;
		GameObject missiles = root.BossPart("missiles", 0.3f, -1.3f).Anim();
		boss.bulletAni = missiles.animation;
		for (int i = 1; i <= 2; i++)
		{
			GameObject missile = missiles.BossPart("missile" + i, 0.3f * i, 0).Box(0.3f, 0.2f, 1f);
			missile.AddComponent<Boss2DownBullet>().boomEffect = BossHitEffect();
		}
		boss.weakPoint1 = BossWeak(root, "weakPoint1", "Boss2WeakPoint1", 0.85f, 1.0f, 3);
		boss.weakPoint2 = BossWeak(root, "weakPoint2", "Boss2WeakPoint2", 0.85f, 0.3f, 3);
		boss.weakPoint3 = BossWeak(root, "weakPoint3", "Boss2WeakPoint3", 0.85f, -0.5f, 3);
		boss.upBullet = BossShot("Boss2UpBullet", false);
		boss.specialBullet = BossShot("Boss2UpDownBullet", false);
		boss.parabolaBullet = BossShot("Boss2ParaBullet", true);
		boss.shield = BossShield();
		return root;
	}

	// ---- boss 3: flies over a 3 x 3 grid (x 0.036 .. -2.95, y 1.47 .. -0.84, z 4.8); bursts and falling wing shots.
	static GameObject Boss3Joint()
	{
		GameObject root = Prefab("Boss3").At(-1.19f, 0.12f, 4.8f);
		GameObject bodyObject = root.Child("boss_03_body");
		BossEnemy3 boss = BossBody<BossEnemy3>(bodyObject, root, 1.2f, 1.2f, 4, true, 0.6f, -0.1f);
		Boss3Parts(bodyObject, boss);
		boss.weakPoint1 = BossWeak(bodyObject, "weakPoint1", "Boss3Weak1", 0.75f, 0.4f, 3);
		boss.weakPoint2 = BossWeak(bodyObject, "weakPoint2", "Boss3Weak2", 0.75f, 0f, 3);
		boss.weakPoint3 = BossWeak(bodyObject, "weakPoint3", "Boss3Weak3", 0.75f, -0.4f, 3);
		return root;
	}

	/// <summary>Parts boss 3 and its mini share: propeller, wings, animations, Jijijic, bullets.</summary>
	static void Boss3Parts(GameObject bodyObject, BossEnemy boss)
	{
		SetField(boss, "propeller", bodyObject.BossPart("propeller", 0, 0.6f));
		SetField(boss, "wing1", bodyObject.BossPart("wing1", 0.3f, 0.3f));
		SetField(boss, "wing2", bodyObject.BossPart("wing2", -0.3f, 0.3f));
		SetField(boss, "bodyAni", bodyObject.Anim().animation);
		SetField(boss, "wingAni", bodyObject.BossPart("wing", 0, 0.3f).Anim().animation);
		SetField(boss, "jijijikObject", BossJijijic(bodyObject));
		SetField(boss, "normalBullet", BossShot("Boss3Bullet", false));
		SetField(boss, "parabola", BossShot("Boss3WingBullet", true));
	}

	// ---- boss 3 mini (survival): a joint with the mini under it (its script destroys its parent), at z 6.1.
	static GameObject Boss3MiniJoint()
	{
		return Shared("boss3Mini", () =>
		{
			GameObject root = Prefab("Boss3Mini").At(0.036f, 0.12f, 6.1f);
			GameObject bodyObject = root.Child("boss_03_mini");
			BossEnemy3Mini boss = BossBody<BossEnemy3Mini>(bodyObject, root, 0.8f, 0.8f, 0, true, 0.4f, -0.1f);
			bodyObject.GetComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 2.6f);   // deep enough to reach z 5
			Boss3Parts(bodyObject, boss);
			GameObject stone = Prefab("powerStoneMini").Look().Tagged("PowerStone").Box(0.6f, 0.8f, 1f).Body(false);   // drifts until shot
			PowerStoneMini stoneScript = stone.AddComponent<PowerStoneMini>();
			stoneScript.bling = stone.Child("bling").Look();
			stoneScript.powerStoneGetSound = BossSound("sound_powerStone");
			stoneScript.stoneFlyEff = Scripted("stoneFlyEff", "PowerStoneEff");
			boss.powerStone = stone;
			return root;
		});
	}

	// ---- boss 4: rises at x -0.64 or -2.29 (root y -0.67; sinks to -5); heads fly out along the arm angle, land
	// bullets rise from below. Heads: kinematic rigidbodies (the robot has none) scaled so the pulsing sphere
	// (radius 13) is 0.52 wide.
	static GameObject Boss4Joint()
	{
		GameObject root = Prefab("Boss4").At(-0.64f, -0.67f, 5f);
		GameObject bodyObject = root.Path("boss_04_b1/boss_04_body-1/boss_04_body").At(-0.64f, 0.23f, 5f);
		BossEnemy4 boss = BossBody<BossEnemy4>(bodyObject, root, 1.4f, 2.2f, 2, true, 0.5f, 1.5f);
		boss.rotateBody = bodyObject.BossPart("rotateBody", 0.3f, 0.7f);
		GameObject[] heads = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			heads[i] = bodyObject.BossPart("head" + (i + 1), 0.3f, -0.5f).Body(false);
			heads[i].rigidbody.isKinematic = true;
			heads[i].transform.localScale = new Vector3(0.02f, 0.02f, 0.02f);
			heads[i].AddComponent<SphereCollider>().radius = 0f;
		}
		foreach (GameObject head in heads)
		{
			Boss4HeadBullet headScript = head.AddComponent<Boss4HeadBullet>();
			headScript.boomEffect = BossHitEffect();
			headScript.head1 = heads[0];
			headScript.head2 = heads[1];
			headScript.head3 = heads[2];
			headScript.head4 = heads[3];
		}
		boss.head1 = heads[0];
		boss.head2 = heads[1];
		boss.head3 = heads[2];
		boss.head4 = heads[3];
		boss.landNoti = Shared("landNoti", () => Scripted("landNoti", "BossBulletEffect"));
		boss.landBullet = BossShot("Boss4LandBullet", true);
		boss.criticalEffect = Shared("criticalEffect", () => Scripted("criticalEffect", "BossBulletEffect"));
		boss.jijijikObject = BossJijijic(bodyObject);
		boss.bodyAni = bodyObject.Anim().animation;
		boss.weakPoint1 = BossWeak(bodyObject, "weakPoint1", "WeakPoint4", 0.9f, 0.9f, 4);
		boss.weakPoint2_1 = BossWeak(bodyObject, "weakPoint2_1", "WeakPoint4", 0.9f, 0.45f, 4);
		boss.weakPoint2_2 = BossWeak(bodyObject, "weakPoint2_2", "WeakPoint4", 0.9f, 0f, 4);
		boss.weakPoint3_1 = BossWeak(bodyObject, "weakPoint3_1", "WeakPoint4", 0.9f, -0.45f, 4);
		boss.weakPoint3_2 = BossWeak(bodyObject, "weakPoint3_2", "WeakPoint4", 0.9f, -0.9f, 4);
		return root;
	}

	// ---- boss 5: stands at x -1.8 (lunges to -0.8); fans, falling unit shots, a stone shot, hands, a shield,
	// the stone-get effect.
	static GameObject Boss5Joint()
	{
		GameObject root = Prefab("Boss5").At(-1.8f, 0.17f, 5f);
		GameObject bodyObject = root.Child("boss_05_body1");
		BossEnemy5 boss = BossBody<BossEnemy5>(bodyObject, root, 1.6f, 2.4f, 8, false, 1.4f, 0.4f);
		boss.spawnPointR = bodyObject.BossPart("spawnPointR", 1.4f, -0.4f);
		boss.armL = bodyObject.BossPart("armL", 0.9f, 0.4f).Anim();
		boss.armR = bodyObject.BossPart("armR", 0.9f, -0.4f);
		boss.bodyAni = bodyObject.Anim().animation;
		boss.armAni = boss.armL.animation;
		boss.gearAni = bodyObject.BossPart("gear", 0, -1f).Anim().animation;
		// the hands: at x 2.0 at rest, 3.0 when the boss lunges to x -0.8 (the robot's box starts at 2.83)
		GameObject hand = bodyObject.BossPart("hands", 3.8f, 0f).Box(0.5f, 0.5f, 1f).Body(false);
		hand.rigidbody.isKinematic = true;
		hand.AddComponent<Boss5HandAtt>().boomEffect = BossHitEffect();
		boss.weakPoint1 = BossWeak(bodyObject, "weakPoint1", "Boss5WeakPoint1", 0.95f, 0.9f, 4);
		boss.weakPoint2_R = BossWeak(bodyObject, "weakPoint2_R", "Boss5WeakPoint2", 0.95f, 0.3f, 4);
		boss.weakPoint2_L = BossWeak(bodyObject, "weakPoint2_L", "Boss5WeakPoint2", 0.95f, -0.3f, 4);
		boss.weakPoint3 = BossWeak(bodyObject, "weakPoint3", "Boss5WeakPoint3", 0.95f, -0.9f, 4);
		boss.normalBullet = BossShot("Boss5NormalBullet", false);
		boss.unitBullet1 = BossShot("Boss5SpecialBullet1", true);
		boss.unitBullet2 = BossShot("Boss5SpecialBullet2", true);
		boss.unitBullet3 = BossShot("Boss5SpecialBullet3", true);
		boss.stoneBullet = BossShot("Boss5StoneBullet", false);
		boss.shield = BossShield();
		boss.stoneGetEffect = Shared("stoneGet", () =>
		{
			GameObject effect = Scripted("stoneGetEffect", "StoneGet");
			effect.GetComponent<StoneGet>().sound = BossSound("sound_stoneGet");
			return effect;
		});
		return root;
	}
}
