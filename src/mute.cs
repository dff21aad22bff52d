/*
 * Clicking the object's collider toggles the static mute1 flag and sets the global AudioListener
 * volume to 0 or 1. Each frame the material shows unMuteTex while muted and muteTex otherwise.
 */
using UnityEngine;

public class mute : MonoBehaviour {

	public static bool mute1;
	public Texture2D muteTex;
	public Texture2D unMuteTex;

	// Use this for initialization
	void Start () {
	}
	
	void OnMouseDown () {
		if(!mute1){
			mute1=true;
			AudioListener.volume=0;
		}
		else{
			mute1=false;
			AudioListener.volume=1;
		}
	}

	void Update(){
		if(mute1){
			renderer.material.mainTexture =unMuteTex;
		}
		else{
			renderer.material.mainTexture =muteTex;

		}
	}


}
