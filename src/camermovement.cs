/*
 * Plays a short camera fly-in. While enabled, each frame it lerps toward introSlowCam and looks at
 * the charecter1-tagged object. On the first frame it starts a coroutine that waits two seconds of
 * scaled time. After the wait the coroutine restores normal time, returns the camera to
 * Status.startpos, turns this camera off, counts a kill on DinoTarget and disables the script.
 */
using UnityEngine;
using System.Collections;

public class camermovement : MonoBehaviour {
	GameObject target;
	Vector3 resetpos;
	bool startnow;
	
	// Use this for initialization
	void Start () {
		Debug.Log(" camera movment name"+gameObject.name);
		target=GameObject.Find("DieCam");
		resetpos=Status.startpos;
	}
	
	// Update is called once per frame
	void Update () {
		// The coroutine sets startnow before its first yield, so StartCoroutine returns with it
		// already true. That means only one coroutine starts for each enabled run.
		if(!startnow)
			StartCoroutine(waitforcam());
	
		if(startnow){
			transform.position=Vector3.Lerp(transform.position,GameObject.Find("introSlowCam").transform.position,0.6f*Time.deltaTime);

			transform.LookAt(GameObject.FindWithTag("charecter1").transform);
		}
		
		
	}
	
	IEnumerator waitforcam(){
		print("times");
		startnow=true;
		GetComponent<camermovement>().enabled=true;
		// WaitForSeconds uses scaled time. If timeScale is 0.2 on entry, this wait lasts about ten
		// real seconds.
		yield return new WaitForSeconds(2);
		Time.timeScale=1;
		startnow=false;
		transform.position=resetpos;
		transform.camera.enabled=false;
		if(GameObject.Find("GunView")){
			GameObject.Find("GunView").transform.camera.nearClipPlane=0.01f;
		}

		DinoTarget.dinokilled++;
		print(".."+DinoTarget.dinokilled);
		
		GameObject.Find("HeadShotTxt").guiText.text=string.Empty;
		// The script disables itself in the same step that clears startnow, so Update cannot start
		// a second coroutine afterwards.
		GetComponent<camermovement>().enabled=false;
	}
}
