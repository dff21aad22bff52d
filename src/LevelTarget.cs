using UnityEngine;

/// <summary>
/// The level's time limit in seconds, which FPSInputController counts down from.
/// </summary>
public class LevelTarget : MonoBehaviour {
	public static float TargetTime;
	public float timeLimit;

	void Start () {
		TargetTime=timeLimit;
	}
}
