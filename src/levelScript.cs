using UnityEngine;

/// <summary>
/// The level's manager, on the object tagged GameManager.
/// </summary>
public class levelScript : MonoBehaviour {
	public static levelScript mee;
	public static bool isHiding;
	public GameObject shootingBtn;

	void Awake () {
		mee=this;
	}

	// Sent by a mine's blast.
	void LevelFails()
	{
		LevelFail.mee.Level_Fail();
	}
}
