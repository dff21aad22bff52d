using UnityEngine;

/// <summary>
/// The background sound: plays while the saved "BGsound" is 1 and stops when it is 0.
/// </summary>
public class BGsound : MonoBehaviour {
	void SwitchSound()
	{
		if(PlayerPrefs.GetInt("BGsound")==1)
			GetComponent<AudioSource>().Play();
		else
			GetComponent<AudioSource>().Stop();
	}
}
