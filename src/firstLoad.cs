/*
 * Stretches the loadingBg texture over the whole screen at start. It destroys its own object once
 * the scene named menu is the loaded level.
 */
using UnityEngine;

public class firstLoad : MonoBehaviour {

	Rect wheelPosition;
	Vector2 wheelCenter;
	public Texture2D wheelTexture;
	
	float angle=10;
	float min;

	GUITexture loadingBg;

	void Start () {
		loadingBg = GameObject.Find("loadingBg").guiTexture;
		loadingBg.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
	}
	
	// Update is called once per frame
	void Update () {
		if(Application.loadedLevelName=="menu"){
			Destroy(gameObject);
		}
	}
}
