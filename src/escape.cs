using UnityEngine;

public class escape : MonoBehaviour {
	GameObject target;
	public static bool escapenow;
	float distance;
	// Use this for initialization
	void Start () {
		escapenow=false;
		target=GameObject.Find("Capsule");
	}
	
	// Update is called once per frame
	void Update () {
		distance=Vector3.Distance(transform.position,target.transform.position);
		// This latches: once within 25 units of "Capsule", it stays true until Start runs again.
		if(distance<25)
		{
			escapenow=true;
		}
	}
}
