using UnityEngine;

public class moveCarNow : MonoBehaviour {
	/// <summary>
	/// The flags are static, so other scripts can poll which trigger fired. Start clears them when
	/// the scene loads again.
	/// </summary>
	public static bool startnow1;
	public static bool startnow2;
	public static bool startnow3;
	public static bool startnow4;
	public static bool startnow5;
	public static bool startnow6;

	// Use this for initialization
	void Start () {
		startnow1=false;
		startnow2=false;
		startnow3=false;
		startnow4=false;
		startnow5=false;
		startnow6=false;

	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
	void OnTriggerEnter(Collider col) {
		print("truck name"+col.transform.gameObject.name);
		// Only a collider named exactly "COLLIDER" fires a trigger. Other objects are ignored.
		if(col.transform.gameObject.name=="COLLIDER"&&transform.gameObject.name=="trigger1"){
				// trigger1 only disables itself and sets no flag.
				gameObject.SetActive(false);
		}
		else if(col.transform.gameObject.name=="COLLIDER"&&transform.gameObject.name=="trigger2"){
			startnow2=true;
			// Each trigger disables itself, so it fires at most once.
			gameObject.SetActive(false);
		}
		else if(col.transform.gameObject.name=="COLLIDER"&&transform.gameObject.name=="trigger3"){
			startnow3=true;
			gameObject.SetActive(false);
		}
		else if(col.transform.gameObject.name=="COLLIDER"&&transform.gameObject.name=="trigger4"){
			startnow4=true;
			gameObject.SetActive(false);
		}
		else if(col.transform.gameObject.name=="COLLIDER"&&transform.gameObject.name=="trigger5"){
			startnow5=true;
			gameObject.SetActive(false);
		}
		else if(col.transform.gameObject.name=="COLLIDER"&&transform.gameObject.name=="trigger6"){
			
			startnow6=true;
			gameObject.SetActive(false);
		}
		
	}
}
