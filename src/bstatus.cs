using UnityEngine;

public class bstatus : MonoBehaviour {
	public int count;
	int bulletcount;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Counts hits only from objects tagged exactly "Bullet".
	/// </summary>
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag=="Bullet")
		{
			print("hit");
			bulletcount++;
		}
	}
}
