/*
 * Debug script. On Fire1 it spawns a copy of projectile, sends it backward along this object's
 * axes at 8 units per second and destroys it after 2 seconds. Every frame it raycasts 20 units
 * forward and draws a red ray that lasts 10 seconds.
 */
using UnityEngine;

public class testScript : MonoBehaviour {

	public Rigidbody projectile;
	// Update is called once per frame
	void Update () {
		
		if(Input.GetButtonDown("Fire1"))
		{	
			Rigidbody clone = Instantiate(projectile,
			                              transform.position,
			                              transform.rotation) as Rigidbody;
			clone.velocity = transform.TransformDirection(Vector3.back * 8);
			Destroy(clone.gameObject,2f);
		}
		
		Vector3 forward = transform.TransformDirection(Vector3.forward);
		if (Physics.Raycast (transform.position, forward, 20)) 
		{
			print ("There is something in front of the object!");
		}
		
		Debug.DrawRay(projectile.transform.position, transform.forward, Color.red, 10f, false);
		
		
		
	}
}
