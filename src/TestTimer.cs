using UnityEngine;

/// <summary>
/// time1 is static and the object survives scene loads, so the count keeps running across levels.
/// </summary>
public class TestTimer : MonoBehaviour {
	public static TestTimer instance;
	public static int time1=60;
	// Use this for initialization
	void Start () {
		instance=this;
		DontDestroyOnLoad(this.gameObject);
		InvokeRepeating("Timer",1,1);
	}
	public void Timer(){
		time1=time1+1;
	}
	// Update is called once per frame
	void Update () {
	
	}
	public void ResetTimer(){
		// Cancel first, or two repeats would run and time1 would rise by 2 each second.
		CancelInvoke("Timer");
		time1=0;
		InvokeRepeating("Timer",1,1);

	}
}
