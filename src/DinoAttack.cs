/*
 * Fits the Blood1 texture, hides this object at start and stores itself in mee so activeanim can
 * show it later.
 */
using UnityEngine;

public class DinoAttack : MonoBehaviour {

	public static DinoAttack mee;
	private GUITexture Blood1;
	void Start () {
		Blood1=GUIUtils.FindAndFit("Blood1");
		gameObject.SetActive(false);
		mee=this;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void activeanim()
	{
		gameObject.SetActive(true);
		
	}
}
