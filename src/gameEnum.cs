/*
 * Holds the PlayerPrefs key strings shared across scenes, for money, level progress, guns and ads.
 */
using UnityEngine;

public class gameEnum : MonoBehaviour {
	public static string totmoney="totmoney";
	/// <summary>
	/// Changing a key string leaves values saved under the old key unread.
	/// </summary>
	public static string LevelsUnlocked="LevelsUnlocked1";
	public static string GunNumber1="GunNumber1";
	public static string GunNumber2="GunNumber2";
	public static string GunNumber3="GunNumber3";
	public static string GunNumber4="GunNumber4";
	public static string GunNumber5="GunNumber5";
	public static string NoAds="NoAds";
	public static string gplusclicked="gplus";
	// Use this for initialization
	void Start () {
	
	}
}
