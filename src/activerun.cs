using UnityEngine;

/// <summary>
/// FreeAI, DistanceActive and AICount must sit on this same object.
/// </summary>
public class activerun : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GetComponent<FreeAI>().enabled=false;
		GetComponent<DistanceActive>().enabled=false;
		GetComponent<AICount>().enabled=false;

	}
	
	// Update is called once per frame
	void Update () {
		// The AI stays off until Space is pressed.
		if(Input.GetKeyDown(KeyCode.Space))
		{
		GetComponent<FreeAI>().enabled=true;
		GetComponent<DistanceActive>().enabled=true;
		GetComponent<AICount>().enabled=true;
		}
	}
}
