/*
 * Level select screen: shows one object per unlocked level and loads the LevelTarget scene when a
 * level's 3D object is tapped. Next and Prev slide the level strip between two pages. The unlocked
 * count comes from PlayerPrefs under gameEnum.LevelsUnlocked.
 */
using UnityEngine;

public class SelectLevel : MonoBehaviour {

	private Ray ray ;
	private RaycastHit hit;
	public GameObject LevelBg;
	private GameObject[] Levels = new GameObject[10];
	Vector3 LevelBgPos = new Vector3(-568,0,0);
	GUITexture Next;
	GUITexture Prev;
	GUITexture Home;
	GUITexture Region;
	
	/// <summary>
	/// One-based number of the chosen level; it is static so SelectGun can read it after this scene
	/// is gone.
	/// </summary>
	public static int LevelNum = 2;
	// Use this for initialization
	void Start () {
		// Every third visit shows NativeAlertExample.ShowAlert1 and restarts the count.
		NativeAlertExample.levelshowtimes++;
		if(NativeAlertExample.levelshowtimes >=3)
		{
			NativeAlertExample.ShowAlert1();
			NativeAlertExample.levelshowtimes =0;
		}

		Menu.frommenu = false;
		
		Next = GUIUtils.FindAndFit("Next");
		Prev = GUIUtils.FindAndFit("Prev");
		Home = GUIUtils.FindAndFit("Home");
		Region = GUIUtils.FindAndFit("Region");
		// More than four unlocked means Level6 or later is shown, which lives on the second page.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)> 4)
			Next.gameObject.SetActive(true);
		else 
			Next.gameObject.SetActive(false);
	    Prev.gameObject.SetActive(false);
		for (int i = 1; i <= Levels.Length; i++) {
			Levels[i - 1] = GameObject.Find ("Level" + i);
			Levels[i-1].SetActive(false);
		}
		checkLock();
	
	}

	void checkLock()
	{
		print("++++++++" + PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		// Activates entries 0 through LevelsUnlocked, capped at ten, so a saved value of 2 shows
		// Level1 to Level3.
		for(int i=0;i<=PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) && i < Levels.Length;i++)
		{
			 Levels[i].SetActive(true);
		}
	}
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonDown (0))
		{
			MovementControl(Input.mousePosition);
		}

	}

	void MovementControl(Vector2 position)
	{
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		// Only a ray that hits a collider named Level1 to Level10 picks a level.
		if (Physics.Raycast(ray,out hit))
		{
			for(int i = 1; i <= Levels.Length; i++)
			{
				if (hit.transform.name == "Level"+i)
				{
					Loading.levelName = "Level"+i;
					LevelNum = i;
					Application.LoadLevel("LevelTarget");
					print ("i:="+i);
				}
			}
		}

		if(Next.GetScreenRect().Contains(position) && Next.gameObject.activeInHierarchy)
		{
			iTween.MoveTo(LevelBg.gameObject,iTween.Hash("x",LevelBgPos.x,"y",LevelBgPos.y,"z",LevelBgPos.z,"time",1,"delay",0));
			Prev.gameObject.SetActive(true);
			Next.gameObject.SetActive(false);
		}
		
		if(Prev.GetScreenRect().Contains(position) && Prev.gameObject.activeInHierarchy)
		{
			iTween.MoveTo(LevelBg.gameObject,iTween.Hash("x",0.0f,"y",0.0f,"z",0.0f,"time",1,"delay",0));
			Prev.gameObject.SetActive(false);
			Next.gameObject.SetActive(true);
		}
		
		if(Home.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("Menu");
		}
	}
}
