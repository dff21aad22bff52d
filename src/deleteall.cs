using UnityEngine;

public class deleteall : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Wipes every saved key, including the gun and level unlocks that Store reads.
		PlayerPrefs.DeleteAll();
	}
	
	// Update is called once per frame
	void Update () {
	}
}
