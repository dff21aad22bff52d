/// <summary>
/// Gathers the string key values used across the game in one static class, so other code refers to
/// them by field name. The fields are public, static and neither const nor readonly, so any code
/// can reassign them at runtime and every later reader sees the new text.
/// </summary>
public static class GameEnums {
	public static string NoAdsDone 			= "noadsdata";
    public static string IsAppStart   = "something1";
	public static string myGameStarted   = "statrted3";
	public static string Keys            = "Keys";
	public static string TotalUnlockedChars 	 = "totalCharsUnlocked3";
	public static string keysNumber   = "totalKeys3";
	
	public static string bestDistanceNSR = "bestDist3";
    public static string totalCoinsNSR   = "totalcoins2";
    
    public static string character1Unlocked   = "character4_1";
    public static string character2Unlocked   = "character4_2";
    public static string character3Unlocked   = "character4_3";
    public static string character4Unlocked   = "character4_4";
    public static string character5Unlocked   = "character4_5";
}
