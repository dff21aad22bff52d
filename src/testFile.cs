using UnityEngine;

public class testFile : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Logs on every frame.
		print("this is jordan test");
	}
}
