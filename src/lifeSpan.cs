using UnityEngine;

public class lifeSpan : MonoBehaviour {
	
	float life_span = 2f;
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		// Uses scaled time, so the object lives 2 game seconds.
		life_span -= Time.deltaTime;
		if(life_span <=0)
		{
			Explode();
			
		}
	}
	
	void Explode()
	{
		Destroy(gameObject);
	}
}
