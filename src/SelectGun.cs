/*
 * Drives a five-gun shop screen from mouse input. Each frame, Update passes a mouse release to
 * MovementControl and runs Swipe then CheckIndex. Taps on prev, next or a gun box, and horizontal
 * drags, all move currentIndex (1 to 5) and keep clickCount one below it. CheckIndex shows the
 * parts for currentIndex, while checkLocks sets the action button's texture from UnlockGuns; that
 * texture's name then decides whether a tap on the button buys or equips. Coins live in
 * PlayerPrefs under gameEnum.totmoney, which OnGUI reads and a purchase lowers.
 */
using UnityEngine;

/// <summary>
/// Weapon shop screen: shows one of five guns at a time, buys locked guns with the coins saved
/// under gameEnum.totmoney, or equips an owned gun and loads the level picked on the level screen.
/// </summary>
public class SelectGun : MonoBehaviour {
	private Ray ray ;
	private RaycastHit hit;
	public GUITexture store1;
	public GUITexture[] gunBox;
	public GUITexture[] gunDetails;
	public  GUIText[] gunCostText;
	GameObject script;
	GUITexture[] UpgGun = new GUITexture[5];
	public GameObject gunModel1;
	public GameObject gunModel2;
	public GameObject gunModel3;
	public GameObject gunModel4;
	public GameObject gunModel5;
	GUIText gname1;
	GUIText gname2;
	GUIText gname3;
	GUIText gname4;
	GUIText gname5;
	GUITexture Buybtn;
	
	Vector3 BuybtnPos = new Vector3 (0.385f, 0.07f, 2);
	Vector3 playBtnPos = new Vector3 (0.815f, 0.05f, 2);	
	Vector3 playBtn1Pos = new Vector3 (0.03f, 0.1f, 2);
	GUITexture bg;
	GUITexture title;
	GUITexture back;
	GUITexture store;
	GUITexture blackbg;
	GUITexture hover;
	GUITexture prev;
	GUITexture next;
	GUITexture availMoney;
	public GUIText MoneyTxt;
	GUITexture notmoney;
	GameObject Guns;

	/// <summary>
	/// Static, so the zero-based index of the gun equipped here keeps its value through the scene
	/// load that follows.
	/// </summary>
	public static int Guncount=0;
	public GameObject coineffect;
	/// <summary>
	/// Zero-based gun index that checkLocks and Equip read; it is kept one below currentIndex
	/// however the gun is chosen.
	/// </summary>
	public int clickCount;
	public GameObject GUNTEXT;

	/// <summary>
	/// Static ownership table indexed by gun number minus one; only the first gun starts owned, and
	/// a purchase flips its entry to true for the rest of the run.
	/// </summary>
	public static bool[] UnlockGuns =  new bool[5]{true,false,false,false,false};
	public GUIStyle guiStyle;
	public static int Money;


	Vector3 levelPos1 = new Vector3 (0, 0,2);
	Vector3 levelPos2 = new Vector3 (-30, 0,2);
	Vector3 levelPos3 = new Vector3 (-60, 0,2);
	Vector3 levelPos4 = new Vector3 (-90, 0,2);
	Vector3 levelPos5 = new Vector3 (-120, 0,2);
	
	
	int totallevels = 5;
	int increase = 30;
	GUIText[] Lock = new GUIText[5];
	/// <summary>
	/// Prices by zero-based gun index, read with currentIndex - 1; the first gun is free, and gun 2
	/// costs 1500 coins.
	/// </summary>
	int[] GunCost  = new int[]{0,1500,10000,15000,20000};
	/// <summary>
	/// One-based gun on show, kept in 1..5 by every path that changes it, matching the five cases
	/// in CheckIndex.
	/// </summary>
	int currentIndex=1;


	/// <summary>
	/// Sizes every control from the current screen size, so the layout scales with resolution. On a
	/// 1280-pixel-wide screen the gun names get font size 1280 / 26 = 49 (integer division), and
	/// each gun box becomes 256 pixels wide.
	/// </summary>
	void Start()
	{
		script = GameObject.Find("script");
		
		prev = GameObject.Find("prev").guiTexture;
		prev.pixelInset= new Rect(0,0,(Screen.width )*0.055f,(Screen.height)*0.11f);

		next = GameObject.Find("next").guiTexture;
		next.pixelInset= new Rect(0,0,(Screen.width )*0.055f,(Screen.height)*0.11f);

		back = GameObject.Find("back").guiTexture;
		back.pixelInset= new Rect(0,0,(Screen.width )*0.15f,(Screen.height)*0.05f);

		store = GameObject.Find("store").guiTexture;
		store.pixelInset= new Rect(0,0,(Screen.width )*0.165f,(Screen.height)*0.05f);

		availMoney = GameObject.Find("availMoney").guiTexture;
		availMoney.pixelInset= new Rect(0,0,(Screen.width )*0.25f,(Screen.height)*0.15f);
		
		gname1 = GameObject.Find("gunName1").guiText;
		gname1.fontSize =Screen.width / 26;
		
		gname2 = GameObject.Find("gunName2").guiText;
		gname2.fontSize =Screen.width / 26;
		
		gname3 = GameObject.Find("gunName3").guiText;
		gname3.fontSize =Screen.width / 26;
		
		gname4 = GameObject.Find("gunName4").guiText;
		gname4.fontSize =Screen.width / 26;
		gname5 = GameObject.Find("gunName5").guiText;
		gname5.fontSize =Screen.width / 26;
		
		// Without this, Update never runs Swipe or CheckIndex, so drags stop changing the gun and
		// the shown model no longer follows currentIndex.
		swipe = true;
		for(int i = 0; i < gunCostText.Length; i++)
		{
			gunCostText[i].fontSize=Screen.width/40;
		}
		for(int i = 0; i < gunBox.Length; i++)
		{
			gunBox[i].pixelInset= new Rect(0,0,Screen.width*0.2f,Screen.height*0.15f);
			gunDetails[i].pixelInset = new Rect(0,0,Screen.width*0.5f,Screen.height*0.08f);
		}
		
		hover = GameObject.Find("hover").guiTexture;
		hover.pixelInset= new Rect(0,0,(Screen.width )*0.2f,(Screen.height)*0.15f);

		Menu.frommenu = false;
	
		guiStyle.fontStyle = FontStyle.Bold;
		guiStyle.fontSize =Screen.width/45;
		
		Buybtn = GameObject.Find ("Buybtn").guiTexture;
		Buybtn.pixelInset = new Rect (0,0,Screen.width*0.2f, Screen.height*0.09f);

		notmoney = GameObject.Find ("notmoney").guiTexture;
		notmoney.pixelInset = new Rect (0,0,Screen.width*0.3f, Screen.height*0.15f);
		notmoney.gameObject.SetActive(false);

		Guns = GameObject.Find("Guns");

		iTween.MoveTo(GUNTEXT.gameObject,iTween.Hash("X",0,"Y",0,"z",2,"time",0.2));
		Buybtn.guiTexture.texture = Resources.Load ("Enquip_BT") as Texture2D;

		checkLocks();
	}


	// Update is called once per frame
	void Update () 
	{
		// In the same frame Swipe also reads this release as the end of a drag, so one release can
		// both hit a control and count as a swipe.
		if(Input.GetMouseButtonUp(0))
			MovementControl(Input.mousePosition);

		if(swipe)
		{
			Swipe ();
				CheckIndex();
		}
	

	}

	/// <summary>
	/// Runs every frame and shows only the model, gn icon, gunName text and cost text for
	/// currentIndex, hiding the other four of each. The icons and names are disabled only at
	/// component level, so GameObject.Find, which skips inactive objects, still finds them on the
	/// next frame. A value outside 1..5 matches no case and leaves the screen as it was.
	/// </summary>
	void CheckIndex()
	{
		if (loadIndex == false && GameObject.Find ("Fireworks(Clone)") == null) {
		}
		switch (currentIndex) 
		{
		case 1:
			gunModel1.SetActive(true);
			gunModel2.SetActive(false);
			gunModel3.SetActive(false);
			gunModel4.SetActive(false);
			gunModel5.SetActive(false);

			GameObject.Find("gn1").guiTexture.enabled =true;
			GameObject.Find("gn2").guiTexture.enabled =false;
			GameObject.Find("gn3").guiTexture.enabled =false;
			GameObject.Find("gn4").guiTexture.enabled =false;
			GameObject.Find("gn5").guiTexture.enabled =false;

			GameObject.Find("gunName1").guiText.enabled =true;
			GameObject.Find("gunName2").guiText.enabled =false;
			GameObject.Find("gunName3").guiText.enabled =false;
			GameObject.Find("gunName4").guiText.enabled =false;
			GameObject.Find("gunName5").guiText.enabled =false;
			for(int i =0; i < gunCostText.Length;i++)
			{
				gunCostText[i].enabled = false;
			}
			gunCostText[currentIndex-1].enabled = true;

			break;
			
		case 2:
			gunModel1.SetActive(false);
			gunModel2.SetActive(true);
			gunModel3.SetActive(false);
			gunModel4.SetActive(false);
			gunModel5.SetActive(false);
			
			GameObject.Find("gn1").guiTexture.enabled =false;
			GameObject.Find("gn2").guiTexture.enabled =true;
			GameObject.Find("gn3").guiTexture.enabled =false;
			GameObject.Find("gn4").guiTexture.enabled =false;
			GameObject.Find("gn5").guiTexture.enabled =false;

			GameObject.Find("gunName1").guiText.enabled =false;
			GameObject.Find("gunName2").guiText.enabled =true;
			GameObject.Find("gunName3").guiText.enabled =false;
			GameObject.Find("gunName4").guiText.enabled =false;
			GameObject.Find("gunName5").guiText.enabled =false;
			for(int i =0; i < gunCostText.Length;i++)
			{
				gunCostText[i].enabled = false;
			}
			gunCostText[currentIndex-1].enabled = true;
			break;

		case 3:
			
			gunModel1.SetActive(false);
			gunModel2.SetActive(false);
			gunModel3.SetActive(true);
			gunModel4.SetActive(false);
			gunModel5.SetActive(false);
			
			GameObject.Find("gn1").guiTexture.enabled =false;
			GameObject.Find("gn2").guiTexture.enabled =false;
			GameObject.Find("gn3").guiTexture.enabled =true;
			GameObject.Find("gn4").guiTexture.enabled =false;
			GameObject.Find("gn5").guiTexture.enabled =false;

			GameObject.Find("gunName1").guiText.enabled =false;
			GameObject.Find("gunName2").guiText.enabled =false;
			GameObject.Find("gunName3").guiText.enabled =true;
			GameObject.Find("gunName4").guiText.enabled =false;
			GameObject.Find("gunName5").guiText.enabled =false;
			for(int i =0; i < gunCostText.Length;i++)
			{
				gunCostText[i].enabled = false;
			}
			gunCostText[currentIndex-1].enabled = true;
			break;
			
		case 4:
			
			gunModel1.SetActive(false);
			gunModel2.SetActive(false);
			gunModel3.SetActive(false);
			gunModel4.SetActive(true);
			gunModel5.SetActive(false);
			
			GameObject.Find("gn1").guiTexture.enabled =false;
			GameObject.Find("gn2").guiTexture.enabled =false;
			GameObject.Find("gn3").guiTexture.enabled =false;
			GameObject.Find("gn4").guiTexture.enabled =true;
			GameObject.Find("gn5").guiTexture.enabled =false;

			GameObject.Find("gunName1").guiText.enabled =false;
			GameObject.Find("gunName2").guiText.enabled =false;
			GameObject.Find("gunName3").guiText.enabled =false;
			GameObject.Find("gunName4").guiText.enabled =true;
			GameObject.Find("gunName5").guiText.enabled =false;
			for(int i =0; i < gunCostText.Length;i++)
			{
				gunCostText[i].enabled = false;
			}
			gunCostText[currentIndex-1].enabled = true;
			break;
			
		case 5:
			
			gunModel1.SetActive(false);
			gunModel2.SetActive(false);
			gunModel3.SetActive(false);
			gunModel4.SetActive(false);
			gunModel5.SetActive(true);
			
			GameObject.Find("gn1").guiTexture.enabled =false;
			GameObject.Find("gn2").guiTexture.enabled =false;
			GameObject.Find("gn3").guiTexture.enabled =false;
			GameObject.Find("gn4").guiTexture.enabled =false;
			GameObject.Find("gn5").guiTexture.enabled =true;

			GameObject.Find("gunName1").guiText.enabled =false;
			GameObject.Find("gunName2").guiText.enabled =false;
			GameObject.Find("gunName3").guiText.enabled =false;
			GameObject.Find("gunName4").guiText.enabled =false;
			GameObject.Find("gunName5").guiText.enabled =true;
			for(int i =0; i < gunCostText.Length;i++)
			{
				gunCostText[i].enabled = false;
			}
			gunCostText[currentIndex-1].enabled = true;
			break;
		}
	}

	/// <summary>
	/// Picks Enquip_BT for an owned gun and Buy_BT for a locked one, from UnlockGuns[clickCount].
	/// MovementControl compares the texture's name with these asset names, so the two must stay in
	/// step. Every gun change calls this, which also hides the not-enough-coins notice.
	/// </summary>
	void checkLocks()
	{
		Debug.Log("current index is "+currentIndex);
		Debug.Log("clickedCount is"+clickCount);
		notmoney.gameObject.SetActive(false);
		for (int i = 1; i <= UnlockGuns.Length; i++) 
		{
			if(UnlockGuns[clickCount]==true)
			{
				Buybtn.guiTexture.texture = Resources.Load ("Enquip_BT") as Texture2D;
			}
			else
			{
				Buybtn.guiTexture.texture = Resources.Load ("Buy_BT") as Texture2D;
			}
		}
	}

	void OnGUI()
	{
		// Reads the coin total from PlayerPrefs on every GUI pass, so a purchase shows at once;
		// the label sits at about 74% of the width and 79% of the height.
		GUI.Label (new Rect(Screen.width/1.35f,Screen.height/1.27f,1000,1000),"\n         $ "+PlayerPrefs.GetInt(gameEnum.totmoney).ToString(),guiStyle);
		if (clickCount < totallevels - 1) {
		}
		if (clickCount > 0) {
		}
	}

	/// <summary>
	/// Prev and next step the gun by one and clamp at 1 and 5 instead of wrapping, unlike Swipe.
	/// The equip check runs before the buy check, so the tap that buys a gun only swaps the button
	/// to Enquip_BT; equipping needs a second tap.
	/// </summary>
	void MovementControl(Vector2 position)
	{
		if(prev.GetScreenRect().Contains(position)&& this.GetComponent<SelectGun>().enabled)
		{
				if(currentIndex<=1)
				{
					currentIndex = 1;
					clickCount = 0;
				}
				else
				{
					clickCount--;
					currentIndex--;
				}
				loadIndex = false;
				checkLocks();
			Instantiate (Resources.Load ("Fireworks"));
		}

		if(next.GetScreenRect().Contains(position)&& this.GetComponent<SelectGun>().enabled)
		{
			if(currentIndex>=5)
			{
				clickCount = 4;
				currentIndex = 5;
			}
			else
			{
				currentIndex++;
				clickCount++;
			}
			loadIndex = false;
			checkLocks();
			Instantiate (Resources.Load ("Fireworks"));
		}
	
		for(int i =1;i<=5;i++)
		{
			
			if(back.GetScreenRect().Contains(position))
			{
				// SendMessage on a component calls GunTolvl on every script of that GameObject
				// that has it, not only on camAnimScript.
				script.GetComponent<camAnimScript>().SendMessage("GunTolvl");
			}
			if(Buybtn.GetScreenRect().Contains(position) && Buybtn.guiTexture.texture.name == "Enquip_BT")
			{
				Guncount = clickCount; 
				// Builds the scene name from the level picked on the level screen, e.g.
				// LevelNum 3 gives "LEVEL3".
				Loading.levelName = "LEVEL"+SelectLevel.LevelNum;
				Application.LoadLevel ("Loading");
			}
		}
		// Tests the live mouse position against each gun box; if boxes overlap, the last matching
		// box wins because its assignment runs last. Box index 2 gives currentIndex 3 and
		// clickCount 2.
		for(int i =0;i<gunBox.Length;i++)
		{
			if(gunBox[i].GetScreenRect().Contains(Input.mousePosition))
			{
				if(gunBox[0].GetScreenRect().Contains(Input.mousePosition))
				{
					currentIndex = 1;
				}
				if(gunBox[1].GetScreenRect().Contains(Input.mousePosition))
				{
					currentIndex = 2;
				}
				if(gunBox[2].GetScreenRect().Contains(Input.mousePosition))
				{
					currentIndex = 3;
				}
				if(gunBox[3].GetScreenRect().Contains(Input.mousePosition))
				{
					currentIndex = 4;
				}
				if(gunBox[4].GetScreenRect().Contains(Input.mousePosition))
				{
					currentIndex = 5;
				}
				clickCount = currentIndex-1;
				CheckIndex();
				checkLocks();
			}
		}
		// Buying needs the gun locked and the saved coins >= its price; e.g. 12000 coins for gun 3
		// (10000) leaves 2000. Locked with too few coins shows the notice instead.
		if(Buybtn.GetScreenRect().Contains(position)&& Buybtn.guiTexture.texture.name == "Buy_BT" )
		{
			if (UnlockGuns [currentIndex - 1] == false && PlayerPrefs.GetInt (gameEnum.totmoney) >= GunCost [currentIndex - 1]) {
				print(currentIndex + "..");
				PlayerPrefs.SetInt (gameEnum.totmoney, PlayerPrefs.GetInt (gameEnum.totmoney) - GunCost [currentIndex - 1]);
				Buybtn.guiTexture.texture = Resources.Load ("Enquip_BT") as Texture2D;
				GameObject coin = Instantiate (coineffect, new Vector3 (0, 1.5f, 1), Quaternion.identity)as GameObject;
				UnlockGuns [currentIndex - 1] = true;
				Destroy (coin, 0.5f);
				// Saves the purchase under a per-gun PlayerPrefs key as the string "true";
				// UnlockGuns itself is not written to PlayerPrefs here.
				if (currentIndex == 1) {
						PlayerPrefs.SetString (gameEnum.GunNumber1,"true");   
				}
				if (currentIndex == 2) {
						PlayerPrefs.SetString (gameEnum.GunNumber2,"true"); 
				}
				if (currentIndex == 3) {
						PlayerPrefs.SetString (gameEnum.GunNumber3,"true"); 
				}
				if (currentIndex == 4) {
						PlayerPrefs.SetString (gameEnum.GunNumber4,"true"); 
				}
				if (currentIndex == 5) {
						PlayerPrefs.SetString (gameEnum.GunNumber5,"true"); 
				}
			} else if (UnlockGuns [currentIndex - 1] == false) {
					// If the gun is already owned, neither branch runs and the tap does nothing.
					notmoney.gameObject.SetActive(true);
			} 
		}
	}


	private Vector2 firstPressPos;
	private Vector2 secondPressPos;
	private Vector2 currentSwipe;
	private bool swipe;
	private bool loadIndex;
	
	/// <summary>
	/// Reads a drag as the vector from the last press to the release, normalized to unit length. A
	/// drag of (100, 20) pixels becomes about (0.98, 0.20) and counts as rightward. Any release
	/// inside the band resets clickCount from currentIndex.
	/// </summary>
	public void Swipe()
	{
		if(Input.GetMouseButtonDown(0))
		{
			firstPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
		}
		// Only a press that began inside the band is read as a swipe.
		if(firstPressPos.x > Screen.width*0.23f && firstPressPos.x<Screen.width*0.78f&& firstPressPos.y > Screen.height*0.25f)
		{
				// On a 1000 × 600 screen the stored press must have x between 230 and 780 and y
				// above 150.
				if(Input.GetMouseButtonUp(0))
				{
					secondPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
					
					currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
					currentSwipe.Normalize();		
					// Rightward swipe goes back one; from the first gun it wraps to the fifth.
					if(currentSwipe.x > 0.8 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
					{
						if(currentIndex<=1)
						{
							currentIndex = 5;
						}
						else
						{
							currentIndex--;
						}
						loadIndex = false;
					}
					// Leftward swipe moves forward one; from the fifth gun it wraps to the first.
					if(currentSwipe.x < -0.8 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f)
					{
						if(currentIndex>=5)
						{
							currentIndex = 1;
						}
						else
						{
							currentIndex++;
						}
						loadIndex = false;
					}
					clickCount = currentIndex-1;
					checkLocks();
				}
		}

	}
}
