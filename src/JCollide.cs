/*
 * On each collision, reads how many contact points it had into a local.
 */
using UnityEngine;

public class JCollide : MonoBehaviour {


	public GameObject prefab;
	public Collider handleMe;
	
	void OnCollisionEnter(Collision c)
	{
		int x = c.contacts.Length;
	}
}
