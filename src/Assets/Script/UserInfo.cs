/*
 * Holds the player's profile as static fields shared by every scene without an instance. initUser
 * either loads the profile with HSFile.FileRead or seeds first-run defaults and writes them.
 * ResetUserInfo restarts progress and scores but leaves upgrade levels, achievement counters,
 * maxHp and the sound flags untouched.
 */
using UnityEngine;

public class UserInfo : MonoBehaviour {
	
	/// <summary>
	/// The 0 holds only until initUser runs; a new profile starts with 1000.
	/// </summary>
	public static int money=0;
	
	public static int point;
	public static int point_Infinity;
	public static int point_Survival;
	public static int point_Infinity_Best;
	public static int point_Survival_Best;

	public static int gameMode;
	public static int stage;
	public static int wave;
	public static int storyStage;
	public static int storyWave;
	
	public static int infinityStage;
	public static int infinityWave;
	
	
	public static int maxHp;
	public static int crrHp;
	public static int hp_level;
	public static int healSpeed;
	
	public static int weapon_1_Level;
	public static int weapon_2_Level;
	public static int weapon_3_Level;
	public static int weapon_4_Level;
	
	public static int coollingLevel1;
	public static int attackLevel1;
	
	public static int coollingLevel2;
	public static int attackLevel2;
	
	public static int coollingLevel3;
	public static int attackLevel3;
	
	public static int coollingLevel4;
	public static int attackLevel4;
	
	public static int infinityLevel;
	
	/// <summary>
	/// Stored as ints; the menu treats 1 as on and any other value as off.
	/// </summary>
	public static int isSound;
	public static int isBgm;
		
	public static int ach_gun1_fire_count;
	public static int ach_gun2_fire_count;
	public static int ach_gun3_fire_count;
	public static int ach_gun4_fire_count;
	public static int ach_booster_kill_count;
	public static int ach_landrobot_kill_count;
	public static int ach_marine_kill_count;
	public static int ach_ninja_kill_count;
	public static int ach_skyrobot_kill_count;
	public static int ach_terminator_kill_count;
	public static int ach_gun3_kill_count;
	public static int ach_shield_defense_hp;
	public static int ach_push_enemy_count;
	public static int ach_powerstone_count;
	public static int ach_Hp_Full_end;
	public static int ach_Hp_Under100_end;
	
	
	public static int blank1;
	public static int blank2;
	public static int blank3;
	public static int blank4;
	public static int blank5;
	public static int blank6;
	public static int blank7;
	public static int blank8;
	public static int blank9;
	public static int blank10;
	public static int blank11;
	public static int blank12;
	
	public static int survivalLevel;
		
	public static bool isPause;
	
	
	
	/// <summary>
	/// Call before reading any field. On first run every field except isPause and survivalLevel
	/// gets a default (1000 money and HP, level 1 for upgrades, infinityLevel 2, 0 for counters and
	/// blanks), and the result is written with HSFile.FileWrite.
	/// </summary>
	public static void initUser(){
		if(HSFile.IsUserFileExisting()) {
			HSFile.FileRead();
			
		} else {
			money=1000;
			point=0;
			point_Infinity=0;
			point_Survival=0;
			point_Infinity_Best=0;
			point_Survival_Best=0;
			
			gameMode=GlobalValue.GAME_MODE_ARCADE;
			stage=1;
			wave=1;
			
			storyStage=1;
			storyWave=1;
			
			infinityStage=1;
			infinityWave=1;
			
			maxHp=1000;
			crrHp=1000;
			hp_level=1;
			healSpeed=1;
			
			weapon_1_Level=1;
			weapon_2_Level=1;
			weapon_3_Level=1;
			weapon_4_Level=1;
			coollingLevel1=1;
			attackLevel1=1;
			coollingLevel2=1;
			attackLevel2=1;
			coollingLevel3=1;
			attackLevel3=1;
			coollingLevel4=1;
			attackLevel4=1;
			
			infinityLevel=2;
			
			isSound=1;
			isBgm=1;
			
			ach_gun1_fire_count=0;
			ach_gun2_fire_count=0;
			ach_gun3_fire_count=0;
			ach_gun4_fire_count=0;
			ach_booster_kill_count=0;
			ach_landrobot_kill_count=0;
			ach_marine_kill_count=0;
			ach_ninja_kill_count=0;
			ach_skyrobot_kill_count=0;
			ach_terminator_kill_count=0;
			ach_gun3_kill_count=0;
			ach_shield_defense_hp=0;
			ach_push_enemy_count=0;
			
			ach_powerstone_count=0;
			ach_Hp_Full_end=0;
			ach_Hp_Under100_end=0;
			
			blank1=0;
			blank2=0;
			blank3=0;
			blank4=0;
			blank5=0;
			blank6=0;
			blank7=0;
			blank8=0;
			blank9=0;
			blank10=0;
			blank11=0;
			blank12=0;
			
			HSFile.FileWrite();
		}
	}
	
	/// <summary>
	/// Money and current HP are only raised to a floor of 1000: money 250 becomes 1000 while 5000
	/// stays 5000, and crrHp 400 becomes 1000 whatever maxHp is. The best scores are zeroed along
	/// with the current ones, and the result is saved at the end.
	/// </summary>
	public static void ResetUserInfo(){
		if(money<1000){
			money=1000;
		}
		
		point=0;
		point_Infinity=0;
		point_Survival=0;
		point_Infinity_Best=0;
		point_Survival_Best=0;
				
		gameMode=GlobalValue.GAME_MODE_ARCADE;
		stage=1;
		wave=1;
			
		storyStage=1;
		storyWave=1;
			
		infinityStage=1;
		infinityWave=1;
	
		if(crrHp<1000) {
			crrHp=1000;
		}
		
		// Back to the same value a new profile starts with.
		infinityLevel=2;
		
		blank1=0;
		blank2=0;
		blank3=0;
		blank4=0;
		blank5=0;
		blank6=0;
		blank7=0;
		blank8=0;
		blank9=0;
		blank10=0;
		blank11=0;
		blank12=0;

		HSFile.FileWrite();
	}
}
