using UnityEngine;

/// <summary>
/// On the kill camera: its resting place, which camermovement returns it to.
/// </summary>
public class Status : MonoBehaviour {
	public static Vector3 startpos;

	void Awake () {
		startpos=transform.position;
	}
}
