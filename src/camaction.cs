/*
 * Moves the camera toward a kill view each frame and slows time to a fifth of normal speed. Once
 * Hit_Body.zombieCount reaches 3, it glides toward the DieCam object and faces the dead clone.
 * Otherwise it chases the first Enemy-tagged object, aiming for a point 2 units above it.
 */
using UnityEngine;

public class camaction : MonoBehaviour {
	public static bool bullethit;

	// Use this for initialization
	void Start () {
		bullethit=false;
	}
	
	// Update is called once per frame
	void Update () {
		if(Hit_Body.zombieCount>=3)
		{
			transform.position=Vector3.Lerp(transform.position,GameObject.Find("DieCam").transform.position,3*Time.deltaTime);
			transform.LookAt(GameObject.Find("NewDino_dead(Clone)").transform);
			Time.timeScale=0.2f;
		}
		else if(GameObject.FindWithTag("Enemy")!=null)
		{
			Vector3 pos=new Vector3(GameObject.FindWithTag("Enemy").transform.position.x,GameObject.FindWithTag("Enemy").transform.position.y+2,GameObject.FindWithTag("Enemy").transform.position.z);
			transform.position=Vector3.Lerp(transform.position,pos,8*Time.deltaTime);
			transform.LookAt(GameObject.FindWithTag("Enemy").transform);
			
			Time.timeScale=0.2f;
		}
	}
}
