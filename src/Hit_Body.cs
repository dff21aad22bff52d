using UnityEngine;

/// <summary>
/// On an enemy's body: a shot that reaches it counts the hit and runs the level's kill camera.
/// </summary>
public class Hit_Body : MonoBehaviour {
	public static int zombieCount=1;
	public camermovement killCam;

	void OnHit()
	{
		zombieCount++;
		killCam.camera.enabled=true;
		killCam.enabled=true;
	}
}
