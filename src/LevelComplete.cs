using UnityEngine;

public class LevelComplete : MonoBehaviour {
	private Vector3 Nextbtnpos=new Vector3(0.75f,0.4f,1);
	private Vector3 HomebtnPos=new Vector3(0,0.05f,1);
	private GUITexture Title;
	private GUITexture Home;
	private GUITexture Nextbtn;
	private GUITexture Coinsimg;
	private GUITexture More_BT;
	private GUITexture TotCoinsimg;
	public GUIStyle guiStyle;
	private Vector3 Titlepos= new Vector3(0.31f,0.86f,1);
	/// <summary>
	/// Index 0 to 9 holds the target for levels 1 to 10.
	/// </summary>
	private int[] TargetLevelScore = new int[] {500,750,500,750,750,650,750,1000,1500,1500};
	public static int GameScore=0;
	public static bool fromLevelComplete;
	public GUIText Money;
	
	//for ach.
	private GUITexture Ach;
	private GUITexture Lb;
	private GUITexture Fb;
	private Vector3 Achpos=new Vector3(0.35f,0.07f,2);
	private Vector3 Lbpos=new Vector3(0.5f,0.07f,2);
	private Vector3 Fbpos=new Vector3(0.65f,0.075f,2);
	void Start () {
		Menu.frommenu=false;
		Hit_Body.zombieCount=1;		//needed otherwise wont cross the successive level match over becoz of Either Of .. event
		DinoTarget.dinokilled=0;
		// GetInt returns 0 when the key is missing, so the first completion always unlocks.
		// LevelsUnlocked counts the levels done; replaying an older level leaves it unchanged.
		if(SelectLevel.LevelNum>=PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
		{
				PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,SelectLevel.LevelNum);
		}
		
		
		
		
		Ach= GUIUtils.FindAndFit("Ach");
		Lb=GUIUtils.FindAndFit("Lb");
		Fb=GUIUtils.FindAndFit("Fb");
		Home = GUIUtils.FindAndFit("Home");
		Nextbtn = GUIUtils.FindAndFit("Nextbtn");
		Title = GUIUtils.FindAndFit("Title");
		Coinsimg = GUIUtils.FindAndFit("Coinsimg");
		TotCoinsimg = GUIUtils.FindAndFit("TotCoinsimg");
		More_BT = GUIUtils.FindAndFit("More_BT");

		
		// Staggered delays make the buttons arrive in turn. The title lands last, at 0.8 + 0.3 =
		// 1.1 s. Positions are viewport fractions, and z orders GUITexture drawing.
		iTween.MoveTo(Home.gameObject, iTween.Hash("x", HomebtnPos.x ,"y", HomebtnPos.y, "z", HomebtnPos.z,"time", 1, "delay",0));
		iTween.MoveTo(More_BT.gameObject, iTween.Hash("x", 0.88 ,"y", HomebtnPos.y, "z", 0,"time", 1, "delay",0));
		iTween.MoveTo(Nextbtn.gameObject, iTween.Hash("x", Nextbtnpos.x,"y", Nextbtnpos.y, "z", Nextbtnpos.z,"time", 1, "delay",0.5));
		iTween.MoveTo(Title.gameObject, iTween.Hash("x", Titlepos.x ,"y", Titlepos.y, "z", Titlepos.z,"time", 0.3, "delay",0.8));
		iTween.MoveTo(Ach.gameObject, iTween.Hash("x", Achpos.x ,"y", Achpos.y, "z", Achpos.z,"time", 1, "delay",0.6));
		iTween.MoveTo(Lb.gameObject, iTween.Hash("x", Lbpos.x ,"y", Lbpos.y, "z", Lbpos.z,"time", 1, "delay",0.65));
		iTween.MoveTo(Fb.gameObject, iTween.Hash("x", Fbpos.x ,"y", Fbpos.y, "z", Fbpos.z,"time", 1, "delay",0.7));
		
		
			// Min clamps anything past 10 to the last entry, so level 12 gives 1500.
			Menu.LevelScore=TargetLevelScore[Mathf.Min(SelectLevel.LevelNum,TargetLevelScore.Length)-1];
		
		// Integer Range excludes the maximum, so the bonus is 100 to 499.
		Menu.TimeScore=Random.Range(100,500);
		// Totals build up across levels in static fields. Only money is saved, and the win adds to
		// the saved total that the shop spends from.
		Menu.TotalScore=Menu.TotalScore+Menu.LevelScore+Menu.TimeScore+Menu.HeadScore;
		Menu.Money=PlayerPrefs.GetInt(gameEnum.totmoney)+Menu.LevelScore+Menu.TimeScore+Menu.HeadScore;
		PlayerPrefs.SetInt(gameEnum.totmoney,Menu.Money);
		
			
		guiStyle.fontStyle=FontStyle.Bold;	
	
	
	}
	private void addDelayLCompl()
	{
	}
	
	private void delaySubmitScore()
	{
	}
	
	
	void MovementControl(Vector2 position)
	{
		// Next moves on to the next level, stores its scene name in Loading.levelName, then opens
		// gun selection.
		if(Nextbtn.GetScreenRect().Contains(position))
		{
			SelectLevel.LevelNum=SelectLevel.LevelNum+1;
			fromLevelComplete=true;
			Loading.levelName="Level"+SelectLevel.LevelNum;
			Application.LoadLevel("SelectGun");
		}
		if(Home.GetScreenRect().Contains(position))
		{
			fromLevelComplete=false;
			Application.LoadLevel("Menu");
		}
		if(Lb.GetScreenRect().Contains(position)&& Lb.gameObject.activeInHierarchy)
		{
		}
		if(Ach.GetScreenRect().Contains(position)&&Ach.gameObject.activeInHierarchy)
		{
		}
		if(Fb.GetScreenRect().Contains(position)&&Fb.gameObject.activeInHierarchy)
			{
			Debug.Log("Share");
		}
		
			
		
	}
	
	void OnGUI()					//For Showing Level score -=> this is after lvl complete
	{
		// Label positions are screen fractions, so they scale with resolution. Money sits near the
		// top right.
		GUI.Label(new Rect(Screen.width/4.3f,Screen.height/3.9f,1000,1000),"Level Score :  "+Menu.LevelScore.ToString(),guiStyle);
		GUI.Label(new Rect(Screen.width/4.3f,Screen.height/2.825f,1000,1000),"Time Bonus  :  "+Menu.TimeScore.ToString(),guiStyle);
		GUI.Label(new Rect(Screen.width/4.3f,Screen.height/2.22f,1000,1000),"Head Shot   :  "+Menu.HeadScore.ToString(),guiStyle);
	    GUI.Label(new Rect(Screen.width/4.3f,Screen.height/1.8f,1000,1000),"Total Score  :  "+Menu.TotalScore.ToString(),guiStyle);

		GUI.Label(new Rect(Screen.width/1.15f,Screen.height/32,1000,1000),Menu.Money.ToString(),guiStyle);
	}
	
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			MovementControl(Input.mousePosition);
		
		}
	}
}
