/*
 * Runs the level-fail screen. Start fits the panel's buttons, hides the LevelFail root and stores
 * itself in mee so other scripts can call Level_Fail. Level_Fail shows the panel, disables the gun
 * view and controls, plays the fail sound on Target and starts Wait. Two seconds later Wait clears
 * the fail text, sets the pause flag and tweens the buttons in. Every left click is tested against
 * tryagain and home, which load SelectGun or Menu.
 */
using UnityEngine;
using System.Collections;

public class LevelFail : MonoBehaviour {

	GUIText LevelFailText;
	int DinoCount;											//level 2 consists of two dino..
	public static LevelFail mee;
	GUITexture home;
	GUITexture tryagain;
	GUITexture moregames;
	GameObject LevelFails;
	GameObject GunView;
	GameObject MobileControlls;
	GUITexture LevelFailBg;
	public AudioClip levelfailsound;
	/// <summary>
	/// Level_Fail sets this true and Start resets it, so it reads true only after a fail in the
	/// current scene.
	/// </summary>
	public static bool islevelfail=false;
	private Vector3 homepos= new Vector3(0.21f,0.2f,2);
	private Vector3 tryagainpos= new Vector3(0.43f,0.2f,2);
	private Vector3 moregamespos= new Vector3(0.67f,0.21f,2);
	private Vector3 LevelFailBgpos=new Vector3(0.18f,0.2f,1);
	void Start () {
		Menu.frommenu=false;
		DinoTarget.dinokilled=0;
		LevelFails= GameObject.Find("LevelFail");
		MobileControlls=GameObject.Find("MobileControlls");
		LevelFailBg=GUIUtils.FindAndFit("LevelFailBg");
		GunView=GameObject.Find("GunView");
		home=GUIUtils.FindAndFit("home");
		tryagain=GUIUtils.FindAndFit("tryagain");
		moregames=GUIUtils.FindAndFit("moregames");
		LevelFailText=GameObject.Find("LevelFailText").guiText;
		LevelFails.SetActive(false);
		islevelfail=false;
		mee=this;
	}
	
	private void addComming()
	{
		print("jdoe add in level fail and complete");
	}
	
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			MovingControls(Input.mousePosition);
		}
	}
	
	IEnumerator Wait()
	{
		yield return new WaitForSeconds(2);
		
		LevelFailText.text=string.Empty;
		// This flag is static, so it keeps this value across scene loads unless other code clears
		// it.
		FPSInputController.Gamepause=true;
		
		iTween.MoveTo(moregames.gameObject, iTween.Hash("x", moregamespos.x ,"y", moregamespos.y, "z", moregamespos.z,"time", 1, "delay",0));
		iTween.MoveTo(home.gameObject, iTween.Hash("x", homepos.x ,"y", homepos.y, "z", homepos.z,"time", 1, "delay",0.3f));
		iTween.MoveTo(tryagain.gameObject, iTween.Hash("x", tryagainpos.x ,"y",tryagainpos.y, "z", tryagainpos.z,"time", 1, "delay",0.33f));
		iTween.MoveTo(LevelFailBg.gameObject, iTween.Hash("x", LevelFailBgpos.x ,"y", LevelFailBgpos.y, "z", LevelFailBgpos.z,"time", 1, "delay",0.4f));
		Invoke("addComming",2);
	}
	
	void CheckDinoStatus()
	{
			switch(SelectLevel.LevelNum)
			{
					case 1:
					if(DinoCount>=1)
					{
						
					}
					break;
					
					case 2:
					if(DinoCount>=2)
					{
					}
					break;
				
			}
	}
	public void Level_Fail()
	{
		LevelFails.SetActive(true);
		LevelFailText.material.color = Color.cyan;
		GunView.SetActive(false);
		MobileControlls.SetActive(false);
		// Resets the shared zombie counter to 1, as LevelComplete also does.
		Hit_Body.zombieCount=1;
		islevelfail=true;
		GameObject.Find("Target").GetComponent<AudioSource>().clip=levelfailsound;
		GameObject.Find("Target").GetComponent<AudioSource>().Play();
		StartCoroutine(Wait());
	}
	
	/// <summary>
	/// Each Enemy-tagged collider that enters this trigger counts once and is then destroyed, so it
	/// cannot count twice.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="Enemy")
		{
			DinoCount=DinoCount+1;
			CheckDinoStatus();
			Destroy(col.gameObject);
		}
	}
	
	
	private void MovingControls(Vector2 position)
	{
		if(tryagain.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("SelectGun");
		}
		if(home.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("Menu");
		}
	}
}
