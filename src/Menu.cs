using UnityEngine;

/// <summary>
/// The scores, coins and menu flag that the screens share across scenes.
/// </summary>
public class Menu : MonoBehaviour {
	public static bool frommenu;
	public static int LevelScore;
	public static int TimeScore;
	public static int HeadScore;
	public static int TotalScore;
	public static int Money;
}
