// Stands in for the Unity editor's scene and prefab data (no Unity scene or prefab files exist here).
// This file: GlobalEnemy's 18 normal-enemy prefabs (hook InGameEnemies), their bullets, black stones and the
// power stone. Each enemy: the script of its family and letter (class = field name in capitals, e.g. MARINE_A),
// tag NormalEnemy, a box 0.5 x 0.8 x 1 at the playfield depth (z 5) and no rigidbody, a renderer, a spawnPoint
// child (and spawnPointR for LANDROBOT and SKYROBOT) at its centre, so a carrier's stone lies on the line of fire.
using UnityEngine;

public static partial class SceneData
{
	static partial void InGameEnemies(GlobalEnemy enemies)
	{
		GameObject blackStone = Prefab("blackStone").Look().Tagged("EnemyBullet").Box(0.3f, 0.3f, 0.3f).Body(false);
		blackStone.AddComponent<BlackStone>().boomEffect = HitSpark();
		GameObject blackStoneSound = SoundPrefab("sound_blackStone", 0.5f);

		foreach (string field in EnemyFields)
		{
			string kind = field.ToUpper();
			GameObject enemy = Prefab(kind).Look().Tagged("NormalEnemy").Box(0.5f, 0.8f, 1f);
			Enemy script = (Enemy)enemy.AddComponent(Script(kind));
			script.spawnPoint = enemy.Child("spawnPoint").Look();
			if (kind.StartsWith("LANDROBOT") || kind.StartsWith("SKYROBOT"))
				SetField(script, "spawnPointR", enemy.Child("spawnPointR").Look());

			// its bullet: the kind's bullet script, aimed or straight without gravity; hurts what is tagged ZRobot
			GameObject bullet = Prefab(kind + "_Bullet").Look().Tagged("EnemyBullet").Box(0.15f, 0.15f, 0.3f).Body(false);
			((NormalEnemyBullet)bullet.AddComponent(Script(kind + "_Bullet"))).boomEffect = HitSpark();
			script.normalEnemyBullet = bullet;
			script.blackStone = blackStone;
			script.blackStoneSound = blackStoneSound;
			script.powerStone = PowerStonePrefab();
			script.boomObject = BoomEffect();
			SetField(enemies, field, enemy);
		}
	}

	/// <summary>The stone a carrier drops: tag PowerStone, a box and no rigidbody (whatever hits it is destroyed and
	/// the stone flies to its slot), the sparkle child "bling", its sound and trail.</summary>
	static GameObject PowerStonePrefab()
	{
		return Shared("powerStone", () =>
		{
			GameObject stone = Prefab("powerStone").Look().Tagged("PowerStone").Box(0.6f, 0.8f, 1f);
			PowerStone script = stone.AddComponent<PowerStone>();
			script.bling = stone.Child("bling").Look();
			script.powerStoneGetSound = SoundPrefab("sound_powerStone", 0.5f);
			script.stoneFlyEff = Scripted("stoneFlyEff", "PowerStoneEff");
			return stone;
		});
	}
}
