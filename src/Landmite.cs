/*
 * Acts as a mine: any collision spawns an explosion, plays the blast sound at the main camera and,
 * after 1.5 seconds, sends LevelFails to the object tagged GameManager.
 */
using UnityEngine;
using System.Collections;

public class Landmite : MonoBehaviour {

	public Transform blastEffect;
	public AudioClip blastClip;
	// Use this for initialization
	void Start () {
	
	}
	void OnCollisionEnter(Collision col)
	{
		print("col game"+col.gameObject.name);
		// Explosion_05 must exist in a Resources folder.
		Instantiate(Resources.Load("Explosion_05"),transform.position,transform.rotation);
		AudioSource.PlayClipAtPoint(blastClip, GameObject.FindWithTag("MainCamera").transform.position);
		StartCoroutine("ShowLevelFails");
		// A truck hit also hides the renderers of this object and its children, then moves
		// blastEffect here and plays it.
		if(col.gameObject.name=="truck")
		{
			Transform[] parts=gameObject.GetComponentsInChildren<Transform>();
			
			
				AudioSource.PlayClipAtPoint(blastClip, GameObject.FindWithTag("MainCamera").transform.position);
				foreach (Transform part in parts)
				{
					part.transform.renderer.enabled=false;
					print(part.name+"...");
				}
				blastEffect.gameObject.SetActive(true);
				blastEffect.particleSystem.Play();
				blastEffect.transform.position=transform.position;
				StartCoroutine(delay());
		
		}
	}
	
	IEnumerator ShowLevelFails()
	{
		yield return new WaitForSeconds(1.5f);
		GameObject.FindWithTag("GameManager").SendMessage("LevelFails");
		
	}
	
	
	IEnumerator delay()
	{
		yield return new WaitForSeconds(3f);
	}
}
