/*
 * Saves and loads the player's progress as a plain text file under Unity's persistent data path.
 * The file holds 60 integers from the static UserInfo fields, one per line. FileWrite emits them
 * in a fixed order and FileRead assigns them back in the same order, so a line's position is its
 * only key. IsUserFileExisting reports whether a save exists, and it returns true after any
 * FileRead call, since FileRead creates an empty file when none is present.
 */
using UnityEngine;

using System.IO;



/// <summary>
/// All members are static, so callers use them without an instance attached to a GameObject.
/// </summary>
public class HSFile : MonoBehaviour {


	//DataFile
	public static void FileRead(){

		// The same path is built in all three methods, so renaming the file means changing each of
		// them.
		string filePath = Application.persistentDataPath + "/User.ihs";

		// OpenOrCreate makes a missing file empty instead of failing. ReadLine then returns null
		// for every line and Convert.ToInt32(null) yields 0, so every field is reset to 0.
		FileStream fs = new FileStream( filePath,  FileMode.OpenOrCreate, FileAccess.Read );
		// UTF-8 matches the writer, and the reader skips the byte-order mark that the writer puts
		// at the start.
		StreamReader sReader = new StreamReader( fs, System.Text.Encoding.UTF8 );

		sReader.BaseStream.Seek( 0, SeekOrigin.Begin );	//파일 시작 위치로 설정
		// Fields are read in exactly the order FileWrite writes them, so inserting, removing or
		// reordering one on either side shifts every later value into the wrong field. A line that
		// is not an integer throws a FormatException.
		UserInfo.money = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.point = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.point_Infinity = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.point_Survival = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.point_Infinity_Best = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.point_Survival_Best = System.Convert.ToInt32(sReader.ReadLine());

		UserInfo.gameMode = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.stage = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.wave = System.Convert.ToInt32(sReader.ReadLine());

		UserInfo.storyStage = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.storyWave = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.infinityStage = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.infinityWave = System.Convert.ToInt32(sReader.ReadLine());

		UserInfo.maxHp = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.crrHp = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.hp_level = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.healSpeed = System.Convert.ToInt32(sReader.ReadLine());

		UserInfo.weapon_1_Level = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.weapon_2_Level = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.weapon_3_Level = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.weapon_4_Level = System.Convert.ToInt32(sReader.ReadLine());

		UserInfo.coollingLevel1 = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.attackLevel1 = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.coollingLevel2 = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.attackLevel2 = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.coollingLevel3 = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.attackLevel3 = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.coollingLevel4 = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.attackLevel4 = System.Convert.ToInt32(sReader.ReadLine());

		UserInfo.infinityLevel = System.Convert.ToInt32(sReader.ReadLine());

		UserInfo.isSound = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.isBgm = System.Convert.ToInt32(sReader.ReadLine());


		UserInfo.ach_gun1_fire_count = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.ach_gun2_fire_count = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.ach_gun3_fire_count = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.ach_gun4_fire_count = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.ach_booster_kill_count = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.ach_landrobot_kill_count = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.ach_marine_kill_count = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.ach_ninja_kill_count = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.ach_skyrobot_kill_count = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.ach_terminator_kill_count = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.ach_gun3_kill_count = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.ach_shield_defense_hp = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.ach_push_enemy_count = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.ach_powerstone_count = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.ach_Hp_Full_end = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.ach_Hp_Under100_end = System.Convert.ToInt32(sReader.ReadLine());

		UserInfo.blank1 = System.Convert.ToInt32(sReader.ReadLine());

		UserInfo.blank2 = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.blank3 = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.blank4 = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.blank5 = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.blank6 = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.blank7 = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.blank8 = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.blank9 = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.blank10 = System.Convert.ToInt32(sReader.ReadLine());
		UserInfo.blank11 = System.Convert.ToInt32(sReader.ReadLine());
		// A file with fewer lines than fields leaves the missing ones at 0 through the
		// null-to-zero conversion. For example, a file that ends after 59 lines sets blank12 to 0.
		UserInfo.blank12 = System.Convert.ToInt32(sReader.ReadLine());

		sReader.Close();
		fs.Close();
		
	}
	
	/// <summary>
	/// Writes the 60 values in the order FileRead expects, replacing the previous save.
	/// </summary>
	public static void FileWrite(){
		
		string filePath = Application.persistentDataPath + "/User.ihs";
		
		// FileMode.Create truncates an existing file, so each call rewrites the save in full and
		// never appends.
		FileStream fs = new FileStream( filePath,  FileMode.Create, FileAccess.Write );
		StreamWriter sWriter = new StreamWriter( fs, System.Text.Encoding.UTF8 );
		
		// Each value goes on its own line and must print as an integer, because FileRead parses
		// every line with Convert.ToInt32.
		sWriter.WriteLine(UserInfo.money);
		sWriter.WriteLine(UserInfo.point);
		sWriter.WriteLine(UserInfo.point_Infinity);
		sWriter.WriteLine(UserInfo.point_Survival);
		sWriter.WriteLine(UserInfo.point_Infinity_Best);
		sWriter.WriteLine(UserInfo.point_Survival_Best);

		sWriter.WriteLine(UserInfo.gameMode);
		sWriter.WriteLine(UserInfo.stage);
		sWriter.WriteLine(UserInfo.wave);

		sWriter.WriteLine(UserInfo.storyStage);
		sWriter.WriteLine(UserInfo.storyWave);
		sWriter.WriteLine(UserInfo.infinityStage);
		sWriter.WriteLine(UserInfo.infinityWave);

		// maxHp is written before crrHp, matching the read order, and is not clamped.
		sWriter.WriteLine(UserInfo.maxHp);
		//예외 처리: 체력에 음수 값이 들어가는 오류 수정 
		if(UserInfo.crrHp<0){
			// The clamp changes UserInfo.crrHp in memory, not only the saved copy. For example,
			// -15 becomes 0 both in the file and in the running game.
			UserInfo.crrHp=0;
		}
		sWriter.WriteLine(UserInfo.crrHp);
		sWriter.WriteLine(UserInfo.hp_level);
		sWriter.WriteLine(UserInfo.healSpeed);

		sWriter.WriteLine(UserInfo.weapon_1_Level);
		sWriter.WriteLine(UserInfo.weapon_2_Level);
		sWriter.WriteLine(UserInfo.weapon_3_Level);
		sWriter.WriteLine(UserInfo.weapon_4_Level);

		sWriter.WriteLine(UserInfo.coollingLevel1);
		sWriter.WriteLine(UserInfo.attackLevel1);
		sWriter.WriteLine(UserInfo.coollingLevel2);
		sWriter.WriteLine(UserInfo.attackLevel2);
		sWriter.WriteLine(UserInfo.coollingLevel3);
		sWriter.WriteLine(UserInfo.attackLevel3);
		sWriter.WriteLine(UserInfo.coollingLevel4);
		sWriter.WriteLine(UserInfo.attackLevel4);

		sWriter.WriteLine(UserInfo.infinityLevel);

		sWriter.WriteLine(UserInfo.isSound);
		sWriter.WriteLine(UserInfo.isBgm);

		//achievements
		sWriter.WriteLine(UserInfo.ach_gun1_fire_count);
		sWriter.WriteLine(UserInfo.ach_gun2_fire_count);
		sWriter.WriteLine(UserInfo.ach_gun3_fire_count);
		sWriter.WriteLine(UserInfo.ach_gun4_fire_count);
		sWriter.WriteLine(UserInfo.ach_booster_kill_count);
		sWriter.WriteLine(UserInfo.ach_landrobot_kill_count);
		sWriter.WriteLine(UserInfo.ach_marine_kill_count);
		sWriter.WriteLine(UserInfo.ach_ninja_kill_count);
		sWriter.WriteLine(UserInfo.ach_skyrobot_kill_count);
		sWriter.WriteLine(UserInfo.ach_terminator_kill_count);
		sWriter.WriteLine(UserInfo.ach_gun3_kill_count);
		sWriter.WriteLine(UserInfo.ach_shield_defense_hp);
		sWriter.WriteLine(UserInfo.ach_push_enemy_count);
		sWriter.WriteLine(UserInfo.ach_powerstone_count);
		sWriter.WriteLine(UserInfo.ach_Hp_Full_end);
		sWriter.WriteLine(UserInfo.ach_Hp_Under100_end);
		
		// The blank fields are still written so the line count stays matched to FileRead.
		sWriter.WriteLine(UserInfo.blank1);

		sWriter.WriteLine(UserInfo.blank2);
		sWriter.WriteLine(UserInfo.blank3);
		sWriter.WriteLine(UserInfo.blank4);
		sWriter.WriteLine(UserInfo.blank5);
		sWriter.WriteLine(UserInfo.blank6);
		sWriter.WriteLine(UserInfo.blank7);
		sWriter.WriteLine(UserInfo.blank8);
		sWriter.WriteLine(UserInfo.blank9);
		sWriter.WriteLine(UserInfo.blank10);
		sWriter.WriteLine(UserInfo.blank11);
		sWriter.WriteLine(UserInfo.blank12);
		
		sWriter.Flush();
		sWriter.Close();
		fs.Close();	//ralaction flow : Open-Write-Flush-Close
		
	}
	/// <summary>
	/// Checks only that the file exists, not that it has all 60 lines or valid numbers.
	/// </summary>
	public static bool IsUserFileExisting(){
		
		string filePath = Application.persistentDataPath + "/User.ihs";

		return System.IO.File.Exists(filePath);
		
	}



}
