/*
 * Collects the fixed string keys, purchase and leaderboard identifiers, and point values into one
 * place, so each setting or remote identifier has a single spelling. Nothing here runs: every
 * member is a compile-time constant, which C# copies into each place that uses it. A changed value
 * therefore takes effect only in code compiled against the new value.
 */
using UnityEngine;

public class Prefs {
	#region Constants

	//shop
	public const string AIRSTRIKE_COUNT = "air";

	public const string FACEBOOK_LIKED = "fbLiked";

	public const string ASK_ABOUT_AIRSTRIKES = "asAsk";

	/// <summary>
	/// Four purchase tiers, for 5, 10, 50 and 100 airstrikes. Each pairs by count with a price key
	/// below; for example, IAP_50AIRSTRIKES goes with IAP_50PRICE.
	/// </summary>
	public const string IAP_5AIRSTRIKES = "stupidzombies.5airstrikes3";

	public const string IAP_10AIRSTRIKES = "stupidzombies.10airstrikes2";

	public const string IAP_50AIRSTRIKES = "stupidzombies.50airstrikes3";

	public const string IAP_100AIRSTRIKES = "stupidzombies.100airstrikes2";

	public const string IAP_PUBLIC_KEY1 = "YOUR_IAP_PUBLIC_KEY_PART1";
	public const string IAP_PUBLIC_KEY2 = "YOUR_IAP_PUBLIC_KEY_PART2";
	public const string IAP_PUBLIC_KEY3 = "YOUR_IAP_PUBLIC_KEY_PART3";
	public const string IAP_PUBLIC_KEY4 = "YOUR_IAP_PUBLIC_KEY_PART4";
	public const string IAP_PUBLIC_KEY5 = "YOUR_IAP_PUBLIC_KEY_PART5";

	public const string IAP_5PRICE = "iap5price";
	public const string IAP_10PRICE = "iap10price";
	public const string IAP_50PRICE = "iap50price";
	public const string IAP_100PRICE = "iap100price";

	//levels
	public const string LEVEL_TO_LOAD = "ltl";
	public const string LEVEL_TO_LOAD_INDEX = "ltli";
	public const string THEME_TO_LOAD = "theme";
	public const string CHAPTER_NUMBER = "chapter";//chapter number for level loading process
	public const string FROM_GAME = "fromGame";
	public const string LEVEL_SCORE = "score";
	public const string LEVEL_SHOT_COUNT = "shots";
	public const string LEVEL_STAR_COUNT = "lvstars";
	
	/// <summary>
	/// Each per-theme group below repeats one name pattern for themes 1 to 4, covering unlocked
	/// levels, total score, total stars and stars needed. Code that picks a key by theme number
	/// relies on all four groups staying in step.
	/// </summary>
	public  const string THEME1_LEVELS_UNLOCKED = "thm1unlock";
	public  const string THEME2_LEVELS_UNLOCKED = "thm2unlock";
	public  const string THEME3_LEVELS_UNLOCKED = "thm3unlock";
	public  const string THEME4_LEVELS_UNLOCKED = "thm4unlock";

	public  const string THEME1_TOTAL_SCORE = "t1total";
	public  const string THEME2_TOTAL_SCORE = "t2total";
	public  const string THEME3_TOTAL_SCORE = "t3total";
	public  const string THEME4_TOTAL_SCORE = "t4total";

	public  const string THEME1_TOTAL_STARS = "t1stars";
	public  const string THEME2_TOTAL_STARS = "t2stars";
	public  const string THEME3_TOTAL_STARS = "t3stars";
	public  const string THEME4_TOTAL_STARS = "t4stars";
	
	public const string THEME_PANEL = "thmpanel";

	public const string THEME1_STARS_NEED = "t1needed";
	public const string THEME2_STARS_NEED = "t2needed";
	public const string THEME3_STARS_NEED = "t3needed";
	public const string THEME4_STARS_NEED = "t4needed";



	//score
	public const int SCORE_ZOMBIE = 1000;
	public const int SCORE_ZOMBIE_HEADSHOT = 2000;
	public const int SCORE_ZOMBIE_OBJECTHIT = 1500;
	public const int SCORE_EXTRA_BULLET = 3000;
	public const int SCORE_CRATE = 250;


	//gamecenter

	public const string THEME1_NAME = "theme_1";
	public const string THEME2_NAME = "theme_2";
	public const string THEME3_NAME = "theme_3";
	public const string THEME4_NAME = "theme_4";

	public const string GAMECENTER_LEADERBOARD = "gcleaderboard";
	//ch1
	public const string THEME1_GAMECENTER_LEADERBOARD = "655584";
	public const string THEME2_GAMECENTER_LEADERBOARD = "655594";
	public const string THEME3_GAMECENTER_LEADERBOARD = "655604";
	public const string THEME4_GAMECENTER_LEADERBOARD = "655614";
	//ch2
	public const string THEME1_CH2_GAMECENTER_LEADERBOARD = "655624";//1st theme for second chapter
	public const string THEME2_CH2_GAMECENTER_LEADERBOARD = "666646";//2nd theme for second chapter
	public const string THEME3_CH2_GAMECENTER_LEADERBOARD = "695856";//3rd theme for second chapter
	public const string THEME4_CH2_GAMECENTER_LEADERBOARD = "715627";//4th theme for second chapter
	//ch3
	public const string THEME1_CH3_GAMECENTER_LEADERBOARD = "938426";//1st theme for third chapter
	public const string THEME2_CH3_GAMECENTER_LEADERBOARD = "938436";//2nd theme for third chapter
	public const string THEME3_CH3_GAMECENTER_LEADERBOARD = "938456";//3rd theme for third chapter
	public const string THEME4_CH3_GAMECENTER_LEADERBOARD = "938466 ";//4th theme for third chapter

	/// <summary>
	/// A single board spanning every chapter and theme, kept apart from the twelve per-theme boards
	/// above.
	/// </summary>
	public const string TOTAL_GAMECENTER_LEADERBOARD = "656856"; 
	#endregion
	//other
	public const string APPLEADS_REGISTER_COUNTER = "appleadsRegCount";
	public const string APPLEADS_AD_COUNTER = "appleadsAdCount";
}
