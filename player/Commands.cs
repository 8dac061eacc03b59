// The player's command interpreter: turns one typed command into host calls (taps, keys, frames) and reports state.
// Program.cs feeds it standard input; the tests call Commands.Execute directly.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Commands
{
	/// <summary>Starts the game as the player does: the save folder (created if missing) becomes
	/// Application.persistentDataPath, the scenes are registered and the loading scene is loaded.</summary>
	public static void Boot(string dataDir)
	{
		// The path is resolved against the current directory here, so Host.DataPath always holds
		// an absolute folder, for example "save" becoming the save folder under the working
		// directory.
		dataDir = System.IO.Path.GetFullPath(dataDir);
		System.IO.Directory.CreateDirectory(dataDir);
		// This must come before the scene load: Application.persistentDataPath returns
		// Host.DataPath, and the loading scene's scripts may read it as they start.
		Host.DataPath = dataDir;
		SceneData.Register();
		Host.LoadScene(SceneData.LoadingScene);
	}

	/// <summary>Runs one command line and returns its output (empty when it prints nothing). `quit` is Program's.</summary>
	public static string Execute(string line)
	{
		// A null separator array splits on any whitespace, and empty entries are dropped, so "
		// press  Fire 1.5 2 " gives the four words press, Fire, 1.5 and 2.
		string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return "";
		try
		{
			switch (words[0])
			{
				// The tap command takes exactly one word after it, the tag.
				case "tap": return words.Length == 2 ? Tap(words[1]) : "usage: tap TAG";
				case "press": return Press(words);
				// The release command lifts a touch left down by a press, and gives the game one
				// frame to see it.
				case "release": Host.Release(); Host.Step(); return "";
				case "key": return Key(words);
				case "wait": return Wait(words);
				case "state": return State();
				case "pause-app": Host.PauseApp(true); return "";
				case "resume-app": Host.PauseApp(false); return "";
				default: return "unknown command: " + words[0];
			}
		}
		catch (FormatException)
		{
			// Number is the only parser here that throws, and it throws this exception for a word
			// such as "abc" or "1,5" in a wait or press command. The whole line is echoed back.
			return "bad number in: " + line;
		}
	}

	static float Number(string s)
	{
		// Because the invariant culture is used, "." is the decimal separator whatever the
		// machine's locale, so "0.5" always parses.
		return float.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
	}

	// ---- input

	static string Tap(string tag)
	{
		Collider target = Target(tag);
		if (target == null) return "no active object tagged " + tag;
		// The note is computed before the press. If another collider sits in front of the target,
		// the tap still goes to the target's centre and so reaches that collider, and the note
		// says so.
		string note = Covered(target);
		// The press and release are each followed by one Step, so the touch is down for one frame
		// and up on the next.
		Host.Press(ScreenPoint(target.bounds.center));
		Host.Step();
		Host.Release();
		Host.Step();
		return note;
	}

	static string Press(string[] words)
	{
		// There are two forms. "press TAG" presses at the tagged object's centre. "press TAG X Y"
		// presses at world point (X, Y), where the tag serves only to check what that point
		// reaches.
		if (words.Length != 2 && words.Length != 4) return "usage: press TAG [X Y]";
		Vector3 screen;
		string note = "";
		if (words.Length == 4)
		{
			Vector3 world = new Vector3(Number(words[2]), Number(words[3]), 0);
			screen = ScreenPoint(world);
			Collider first = FirstHit(world);
			// The note is only informational: the press still happens at the given point.
			if (first == null) note = "note: no collider at " + words[2] + " " + words[3];
			else if (first.gameObject.tag != words[1])
				note = "note: at " + words[2] + " " + words[3] + " the tap reaches " + first.gameObject.name + " tagged " + first.gameObject.tag;
		}
		else
		{
			Collider target = Target(words[1]);
			if (target == null) return "no active object tagged " + words[1];
			note = Covered(target);
			screen = ScreenPoint(target.bounds.center);
		}
		// There is no release here, so the touch stays down until a later release command.
		Host.Press(screen);
		Host.Step();
		return note;
	}

	static string Key(string[] words)
	{
		KeyCode key;
		// The name is matched ignoring case, so "escape" works; a numeric string is accepted by
		// Enum.TryParse as well.
		if (words.Length != 2 || !Enum.TryParse(words[1], true, out key)) return "usage: key NAME (a KeyCode, e.g. Escape)";
		Host.Key(key);
		Host.Step();
		return "";
	}

	static string Wait(string[] words)
	{
		if (words.Length != 2) return "usage: wait SECONDS";
		// Host.Run advances the game by that many seconds. A malformed number throws before
		// anything runs.
		Host.Run(Number(words[1]));
		return "";
	}

	/// <summary>The active in-scene collider with that tag; of several, one the camera ray reaches first at its centre.</summary>
	static Collider Target(string tag)
	{
		// If several colliders have the tag, the one whose own centre ray hits it first is
		// preferred. If every one is covered, the first in scene order is returned and the
		// caller's Covered note reports it. If none has the tag, the result is null.
		List<Collider> found = LiveColliders().Where(c => c.gameObject.tag == tag).ToList();
		foreach (Collider c in found)
			if (FirstHit(c.bounds.center) == c) return c;
		return found.FirstOrDefault();
	}

	/// <summary>A note when another collider is in front of the target at its centre (the tap then reaches that one).</summary>
	static string Covered(Collider target)
	{
		Collider first = FirstHit(target.bounds.center);
		// No note is given when nothing is hit, which happens when there is no main camera or when
		// the ray misses.
		if (first == null || first == target) return "";
		return "note: " + target.gameObject.tag + " (" + target.gameObject.name + ") is covered by "
			+ first.gameObject.name + " tagged " + first.gameObject.tag;
	}

	static Collider FirstHit(Vector3 world)
	{
		Camera cam = Camera.main;
		if (cam == null) return null;
		RaycastHit hit;
		// The ray goes from the camera through the point's screen position, and only hits within
		// 10 units count.
		return Physics.Raycast(cam.ScreenPointToRay(ScreenPoint(world)), out hit, 10f) ? hit.collider : null;
	}

	static Vector3 ScreenPoint(Vector3 world)
	{
		Camera cam = Camera.main;
		// Without a main camera, every point maps to the screen centre.
		Vector3 p = cam != null ? cam.WorldToScreenPoint(world) : new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
		// The depth that WorldToScreenPoint puts in z is dropped, because taps are flat screen
		// points.
		return new Vector3(p.x, p.y, 0);
	}

	static IEnumerable<Collider> LiveColliders()
	{
		foreach (GameObject go in Host.SceneObjects)
		{
			// The implicit bool skips destroyed objects, and active skips inactive ones. Only
			// enabled colliders are yielded.
			if (!go || !go.active) continue;
			Collider c = go.collider;
			if (c != null && c.enabled) yield return c;
		}
	}

	// ---- state

	/// <summary>The lock states of an open select screen (the screens keep them in private fields stageNkind:
	/// 1 cleared, 0 current, 2/3 open mode, -1 locked).</summary>
	static string SelectScreen()
	{
		foreach (GameObject go in Host.SceneObjects)
		{
			if (!go || !go.active) continue;
			// The first active object carrying either select script wins, and only that one screen
			// is reported.
			MonoBehaviour script = (MonoBehaviour)go.GetComponent<StorySelect>() ?? go.GetComponent<InfinitySelect>();
			if (script == null) continue;
			bool story = script is StorySelect;
			string[] names = story ? new[] { "stage1", "stage2", "stage3", "stage4", "stage5" } : new[] { "infinity", "survival" };
			List<string> parts = new List<string>();
			for (int i = 0; i < names.Length; i++)
			{
				// This reads a private int field named by position: i = 0 reads stage1kind, and i
				// = 4 reads stage5kind.
				int kind = (int)script.GetType().GetField("stage" + (i + 1) + "kind",
					System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(script);
				// For example, kinds 1, 0 and -1 on a story screen give "stage1 cleared, stage2
				// current, stage3 locked". On the challenge screen any kind of 0 or more reads
				// "open".
				string what = kind < 0 ? "locked" : story ? (kind == 1 ? "cleared" : "current") : "open";
				parts.Add(names[i] + " " + what);
			}
			return (story ? "story select: " : "challenge select: ") + string.Join(", ", parts);
		}
		// A null result tells State to print no select line.
		return null;
	}

	static string State()
	{
		StringBuilder s = new StringBuilder();
		GameObject cam = GameObject.Find("Main Camera");
		Wave_control control = cam ? cam.GetComponent<Wave_control>() : null;
		if (control == null)
			s.AppendLine("wave: (no Wave_control in this scene)");
		else
		{
			Wave wave = control.WaveScript;
			// The cast makes this a plain reference test that ignores the engine's overloaded ==.
			// A destroyed Wave is still printed, and the implicit bool below marks it "
			// (destroyed)".
			if ((object)wave == null) s.AppendLine("wave: none");
			else s.AppendLine("wave: " + wave.GetType().Name + " GameState " + wave.GameState + (wave ? "" : " (destroyed)")
				+ " points " + wave.GetPoint + " money " + wave.GetMoney + " stones " + wave.GetPowerStone + " jewels " + wave.GetJewelStone);
		}
		string screen = SelectScreen();
		if (screen != null) s.AppendLine(screen);
		s.AppendLine("mode: gameMode " + UserInfo.gameMode + " stage " + UserInfo.stage + " wave " + UserInfo.wave
			+ " storyStage " + UserInfo.storyStage + " storyWave " + UserInfo.storyWave
			+ " infinityStage " + UserInfo.infinityStage + " infinityWave " + UserInfo.infinityWave
			+ " infinityLevel " + UserInfo.infinityLevel);
		s.AppendLine("user: money " + UserInfo.money + " point " + UserInfo.point
			+ " point_Infinity " + UserInfo.point_Infinity + " point_Survival " + UserInfo.point_Survival
			+ " levels " + UserInfo.weapon_1_Level + "/" + UserInfo.weapon_2_Level + "/" + UserInfo.weapon_3_Level + "/" + UserInfo.weapon_4_Level
			+ " maxHp " + UserInfo.maxHp + " crrHp " + UserInfo.crrHp + " healSpeed " + UserInfo.healSpeed
			+ " isBgm " + UserInfo.isBgm + " isSound " + UserInfo.isSound
			+ " x2 attack " + UserInfo.attackLevel1 + "/" + UserInfo.attackLevel2 + "/" + UserInfo.attackLevel3 + "/" + UserInfo.attackLevel4
			+ " x2 cooling " + UserInfo.coollingLevel1 + "/" + UserInfo.coollingLevel2 + "/" + UserInfo.coollingLevel3 + "/" + UserInfo.coollingLevel4);
		s.AppendLine("time: timeScale " + Time.timeScale);
		GameObject robotObject = GameObject.Find("ZROBOT");
		ZRobot robot = robotObject ? robotObject.GetComponent<ZRobot>() : null;
		// GunType is printed 1-based, and one heat time is printed per gun, joined by "/". The
		// word "overheated" appears if any gun is heating.
		s.AppendLine("zrobot: " + (robot == null ? "none" : "hp " + robot.Hp + " at " + robot.transform.position.x.ToString("0.00")
			+ " " + robot.transform.position.y.ToString("0.00") + " gun " + (robot.GunType + 1) + " heat " + string.Join("/", robot.GunHeatingTime.Select(t => t.ToString("0.0")))
			+ (robot.IsGunHeating.Any(h => h) ? " overheated" : "") + (robot.IsDefense ? " defending" : "")
			+ " stones " + robot.PowerStoneCount + " [" + string.Join(" ", robot.PowerStoneBag) + "]"));
		// The BossCount in brackets is the robot's own count, printed next to the number of
		// objects tagged BossEnemy.
		s.AppendLine("enemies: " + GameObject.FindGameObjectsWithTag("NormalEnemy").Length
			+ " bosses: " + GameObject.FindGameObjectsWithTag("BossEnemy").Length + (robot != null ? " (BossCount " + robot.BossCount + ")" : ""));
		List<string> music = new List<string>();
		foreach (GameObject go in Host.SceneObjects)
		{
			if (!go || !go.active || go.GetComponent<BGMLoop>() == null) continue;
			AudioSource source = go.audio;
			// An object with BGMLoop but no AudioSource is listed by name alone.
			music.Add(go.name + (source == null ? "" : (source.isPlaying ? " playing" : " stopped") + (source.mute ? " muted" : "")));
		}
		s.AppendLine("music: " + (music.Count == 0 ? "none" : string.Join(", ", music)));
		// The tags are made distinct, have "Untagged" removed and are sorted ordinally, so the
		// same scene always prints the same line.
		IEnumerable<string> tags = LiveColliders().Select(c => c.gameObject.tag).Where(t => t != "Untagged")
			.Distinct().OrderBy(t => t, StringComparer.Ordinal);
		// Append is used rather than AppendLine, so the output has no trailing newline; Program
		// adds one when it prints.
		s.Append("colliders: " + string.Join(" ", tags));
		return s.ToString();
	}
}
