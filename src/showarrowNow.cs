using UnityEngine;

public class showarrowNow : MonoBehaviour {
	
	/// <summary>
	/// Holds a GUITexture field but has no behaviour.
	/// </summary>
	GUITexture showArr;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
}
