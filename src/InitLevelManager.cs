using UnityEngine;

public class InitLevelManager : MonoBehaviour {
	
	public Texture2D splash;
	
	// Pre-fill gui background color with black for splash
	Texture2D background;
	/// <summary>
	/// Starts true so the splash draws from the first OnGUI until a scene finishes loading.
	/// </summary>
	bool loading = true;
	
	void Start()
	{
		// Setup background color for gui, to draw the first time
		background = new Texture2D(2,2);
		background.SetPixels(new Color[]{
			Color.black, Color.black,
			Color.black, Color.black
		});
		background.Apply();
		
		// Set this object to never be removed, so its script will not get reloaded again
		DontDestroyOnLoad(this.gameObject);
		
		// Load the next level (presumably main menu)
		// This assumes the splash scene is right before in build settings of the main menu scene
		Application.LoadLevel(Application.loadedLevel+1);
		
	}
	
	// This is called when the main level is loaded (main menu)
	// It stops the splash from being drawn any further
	void OnLevelWasLoaded(int level)
	{
		// The object survives loading, so this runs when the next scene arrives and stops the
		// splash.
		loading = false;
	}
	
	void OnGUI()
	{
		if(!loading) return;
		
		// Work out the size to use to draw the splash
		float width = splash.width;
		float height = splash.height;
		
			
		// If too wide, scale it down to never exceed screen size
		if(width > Screen.width)
		{
			// Work out ratio and apply
			float scale = Screen.width/width;
			width *= scale;
			height *= scale;
		}
		
		// Draw the background first
		GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), background);
		
		// Draw the texture on screen, centred
		GUI.DrawTexture(new Rect((Screen.width-width)*0.5f, (Screen.height - height)*0.5f, width, height), splash);
	}
}
