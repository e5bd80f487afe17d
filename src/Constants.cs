/*
 * Holds the game's fixed settings and a few pieces of shared runtime state in one class that other
 * scripts read directly. The settings cover store product ids and payouts, achievement,
 * leaderboard and ad ids, level and challenge tables, prices, damage and health figures, and sound
 * and tutorial indices. Most values are const or static readonly, but several fields are plain
 * mutable statics, so any script can change them for every reader. The tables are plain arrays
 * read by position, so their order matters as much as their values.
 */
using UnityEngine;

public class Constants 
{	
	#region InAppPurchase
	public const string INAPP_KEY = "YOUR_GOOGLE_PLAY_LICENSE_KEY";


	/// <summary>
	/// Currency code for store prices, in ISO 4217 form.
	/// </summary>
	public const string INAPP_CURRENCY = "USD"; 
	/// <summary>
	/// Tells a purchase which wallet to credit; the combined value covers packages that pay both
	/// coins and gems.
	/// </summary>
	public const string CURRENCY_TYPE = "COINSGEMS";
	public const string CURRENCY_TYPE_COIN = "COINS";
	public const string CURRENCY_TYPE_GEMS = "GEMS";

	/// <summary>
	/// Store product identifiers; each PACKAGE_n here is paired by its suffix with a
	/// PACKAGE_n_COINS_AMOUNT and a PACKAGE_n_GEMS_AMOUNT below.
	/// </summary>
	public const string PACKAGE_1 = "com.brilaro.mermaid.coins2000";
	public const string PACKAGE_2 = "com.brilaro.mermaid.coins2500gems8";
	public const string PACKAGE_3 = "com.brilaro.mermaid.coins6500";
	public const string PACKAGE_4 = "com.brilaro.mermaid.gems35";
	public const string PACKAGE_5 = "com.brilaro.mermaid.coins7500gems45";
	public const string PACKAGE_VGP = "com.brilaro.mermaid.vgpseatreasure";
	public const string PACKAGE_UNLOCK_ALL_PLAYERS = "com.brilaro.angry.shark2016.unlockall";
	
	/// <summary>
	/// Coins credited per package, read with the gem amounts at the same suffix: PACKAGE_2 pays
	/// 2500 coins plus 8 gems, while PACKAGE_4 pays 0 coins and only 35 gems.
	/// </summary>
	public const int PACKAGE_1_COINS_AMOUNT = 2000;
	public const int PACKAGE_2_COINS_AMOUNT = 2500;
	public const int PACKAGE_3_COINS_AMOUNT = 6000;
	public const int PACKAGE_4_COINS_AMOUNT = 0;
	public const int PACKAGE_5_COINS_AMOUNT = 7500;
	public const int PACKAGE_VGP_COINS_AMOUNT = 7500;

	public const int PACKAGE_1_GEMS_AMOUNT = 0;
	public const int PACKAGE_2_GEMS_AMOUNT = 8;
	public const int PACKAGE_3_GEMS_AMOUNT = 0;
	public const int PACKAGE_4_GEMS_AMOUNT = 35;
	public const int PACKAGE_5_GEMS_AMOUNT = 45;
	public const int PACKAGE_VGP_GEMS_AMOUNT = 45;

	public const int TWITTER_SHARE_REWARD = 1;
	#endregion

	#region AchievementsAndLeaderboards
	/// <summary>
	/// Achievement ids, each matched by name to an ACID...COMPLETEDREWARD amount further down, such
	/// as ACIDRIDER with ACIDRIDERCOMPLETEDREWARD = 5.
	/// </summary>
	public const string ACIDFBFAN = "YOUR_ACHIEVEMENT_ID_FBFAN";
	public const string ACIDSUPPORTER = "YOUR_ACHIEVEMENT_ID_SUPPORTER";
	public const string ACIDTWITTERANNOUNCER = "YOUR_ACHIEVEMENT_ID_TWITTERANNOUNCER";
	public const string ACIDRIDER = "YOUR_ACHIEVEMENT_ID_RIDER";
	public const string ACIDDRIVER = "YOUR_ACHIEVEMENT_ID_DRIVER";
	public const string ACIDPARKER = "YOUR_ACHIEVEMENT_ID_PARKER";
	public const string ACIDBUSMAN = "YOUR_ACHIEVEMENT_ID_BUSMAN";
	public const string ACIDHONKER = "YOUR_ACHIEVEMENT_ID_HONKER";
	public const string ACIDLASHER = "YOUR_ACHIEVEMENT_ID_LASHER";
	public const string ACIDCHAUFFEUR = "YOUR_ACHIEVEMENT_ID_CHAUFFEUR";
	public const string ACIDCABBY = "YOUR_ACHIEVEMENT_ID_CABBY";
	public const string ACIDTHIRLLLOVER = "YOUR_ACHIEVEMENT_ID_THRILLLOVER";
	public const string ACIDMASTERBLASTER = "";
	public const string ACIDTURNKEY = "";
	public const string ACIDEXPLORER = "YOUR_ACHIEVEMENT_ID_EXPLORER";
	public const string ACIDSHOPPINGKING = "";
	public const string ACIDALLOUT = "";
	public const string ACIDMANOFMEANS = "YOUR_ACHIEVEMENT_ID_MANOFMEANS";
	public const string LIDTHEBENEFACTOR = "YOUR_LEADERBOARD_ID_THEBENEFACTOR";
	public const string LIDMASTERBLASTER = "YOUR_LEADERBOARD_ID_MASTERBLASTER";
	public const string LEADERBOARD_ID = "YOUR_LEADERBOARD_ID";
	#endregion

	#region AdIds
	/// <summary>
	/// Ad unit ids come in iOS and Android pairs, so callers must pick by platform.
	/// </summary>
	public const string INTERSTITIAL_ID_IOS = "YOUR_INTERSTITIAL_ID_IOS";
	public const string INTERSTITIAL_ID_ANDROID = "YOUR_INTERSTITIAL_ID_ANDROID";

	public const string VIDEO_ID_ANDROID = "YOUR_VIDEO_ID_ANDROID";
	public const string VIDEO_ID_IOS = "YOUR_VIDEO_ID_IOS";

	public const string CROSSPROMOTION_ID_ANDROID = "YOUR_CROSSPROMOTION_ID_ANDROID";
	public const string CROSSPROMOTION_ID_IOS = "YOUR_CROSSPROMOTION_ID_IOS";

	public const string REWARDED_VIDEO_ID_ANDROID = "YOUR_REWARDED_VIDEO_ID_ANDROID";
	public const string REWARDED_VIDEO_ID_IOS = "YOUR_REWARDED_VIDEO_ID_IOS";
	/// <summary>
	/// Both platforms share one rewarded zone name, so either constant gives the same string.
	/// </summary>
	public const string REWARDED_ADS_ID_ANDROID = "rewardedVideoZone";
	public const string REWARDED_ADS_ID_IOS = "rewardedVideoZone";

	public const string BANNER_ID_IOS = "";
	public const string BANNER_ID_ANDROID = "";

	#endregion

	/// <summary>
	/// Mutable and static, so one count is shared by every script in the running game and starts
	/// again at 0 on each launch, as this class never stores it.
	/// </summary>
	public static int AdsCounter = 0;
	//Twitter
	public const string twitter_consumer_key = "YOUR_TWITTER_CONSUMER_KEY";
	public const string twitter_secret_key = "YOUR_TWITTER_SECRET_KEY";
	//URLs
	public const string GAME_BUNDLE_ID = "com.brilaro.shark.io";
	public const string FACEBOOK_LINK = "http://www.facebook.com/000000000000000";
	public const string TWITTER_LINK = "http://www.twitter.com/ExampleStudio";
	public const string AMAZON_RATEUS_LINK = "amzn://apps/android?p=com.brilaro.shark.io";
	//iOS7AppStoreURLFormat & iOSAppStoreURLFormat are used for ios rate us panel
	public const string iOS7AppStoreURLFormat = "itms-apps://itunes.apple.com/app/idYOUR_APP_STORE_ID?at=YOUR_AFFILIATE_TOKEN";
	public const string iOSAppStoreURLFormat = "itms-apps://ax.itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?type=Purple+Software&id=YOUR_APP_STORE_ID";
	public const string ANDROID_RATEUS_LINK = "market://details?id=com.brilaro.shark.io";

	//Skip Level
	public const int COINS_TO_SKIP_LEVEL = 50;
	
	//Level complete reward
	public const int LEVEL_COMPLETE_REWARD = 5000;

	//Scenes
	public const string SCENE_EPISODE1 = "Killer_Whale_Sim2";
	/// <summary>
	/// All three episode constants name the same scene, so any episode choice loads one scene.
	/// </summary>
	public const string SCENE_EPISODE2 = "Killer_Whale_Sim2";
	public const string SCENE_EPISODE3 = "Killer_Whale_Sim2";
	public const string SCENE_MENU = "MenuScene";
	/// <summary>
	/// Equal to TOTAL_LEVELS, so a single episode spans all 18 levels.
	/// </summary>
	public const int levelsPerEpisode = 18;
	/// <summary>
	/// Shared runtime flag rather than a setting; it starts false and stays false until some script
	/// sets it.
	/// </summary>
	public static bool isIntroVideoEnded = false;
	public const int TOTAL_LEVELS = 18;
	public const string tweetText = "Play as an ancient ocean predator scouring the deep blue for preys from @brilaro http://short.example/game $tapm";
	/// <summary>
	/// Five tutorial steps in Unity rich text, read by step index 0 to 4; the size tags need a Text
	/// component with rich text enabled.
	/// </summary>
	public static readonly string[] TUTORIAL_DESCRIPTION = new string[] {"<size=60>Tutorial:</size>\n<size=50>Move forward towards\ncheckpoint.</size>" , "<size=60>Tutorial:</size>\n<size=50>Move upwards towards\ncheckpoint.</size>", "<size=60>Tutorial:</size>\n<size=50>Move downwards towards\ncheckpoint.</size>", "<size=60>Tutorial:</size>\n<size=50>Press attack button to\nexecute melee attack.</size>", "<size=60>Tutorial:</size>\n<size=50>Go near the item to\ncollect it.</size>" };

	/// <summary>
	/// Reward amounts matched by name to the achievement ids above; several are 0, so those
	/// achievements pay nothing.
	/// </summary>
	public const int ACIDFBFANCOMPLETEDREWARD = 10;
	public const int ACIDSUPPORTERCOMPLETEDREWARD = 10;
	public const int ACIDTWITTERANNOUNCERCOMPLETEDREWARD = 10;
	public const int ACIDRIDERCOMPLETEDREWARD = 5;
	public const int ACIDDRIVERCOMPLETEDREWARD = 10;
	public const int ACIDPARKERCOMPLETEDREWARD = 20;
	public const int ACIDBUSMANCOMPLETEDREWARD = 40;
	public const int ACIDHONKERCOMPLETEDREWARD = 5;
	public const int ACIDLASHERCOMPLETEDREWARD = 10;
	public const int ACIDCHAUFFEURCOMPLETEDREWARD = 15;
	public const int ACIDCABBYCOMPLETEDREWARD = 20;
	public const int ACIDTHIRLLLOVERCOMPLETEDREWARD = 0;
	public const int ACIDMASTERBLASTERCOMPLETEDREWARD = 50;
	public const int ACIDTURNKEYCOMPLETEDREWARD = 75;
	public const int ACIDEXPLORERCOMPLETEDREWARD = 0;
	public const int ACIDSHOPPINGKINGCOMPLETEDREWARD = 50;
	public const int ACIDALLOUTCOMPLETEDREWARD = 75;
	public const int ACIDMANOFMEANSCOMPLETEDREWARD = 0;

	public const string PUBLISHER_ID = "YOUR_PUBLISHER_ID";
	public const string ANDROID_APP_TOKEN_PLAY_HAVEN = "YOUR_ANDROID_APP_TOKEN";
	public const string ANDROID_APP_SECRET_PLAY_HAVEN = "YOUR_ANDROID_APP_SECRET";
	public const string IOS_APP_TOKEN_PLAY_HAVEN = "YOUR_IOS_APP_TOKEN";
	public const string IOS_APP_SECRET_PLAY_HAVEN = "YOUR_IOS_APP_SECRET";

	/// <summary>
	/// Literal object names and tags compared by string, so the scene objects must carry exactly
	/// these values.
	/// </summary>
	public const string EMPTY_BODY = "EmptyBody";
	public const string CAMERA_COLLIDER = "CameraCollider";

	//Things to interact
	public const int PLAYER_TOTAL_HEALTH = 100;
	/// <summary>
	/// With PLAYER_TOTAL_HEALTH at 100, a health of 100 drops to 0 after 100 / 5 = 20 hits at this
	/// amount.
	/// </summary>
	public const int BITE_ATTACK_DAMAGE = 5;

	public const int REWARDED_VIDEO_COINS_AWARD = 200;

	//Attack Range
	
	public const int VISIBLE_RANGE = 80;
	/// <summary>
	/// Ranges nest from the widest to the narrowest: detection 110 beyond visibility 80, then
	/// attack 17 and the shark attack range 12.
	/// </summary>
	public const int DETECTION_RANGE = 110;
	public const int ATTACK_RANGE = 17;
	public const int SHARK_ATTACK_RANGE = 12;

	//Level Structure
	public const string DEFAULT_SPAWN_POS = "DefaultPosition";

	//LevelNames
	public const string LEVEL_ONE = "Level_One";
	/// <summary>
	/// Level object names matched by exact string, so renaming a level object in a scene breaks its
	/// lookup.
	/// </summary>
	public const string LEVEL_TWO = "Level_Two";
	public const string LEVEL_THREE = "Level_Three";
	public const string LEVEL_FOUR = "Level_Four";
	public const string LEVEL_FIVE = "Level_Five";
	public const string LEVEL_SIX = "Level_Six";
	public const string LEVEL_SEVEN = "Level_Seven";
	public const string LEVEL_EIGHT = "Level_Eight";
	public const string LEVEL_NINE = "Level_Nine";
	public const string LEVEL_TEN = "Level_Ten";
	public const string LEVEL_ELEVEN = "Level_Eleven";
	public const string LEVEL_TWELEVE = "Level_Twelfth";
	public const string LEVEL_THIRTEEN = "Level_Thirteen";
	public const string LEVEL_FOURTEEN = "Level_Fourteen";
	public const string LEVEL_FIFTEEN = "Level_Fifteen";
	public const string LEVEL_SIXTEEN = "Level_Sixteen";
	public const string LEVEL_SEVENTEEN = "Level_Seventeen";
	public const string LEVEL_EIGHTEEN = "Level_Eighteen";
	public const string LEVEL_NINETEEN = "Level_Nineteen";

	public const string IGNORE_COLLIDER = "ignore_Collider";

	/// <summary>
	/// Goal kinds for a level; the members take the values 0 to 4 in order.
	/// </summary>
	public enum LevelType{
		HUMAN_KILLING,
		BOAT_DESTRUCTION,
		ANIMAL_KILLING,
		DOLPHIN_EATING,
		POINT_SCORING


	}

	/// <summary>
	/// A table with a single row of 18 columns, read as [0, levelIndex] with a zero-based index
	/// (see LEVEL_1_ID and the rest), e.g. [0, 9] is 7, the boat count for the tenth level. It must
	/// stay declared above LEVEL_DESCRIPTION, because static initializers run in text order and
	/// that array reads this one.
	/// </summary>
	public static int[,] totalFoodPerLevel = 	  new int[,] { 
		{1,2,1,0,1,
		4,4,0,4,7,
		2,0,7,4,10,
		0,15,0}
	};
	/// <summary>
	/// Target points per level, 18 entries read by zero-based level index; most are 0, and e.g.
	/// index 7 needs 90.
	/// </summary>
	public static readonly int[] LevelTargetPoints = 	  new int[] { 
		0,0,0,40,0,
		0,0,90,0,0,
		0,120,0,0,0,
		150,0,170
	};

	#region Coin And Gems
	//Number of Different Coins
	public const int COIN_BROZE_CURRENCY = 10;
	/// <summary>
	/// Currency value of each coin tier; a gem is worth 1.
	/// </summary>
	public const int COIN_GOLD_CURRENCY = 15;
	public const int COIN_PLATINUM_CURRENCY = 30;
	public const int GEM_CURRENCY = 1;

	//Level Specific Number of these coins
	public const int TOTAL_BRONZE_COINS = 6;
	/// <summary>
	/// Pickups placed per level. If each pickup pays its tier value, collecting all of them gives 6
	/// × 10 + 4 × 15 + 3 × 30 = 210 coins plus 3 gems.
	/// </summary>
	public const int TOTAL_GOLD_COINS = 4;
	public const int TOTAL_PLATINUM_COINS = 3;
	public const int TOTAL_GEMS = 3;

	/// <summary>
	/// Mesh object names looked up by string on coin prefabs.
	/// </summary>
	public const string COIN_MESH = "pCylinder1";
	public const string COIN_SPARKLE_MESH = "pPlane1";
#endregion

	#region MoreHints
	/// <summary>
	/// A hint purchase grants 3 hints for a price of 2.
	/// </summary>
	public const int HINT_ON_PURCHASE = 3;
	public const int HINT_PRICE = 2;
	#endregion

	#region soundTypes
	/// <summary>
	/// Indices into separate sound lists, so equal numbers across groups (SOUND_COIN_1, SOUND_MALE
	/// and SOUND_BOAT_HIT are all 0) point into different lists.
	/// </summary>
	public const int SOUND_COIN_1 = 0;
	public const int SOUND_COIN_2 = 1;
	public const int SOUND_COIN_3 = 2;
	public const int SOUND_GEM = 3;
	public const int SOUND_MALE = 0;
	public const int SOUND_FEMALE = 1;
	public const int SOUND_BOAT_HIT = 0;
	public const int SOUND_LEVEL_FAIL = 0;
	public const int SOUND_LEVEL_COMPLETE = 1;
	#endregion

	#region Health
	//Health of things
	public const int SHARK_HEALTH = 30;
	/// <summary>
	/// At BITE_ATTACK_DAMAGE 5, a shark (30) takes 6 bites and a killer whale (40) takes 8.
	/// </summary>
	public const int KILLER_WHALE_HEALTH = 40;

	//Damage to be Inflicted
	public const int SHARK_DAMAGE_AMOUNT = 1;
	/// <summary>
	/// Damage dealt to the player; if subtracted from PLAYER_TOTAL_HEALTH 100, a boss hit of 8
	/// needs 13 hits, since 12 hits leave 4.
	/// </summary>
	public const int SHARK_BOSS_DAMAGE_AMOUNT = 8;
	public const int KILLER_WHALE_DAMAGE = 5;
	public const int JELLY_FISH_DAMAGE_AMOUNT = 3;
	#endregion
	
	#region LevelIndexes
	/// <summary>
	/// Zero-based level indices, so LEVEL_n_ID is n − 1 and stays within the 18 columns of
	/// totalFoodPerLevel.
	/// </summary>
	public const int LEVEL_1_ID = 0; 
	public const int LEVEL_2_ID = 1;
	public const int LEVEL_3_ID = 2; 
	public const int LEVEL_4_ID = 3; 
	public const int LEVEL_5_ID = 4; 
	public const int LEVEL_6_ID = 5;
	public const int LEVEL_7_ID = 6; 
	public const int LEVEL_8_ID = 7; 
	public const int LEVEL_9_ID = 8; 
	public const int LEVEL_10_ID = 9; 
	public const int LEVEL_11_ID = 10; 
	public const int LEVEL_12_ID = 11;
	public const int LEVEL_13_ID = 12; 
	public const int LEVEL_14_ID = 13; 
	public const int LEVEL_15_ID = 14; 
	public const int LEVEL_16_ID = 15; 
	public const int LEVEL_17_ID = 16; 
	public const int LEVEL_18_ID = 17;
	#endregion

	#region TutorialIndexes
	/// <summary>
	/// Step indices within each tutorial's own sequence, so several tutorials can share 0 without
	/// clashing.
	/// </summary>
	public const int TUTORIAL_JOYSTICK_ID = 0;
	public const int TUTORIAL_ATTACK_BTN_ID = 0;
	public const int TUTORIAL_ATTACK_POP_UP_ID = 1;
	public const int TUTORIAL_ATTACK_HIDE_ID = 2;
	public const int TUTORIAL_BOAT_ATTACK_POP_UP_ID = 1;
	public const int TUTORIAL_BOAT_ATTACK_HIDE_ID = 2;
	public const int TUTORIAL_VERTICAL_NAVIGATION_ID = 0;
	public const int TUTORIAL_RADAR_ID = 0;
	public const int TUTORIAL_JUMP_ID = 0;
	#endregion

	#region Challenges
	/// <summary>
	/// Challenge tables below are indexed [area][challenge]; each has 11 area rows, and the rows
	/// differ in length, so a challenge index must be checked against the row it reads.
	/// </summary>
	public const int CHALLENGES_PER_AREA = 12;
	/// <summary>
	/// Time allowed per challenge, e.g. area 0, challenge 0 gets 150.
	/// </summary>
	public static readonly int[][] CHALLENGE_TIMER = new int[][] {   
		new int[]{ 150, 110, 110, 130 }, 
		new int[]{ 300, 220, 300, 200 },
		new int[]{ 110, 150, 140},
		new int[]{130, 150, 190, 230 }, 
		new int[]{250, 210, 170, 230, 250 }, 
		new int[]{200, 240, 200, 350, 650},
		new int[]{200, 150, 120},
		new int[]{240, 150, 200},
		new int[]{170, 210},
		new int[]{200, 200, 170},
		new int[]{200} 
	};
	
	/// <summary>
	/// Score needed per challenge, read at the same [area][challenge] position as the timer.
	/// </summary>
	public static readonly int[][] CHALLENGE_SCORES = new int[][] { 
		new int[]{ 50, 60, 50, 80 },
		new int[]{ 60, 100, 70, 100},
		new int[]{ 40, 90, 120},
		new int[]{ 70, 160, 200, 210}, 
		new int[]{ 90, 170, 250, 300, 250 },
		new int[]{ 50, 90, 180, 190, 200, 220}, 
		new int[]{ 60, 60, 70 },
		new int[]{ 80, 100, 140 },
		new int[]{ 80, 160 },
		new int[]{ 60, 80, 120 },
		new int[]{ 100}
	};
		
	/// <summary>
	/// Coins paid for a challenge at that position; area 10's single challenge pays 150.
	/// </summary>
	public static readonly int[][] CHALLENGE_COINS = new int[][] { 
		new int[]{ 20, 35, 20, 35 },
		new int[]{ 30, 45, 35, 50}, 
		new int[]{ 20, 25, 45}, 
		new int[]{ 20, 45, 60, 70 },
		new int[]{ 30, 50, 80, 80, 70 },
		new int[]{ 20, 35, 60, 40, 50, 60 },
		new int[]{ 60, 60, 70 },
		new int[]{ 80, 100, 140 },
		new int[]{ 80, 160 },
		new int[]{ 60, 80, 120},
		new int[]{ 150 }
	};
	/// <summary>
	/// Gems paid per challenge; many are 0, and area 4, challenge 2 pays the most at 2.
	/// </summary>
	public static readonly int[][] CHALLENGE_GEMS = new int[][] { 
		new int[]{ 0, 0, 0, 0 },
		new int[]{ 0, 1, 0, 0},
		new int[]{ 0, 0, 1}, 
		new int[]{ 0, 1, 1, 0}, 
		new int[]{ 0, 1, 2, 1, 1 },
		new int[]{ 0, 0, 1, 1, 1, 1 },
		new int[]{ 0, 0, 1 },
		new int[]{ 0, 1, 1 },
		new int[]{ 0, 1 },
		new int[]{ 0, 0, 1 },
		new int[]{ 1 }
	};
		
	/// <summary>
	/// Loading or menu tips, read by index 0 to 2.
	/// </summary>
	public static readonly string[] TIPS = new string[] { "Any purchase will remove ads.", "Directional arrow will always guide towards destination.", "Try different  outfits in selection menu."};
	
	/// <summary>
	/// Text for each challenge, indexed [area][challenge] like the tables above.
	/// </summary>
	public static readonly string[][] CHALLENGE_DESCRIPTION = new string[][] {
		new string[] { "Find Red Necklace.", "Find White Crown" , "Find Lost Treasure" , "Find Big Pearl. \nLook for Sea Shells"},
		new string[] { "Explore the remnants of famous Ruins.", "There is a Lost Kingdom somewhere. Find it.", "Look Up for Ruby Necklace." , "Find Gold Crown enriched with beads."},
		new string[] { "Fishermen dropped some tasty food. Find and taste it. " , "Travel to Mysterious Island", "Take Sun Bath."},
		new string[] { "Get Green Crown", "Maybe it's time to decorate the home. Find Treasure and Jewels to make your home beautiful.", "Find Gold Necklace full of beads.", "Continuing the decoration!. Find Mirror now."},
		new string[] { "Save the boy on sinking boat and lead him to an island", "I heard there are some Diamonds undersea. Get them for me.", "Ummm...Ok...Can you bring me some Rubies now.", "I love golden colored fish. Can you BRING me?", "Sea contains lost Treasure. I need Treasure Box. Help me."},
		new string[] { "So...Hungry. Bring me something to Eat and we can be friends.", "Ok! Maybe I ate too much. I need some Herb Juice to get well.", "There is one shiny Golden Key nearby. Can you find it for me?? Please!!??" , "Feeling Bored!! Want to RACE!!??", "My friend is lost. Can you guide him out of valley??."},
		new string[] { "There are some Fruits. Can you bring them to me?", "There is a Roasted Crab. Can you bring it to me?" , "Its like I'm always hungry. Bring me more food."},
		new string[] { "I'm health concious. I need some Protein. Get me some.", "Bring me Gold Biscuits" , "I'm not feeling well. Can you get me something to Heal myself?" },
		new string[] { "There is a book. It contains ummm...Black Magic. Find it.", "There are some Ancient Scrolls. Find it for educational purposes."},
		new string[] { "There are precious Trophies Nearby. Find them", "I saw some Energy Drinks. Get them." , "Find the Gold Coins lying nearby. Get rich or die Trying"},
		new string[] { "Save Sea Horse in the Cave"}};
	
	/// <summary>
	/// Built once from totalFoodPerLevel when the class is first used, so later edits to that table
	/// do not change these strings. Example: entry 9 reads totalFoodPerLevel[0,9] = 7 and shows
	/// "Destroy fishing boats : 7 left". The field itself is not readonly, so a script can swap in
	/// a new array.
	/// </summary>
	public static string[] LEVEL_DESCRIPTION = 	new string[] {
		"<size=50><color=red>Kill and eat humans : " + totalFoodPerLevel[0,0] + " left</color></size>" ,
		"<size=50><color=red>Kill and eat humans : " + totalFoodPerLevel[0,1] + " left</color></size>" , 
		"<size=50><color=red>Fight with " + totalFoodPerLevel[0,2] + " monsters</color></size>" ,
		"<size=50><color=red>Hunt sea divers : " + totalFoodPerLevel[0,3] + " left</color></size>" ,
		"<size=50><color=red>Kill and eat humans : " + totalFoodPerLevel[0,4] + " left</color></size>" ,
		"<size=50><color=red>Eat dolphins : " + totalFoodPerLevel[0,5] + " left</color></size>" ,
		"<size=50><color=red>Kill and eat humans : " + totalFoodPerLevel[0,6] + " left</color></size>" ,
		"<size=50><color=red>Fight with " + totalFoodPerLevel[0,7] + " shark</color></size>" ,
		"<size=50><color=red>Eat dolphins : " + totalFoodPerLevel[0,8] + " left</color></size>" ,
		"<size=50><color=red>Destroy fishing boats : " + totalFoodPerLevel[0,9] + " left</color></size>" ,
		"<size=50><color=red>Kill and eat humans : " + totalFoodPerLevel[0,10] + " left</color></size>" ,
		"<size=50><color=red>Fight with " + totalFoodPerLevel[0,11] + " sharks</color></size>" ,
		"<size=50><color=red>Kill and eat humans : " + totalFoodPerLevel[0,12] + " left</color></size>" ,
		"<size=50><color=red>Kill boss whales : " + totalFoodPerLevel[0,13] + " left</color>.</size>" ,
		"<size=50><color=red>Kill and eat humans : " + totalFoodPerLevel[0,14] + " left</color></size>" ,
		"<size=50><color=red>Eat dolphins : " + totalFoodPerLevel[0,15] + " left</color></size>" ,
		"<size=50><color=red>Kill and eat humans : " + totalFoodPerLevel[0,16] + " left</color></size>" ,
		"<size=50><color=red>Fight with " + totalFoodPerLevel[0,17] + " sharks</color></size>" 
	};
	
	
	//Arrows points to these target's Tags in the level
	public static readonly string[][] ARROW_TARGETS = new string[][] {   
		new string[]{ "25", "225", "210", "525"},
		new string[]{ "150", "100", "435", "300"}, 
		new string[]{ "9", "725", "625"}, 
		new string[]{ "235", "430", "40", "200"}, 
		new string[]{ "500", "1200", "1400", "1600", "210"}, 
		new string[]{ "600", "414", "121", "1900", "825", "123"}, 
		new string[]{ "1500", "1510", "1520"}, 
		new string[]{ "1300", "1310", "1320"}, 
		new string[]{ "1400", "1410"},
		new string[]{ "2000", "2010", "2020"},
		new string[]{ "5000"}
	};
	

	#endregion
	
	
	#region PlayerSelection
	//PlayerSelection
	public static readonly int[] PLAYER_PRICES = new int[]{1000, 400, 700, 1000, 5000, 6000 };
	/// <summary>
	/// Names and descriptions line up by index, three each.
	/// </summary>
	public static readonly string[] PLAYER_NAME = new string[]{"Name_1", "Name_2", "Name_3" };
	public static readonly string[] PLAYER_DESCRIPTION = new string[] { 
		"A skilled predator and survivor." ,
		"The most powerful wolf ever existed on earth.",
		"Half animal half machine. Does not need to eat anything to survive."
	};
	/// <summary>
	/// Stats per character, nine entries each, matching catNames and the cat price arrays by index.
	/// </summary>
	public static float[] attack = {2, 3, 3, 4, 4, 4, 5, 7, 8};
	public static float[] speed = {2, 2, 3 , 4, 4, 5, 5, 6, 8};
	public static float[] jump = {3, 3, 4, 3, 4, 4, 5, 5, 7};

	/// <summary>
	/// Nine names; index 0 pairs with attack 2, speed 2, jump 3 and a price of 0 coins and 0 gems.
	/// </summary>
	public static readonly string[] catNames = new string[]{
		"Name_1", "Name_2", "Name_3" 
		, "peaches", "poppy", "mittens", "misty", "smokey", "daisy"
	};
	/// <summary>
	/// Coin and gem prices per character at the same index; e.g. index 8 costs 0 coins but 11 gems.
	/// </summary>
	public static int[] catPriceCoins = {0, 700, 850, 850, 1320, 1450, 920, 1700, 0};
	public static int[] catPriceGems = {0, 5, 5, 2, 0, 0, 5, 0, 11};

	/// <summary>
	/// Hat prices, six pairs by index.
	/// </summary>
	public static int[] hatPriceCoins = {110, 150, 180, 210, 250, 0};
	public static int[] hatPriceGems = {0, 1, 2, 2, 2, 3};

	/// <summary>
	/// Glasses prices, five pairs by index.
	/// </summary>
	public static int[] glassesPriceCoins = {190, 210, 230, 290, 300};
	public static int[] glassesPriceGems = {0, 1, 2, 2, 2};

	/// <summary>
	/// Every pair of shoes costs the same 450 coins and 3 gems.
	/// </summary>
	public static int[] shoesPriceCoins = {450, 450, 450, 450, 450};
	public static int[] shoesPriceGems = {3, 3, 3, 3, 3};

	#endregion

	/// <summary>
	/// Plain mutable statics, so a script can change these rewards at runtime for every reader.
	/// </summary>
	public static int CHALLENGE_REWARD = 50;
	public static int CHALLENGE_GEMS_REWARD = 4;
	public static int CHALLENGE_TIME = 60;

	//LocalNotifications
	public static long repeatingNotiTime = 24;
	/// <summary>
	/// Timings for the repeating and one-off local notifications, kept as long values.
	/// </summary>
	public static long repeatingNotiTimeOut = 96;
	public static long onceNotiTime = 3;
	/// <summary>
	/// The two notification ids differ (0 and 1), so scheduling or cancelling one leaves the other
	/// alone.
	/// </summary>
	public static int oneTimeNotiId = 0;
	public static int repeatNotiId = 1;
	public static string notiHeading = "Killer Whale Simulator 3D";
	public static string onceNotiDescription = "Killer Whale Is Waiting";
	public static string repeatNotiDescription = "Killer Whale Is Waiting";

	//MissionCount
	public static int missionCount = 0;

	//New Event Additions
	public const int EVENT_DROPPED_BOOKS_REQUIRED = 7;
	/// <summary>
	/// Number of times each event must happen before it counts as done.
	/// </summary>
	public const int EVENT_BROKEN_GLASS_REQUIRED = 6;
	public const int EVENT_BALL_HITS_REQUIRED = 4;
	public const int EVENT_DROPPED_PLATES_REQUIRED = 4;
	public const int EVENT_BROKEN_VASE_REQUIRED = 5;
	public const int EVENT_MGR_SPUN_REQUIRED = 4;
	public const int EVENT_TIMES_CHICKEN_SCARE_REQUIRED = 3;
	public const int EVENT_TIMES_STEAK_SMELL_REQUIRED = 4;

	//Purchase FX
	public const string PURCHASE_EFFECT = "PurchaseEffect";

	/// <summary>
	/// Kill count allowed in demo mode.
	/// </summary>
	public const int DEMO_KILL_LIMIT = 4; 

	/// <summary>
	/// Shared current goal type; until a script assigns it, it holds HUMAN_KILLING, the enum's zero
	/// value.
	/// </summary>
	public static Constants.LevelType currentLevelType;
}
