using UnityEngine;
using System.Collections;

/// <summary>
/// Briefing panel: after 2 s pauses the game until the close button is tapped, then restores play
/// and the gun view.
/// </summary>
public class SetTarget : MonoBehaviour {

	GUITexture closeButton;
	GameObject GunView;

	// Use this for initialization
	void Start () {
		StartCoroutine(Wait());
	}
	IEnumerator Wait()
	{
		yield return new WaitForSeconds(2);
		closeButton = GUIUtils.FindAndFit("closeButton");
		GunView = GameObject.Find ("GunView");
		GunView.gameObject.SetActive(false);
		// timeScale 0 freezes play; WaitForSeconds would stall, so the pause is set last.
		Time.timeScale = 0;
		Application.targetFrameRate = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			MovingControls(Input.mousePosition);
		}
	}
	
	void MovingControls(Vector2 position)
	{
		// closeButton is null until Wait finishes, so a tap in the first 2 s does nothing.
		if(closeButton != null && closeButton.GetScreenRect().Contains(position)&& closeButton.gameObject.activeInHierarchy)
		{
			Time.timeScale = 1;
			Application.targetFrameRate = 60;
			gameObject.SetActive(false);
			GunView.gameObject.SetActive(true);
		}
	}
}
