/*
 * Turns mouse clicks and multitouch input into player actions each frame: moving, aiming, jumping,
 * shooting, zooming, switching guns and pausing, all through the FPSController and GunHanddle on
 * the same object. Start sizes the GUITexture buttons from screen fractions, places the player at
 * the spawn point for SelectLevel.LevelNum and starts the countdown. OnGUI draws a crosshair and
 * an mm:ss timer measured from ResetTimer's start time, and calls LevelFail when the timer reads
 * "00:00". Mouse-down positions go to MovingControls, which toggles a hiding pose by tweening
 * between two points per level and runs the pause menu. The static Gamepause flag, together with
 * Time.timeScale, decides whether Update handles touches at all.
 */
using UnityEngine;

/// <summary>
/// The attribute makes Unity add an FPSController along with this script, so Awake's GetComponent
/// finds one. A GunHanddle on the same object is also required, but the attribute does not add it.
/// </summary>
[RequireComponent(typeof(FPSController))]
public class FPSInputController : MonoBehaviour
{
    /// <summary>
    /// Found by name in Start. The pause button hides it, and the close and reset buttons in
    /// MovingControls show it again.
    /// </summary>
    GameObject mobileControls;
    /// <summary>
    /// When this is true at the moment the player hides, MovingControls calls gunHanddle.Zoom()
    /// once and clears it. Start also clears it, so each level begins with it false.
    /// </summary>
    public static bool hideZoomer;

	private Gun _gun;
	private GunHanddle gunHanddle;
	private FPSController FPSmotor ;

	TouchScreenVal touchMove;
	TouchScreenVal touchAim;
	TouchScreenVal touchShoot;
	TouchScreenVal touchZoom;
    GameObject PlayerN;
    public Texture2D ShootingBt;
    GUIStyle myStyle = new GUIStyle();
	GUITexture BulletReloadBtn, GunChangeBtn, ShootingBtn, ZommingBtn, _zP, _zM,hideMe;
    bool isHide;
	public GUITexture healthBar;
    GUITexture closeButton;
    GameObject GunView;

   
    //------------------Target Message 
    GameObject TargetMessage;
    private bool targetmsgbool = false;

    GameObject PausePage;
    GUITexture Pause_BG, Home_BT, Reset, More_BT, PuaseButton;
    /// <summary>
    /// Gamepause is static. After Start only the pause, close, reset and home buttons and a failed
    /// level change it.
    /// </summary>
    public static bool Gamepause;
    GUITexture Blackpatch;
    GUITexture CloseBtn;
    GUITexture timerpatch;
    Vector3 playerPos1;
    Vector3 playerPos1_2;
    Vector3 playerPos1_3;
    Vector3 playerPos1_4;
    Vector3 playerPos1_5;
    Vector3 playerPos1_6;
    Vector3 playerPos1_7;
    Vector3 playerPos1_8;
    Vector3 playerPos1_9;
    Vector3 playerPos1_10; 
    Vector3 playerPos2;
    Vector3 playerPos2_2;
    Vector3 playerPos2_3;
    Vector3 playerPos2_4;
    Vector3 playerPos2_5;
    Vector3 playerPos2_6;
    Vector3 playerPos2_7;
    Vector3 playerPos2_8;
    Vector3 playerPos2_9;
    Vector3 playerPos2_10; 
    //-----------------------------Timmer

    Font myFont;
    public static float initTime; int totalTime;
    string timstring;
    public static float startTime;
    public static float restSeconds;
    public static int roundedRestSeconds;
    private int displaySeconds;
    private int displayMinutes;
    private int countDownSeconds;
    string text;
    void Start()
	{

        Debug.Log(gameObject.name + " name");
        hideZoomer = false;  
        mobileControls = GameObject.Find("MobileControlls");
        Gamepause = false;
		Application.targetFrameRate = 60;

		// The regions are computed in pixels from the screen size at Start and are never
		// recomputed. touchMove covers the left half of the screen: Update uses its drag for
		// aiming and its held touch for movement.
		touchMove = new TouchScreenVal(new Rect (0,0,Screen.width/2 ,Screen.height));
		touchAim = new TouchScreenVal (new Rect (Screen.width / 2, 0, Screen.width,  Screen.height));
		// The shoot and zoom regions are fixed 200 by 200 pixel squares placed 200 and 400 pixels
		// in from the right edge, so they sit side by side. On a 1920-wide screen, shoot starts at
		// x 1720 and zoom at x 1520.
		touchShoot = new TouchScreenVal(new Rect(Screen.width - 200,Screen.height- 200,200,200));
		touchZoom = new TouchScreenVal(new Rect(Screen.width - 400,Screen.height - 200,200,200));

		BulletReloadBtn = GUIUtils.FindAndFit ("BulletReloadBtn");
        GunChangeBtn = GUIUtils.FindAndFit("GunChangeBtn");
		ShootingBtn = GUIUtils.FindAndFit ("ShootingBtn");
		ZommingBtn = GUIUtils.FindAndFit ("ZommingBtn");
		_zP = GameObject.Find ("zP").guiTexture;
		// The zoom step buttons are sized as a fraction of the screen. On a 1280 by 720 screen
		// each one is 48 by 43.2 pixels.
		_zP.pixelInset = new Rect(0,0,Screen.width  * 0.0375f,Screen.height * 0.06f);

		_zM = GameObject.Find ("zM").guiTexture;
		_zM.pixelInset = new Rect(0,0,Screen.width *0.0375f ,Screen.height * 0.06f);
		hideMe = GameObject.Find ("hideMe").guiTexture;
		// The hit area for the hide toggle in MovingControls is 10% of the screen width by 15% of
		// its height.
		hideMe.pixelInset = new Rect(0,0,Screen.width*0.1f,Screen.height * 0.15f);

		// The player object is placed by the switch below and tweened by MovingControls. It must
		// exist under this name, because GameObject.Find returns null otherwise.
		PlayerN = GameObject.Find ("PlayerN");	
   
        isHide = false;
        Blackpatch=    GUIUtils.FindAndFit("Blackpatch");
        Pause_BG = GameObject.Find("Pause_BG").guiTexture;
        // The pause background is half the screen width by 35% of its height.
        Pause_BG.pixelInset = new Rect(0, 0, Screen.width * 0.5f, Screen.height * 0.35f);

        CloseBtn = GameObject.Find("CloseBtn").guiTexture;
        CloseBtn.pixelInset = new Rect(0, 0, Screen.width * 0.06f, Screen.height * 0.09f);

        Reset = GameObject.Find("Reset").guiTexture;
        Reset.pixelInset = new Rect(0, 0, Screen.width * 0.17f, Screen.height * 0.05f);    

        Home_BT = GameObject.Find("Home_BT").guiTexture;
        Home_BT.pixelInset = new Rect(0, 0, Screen.width * 0.15f, Screen.height * 0.05f); 


		More_BT = GUIUtils.FindAndFit ("More_BT");



        PuaseButton = GameObject.Find("PuaseButton").guiTexture;
        PuaseButton.pixelInset = new Rect(0, 0, Screen.width * 0.08f, Screen.height * 0.12f); 

        PausePage = GameObject.Find("PausePage");
        GunView = GameObject.Find("GunView");
        

        // PausePage is found while it is still active, because GameObject.Find skips inactive
        // objects. Hiding it only afterwards keeps a usable reference for the pause buttons to
        // show it again later.
        PausePage.gameObject.SetActive(false);

        timerpatch = GUIUtils.FindAndFit("timerpatch");

        // Setting startTime now makes OnGUI's countdown begin at the full LevelTarget.TargetTime
        // when the level starts.
        ResetTimer();

        // Each level stores a standing point (playerPos1...) and a hiding point (playerPos2...)
        // with the same x and z but a lower y, and the player starts at the standing point. For
        // example, level 3 stands at y 1.77 and hides at y 0.99. Only the pair for the current
        // level is filled in here.
        switch (SelectLevel.LevelNum)
        {
            case 1:
                playerPos1 = new Vector3(-3.4f, 2.5f, -36.3f);
                playerPos2 = new Vector3(-3.4f, 0, -36.3f);
                PlayerN.transform.position = new Vector3(playerPos1.x, playerPos1.y, playerPos1.z);
                break;

            case 2:
                playerPos1_2 = new Vector3(70.83f, 0.71f, 0);
                playerPos2_2 = new Vector3(70.83f, -0.2f, 0);
                PlayerN.transform.position = new Vector3(playerPos1_2.x, playerPos1_2.y, playerPos1_2.z);
                Debug.Log("in 2");
                break;

            case 3:
                playerPos1_3 = new Vector3(32.17f, 1.77f, -4.49f);
                playerPos2_3 = new Vector3(32.17f, 0.99f , -4.49f);
PlayerN.transform.position = new Vector3(playerPos1_3.x, playerPos1_3.y, playerPos1_3.z);
                break;

            case 4:
                playerPos1_4 = new Vector3(70.83f, 0.71f, 0);
                playerPos2_4 = new Vector3(70.83f, -0.2f, 0);
                PlayerN.transform.position = new Vector3(playerPos1_4.x, playerPos1_4.y, playerPos1_4.z);
                break;
            case 5:
                playerPos1_5 = new Vector3(70.83f, 0.71f, 0);
                playerPos2_5 = new Vector3(70.83f, -0.2f, 0);
                PlayerN.transform.position = new Vector3(playerPos1_5.x, playerPos1_5.y, playerPos1_5.z);
                break;
             case 6:
                playerPos1_6 = new Vector3(32.17f, 1.77f, -4.49f);
                playerPos2_6 = new Vector3(32.17f, 0.99f, -4.49f);
                PlayerN.transform.position = new Vector3(playerPos1_6.x, playerPos1_6.y, playerPos1_6.z);
                break;
             case 7:
                playerPos1_7 = new Vector3(-3.4f, 2.5f, -36.3f);
                playerPos2_7= new Vector3(-3.4f, 0, -36.3f);
                PlayerN.transform.position = new Vector3(playerPos1_7.x, playerPos1_7.y, playerPos1_7.z);
                break;


            
             case 8:
                playerPos1_8 = new Vector3(70.83f, 0.71f, 0);
                playerPos2_8 = new Vector3(70.83f, -0.2f, 0);
                PlayerN.transform.position = new Vector3(playerPos1_8.x, playerPos1_8.y, playerPos1_8.z);
                break;


             case 9:
                playerPos1_9 = new Vector3(32.17f, 1.77f, -4.49f);
                playerPos2_9 = new Vector3(32.17f, 0.99f, -4.49f);
                PlayerN.transform.position = new Vector3(playerPos1_9.x, playerPos1_9.y, playerPos1_9.z);
                Debug.Log("in 9");
                break;

             case 10:
                playerPos1_10 = new Vector3(70.83f, 0.71f, 0);
                playerPos2_10= new Vector3(70.83f, -0.2f, 0);
                PlayerN.transform.position = new Vector3(playerPos1_10.x, playerPos1_10.y, playerPos1_10.z);
                break;

            // Any other level number fills the same fields as level 1. However, MovingControls has
            // no default case, so the hide toggle does nothing on those levels.
            default:
                playerPos1 = new Vector3(-31.93f, 32.25f, -10.37f);
                playerPos2 = new Vector3(-31.93f, 31.95f, -10.37f);
                PlayerN.transform.position = new Vector3(playerPos1.x, playerPos1.y, playerPos1.z);
                Debug.Log("in 1");
                break;

        }

  
	}


	/// <summary>
	/// Awake runs before Start and before the first Update, so FPSmotor and gunHanddle are set
	/// before any input reaches them.
	/// </summary>
	void Awake ()
	{
        Menu.frommenu = false;
		FPSmotor = GetComponent<FPSController>();
		gunHanddle = GetComponent<GunHanddle>();
		_gun =gunHanddle.GetComponentInChildren<Gun>();
        


	}

    /// <summary>
    /// These turn levelScript.mee.shootingBtn on and off. A touch on ShootingBtn fires only while
    /// that object is active in the hierarchy.
    /// </summary>
    void ShootActive()
    {
        levelScript.mee.shootingBtn.SetActive(true);
    }

    void ShootInactive()
    {
        levelScript.mee.shootingBtn.SetActive(false);
    }

    
	/// <summary>
	/// Mouse-down is checked before the pause gate and so still works while paused. That is how the
	/// close, reset and home buttons respond, since the touch block below is skipped when Gamepause
	/// is set.
	/// </summary>
	void Update ()
	{

		if (Input.GetMouseButtonDown(0)) 
        {
            MovingControls(Input.mousePosition);
        }




        
		// While paused, no touch button, movement, aim or jump input is processed.
		if(!Gamepause)
        {
		Input.multiTouchEnabled = true;

		foreach (Touch touch in Input.touches)
		{
			// Each touch that just began is tested against the buttons once, at its own index, so a
			// finger already held on a button does not press it again.
			for(int i = 0 ; i < Input.touchCount ; i ++)
				
			if (touch.phase == TouchPhase.Began && Input.GetTouch(i).fingerId == touch.fingerId)
			{								
				// A hit on ShootingBtn needs both the touch inside its rect and the level's
				// shooting button object active. The touchShoot region further down does not check
				// the latter.
				if( ShootingBtn.GetScreenRect().Contains(Input.GetTouch(i).position) && levelScript.mee.shootingBtn.activeInHierarchy)
				{  
					gunHanddle.Shoot();
				}
				
				if( ZommingBtn.GetScreenRect().Contains(Input.GetTouch(i).position))
				{  
					gunHanddle.Zoom();
				}
              
                // The plus and minus buttons step the zoom by one level each way. Hiding in
                // MovingControls steps it down by three.
                if( _zP.GetScreenRect().Contains(Input.GetTouch(i).position)) 
				{  
					gunHanddle.ZoomAdjust(+1);
				}
				if( _zM.GetScreenRect().Contains(Input.GetTouch(i).position)) 
				{  
					gunHanddle.ZoomAdjust(-1);
				}
                // Switching needs more than one gun, as counted by SelectGun.Guncount.
                if (GunChangeBtn.GetScreenRect().Contains(Input.GetTouch(i).position) && SelectGun.Guncount > 1 )
                {   
                    gunHanddle.SwitchGun();
                }

                // A touch on the pause button only shows the page, stops time and sets the flag.
                // The mouse path in MovingControls also hides mobileControls and GunView.
                if (PuaseButton.GetScreenRect().Contains(Input.GetTouch(i).position))
                {
                    PausePage.gameObject.SetActive(true);
                    Time.timeScale = 0;   
                    Gamepause = true;
                }
                    
				}

			}
		
		// The drag on the left-half region turns the view. The touch direction on the same region
		// becomes movement, with its y component used as forward z and no vertical motion.
		Vector2 dir = touchMove.OnDragDirection (true);
		FPSmotor.Aim (dir);//apply for Rotation
		
		Vector2 dir1 = touchMove.OnTouchDirection (false);
		FPSmotor.Move(new Vector3(dir1.x,0,dir1.y));
		// Passes the held state of the "Jump" input button every frame, so the motor sees both
		// press and release.
		FPSmotor.Jump (Input.GetButton( "Jump" ));// jump

			// The fixed corner squares shoot and zoom on their own presses, in addition to the
			// GUITexture buttons handled above.
			if (touchShoot.OnTouchPress())
			{gunHanddle.Shoot();}
			
			if (touchZoom.OnTouchPress())
			{gunHanddle.Zoom();}


        }
		
		
	
	}

    /// <summary>
    /// Because startTime is static, calling this from anywhere restarts the countdown that OnGUI
    /// draws.
    /// </summary>
    public static void ResetTimer()
    {
        startTime = Time.time;
    }

   
    /// <summary>
    /// OnGUI can run several times per frame, once per GUI event, so the timer arithmetic and the
    /// zero check below run on every call.
    /// </summary>
    void OnGUI()
    {

        if (ShootingBt)   //Draw ShootingBtn Cross
        {
            
            // The crosshair is a square 15.8% of the screen height, offset right of and below
            // centre in GUI coordinates, where y grows downward. On 1280 by 720, size is 113.76
            // and the rect starts at x 918.7 and y 414.4.
            float size = Screen.height * 0.158f;
            GUI.DrawTexture( new Rect (Screen.width* 0.5f - (size * -2.45f),Screen.height*0.5f - (size * -0.478f),size, size), ShootingBt);
        }


       

        // The target time is reread on every call, so a change to LevelTarget.TargetTime takes
        // effect at once.
        initTime = LevelTarget.TargetTime;
        myStyle.font = myFont;
        myStyle.normal.textColor = Color.cyan;
        myStyle.fontSize = 35;
        // Time.time is scaled time and does not advance while timeScale is 0, so the countdown
        // freezes while paused. For example, with a target of 90 and 25.4 seconds elapsed, the
        // remaining time is round(64.6) = 65.
        float guiTime = Time.time - startTime;
        totalTime = (int)Mathf.Round(initTime - guiTime);
        restSeconds = countDownSeconds - guiTime;
        roundedRestSeconds = Mathf.CeilToInt(restSeconds);
        // Continuing the example, 65 gives 1 minute and 5 seconds, formatted as "01:05".
        displayMinutes = totalTime / 60;
        displaySeconds = totalTime % 60;
        timstring = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);

        if (!Gamepause)
        {
            // While paused, the label is hidden but the timer values are still computed.
            GUI.Label(new Rect(Screen.width /2.22f, Screen.height /15.0f, Screen.width / 3, Screen.height / 3), timstring, myStyle);
        }

        // The fail check compares the exact formatted text. It matches only while the rounded
        // remaining time is 0, which is within about half a second either side of the target time.
        if (timstring == "00:00")
        {
            LevelFail.mee.Level_Fail();
        }
    }
    /// <summary>
    /// The position is in screen pixels with the origin at the bottom left, the same space as
    /// GetScreenRect, so the two can be compared directly.
    /// </summary>
    void MovingControls(Vector2 position)
    {
        // Every level case below follows the same toggle and differs only in which standing and
        // hiding pair it uses.
        if(hideMe.GetScreenRect().Contains(position))
        {
            switch (SelectLevel.LevelNum)
            {
                case 1:
                    // To hide: if hideZoomer is set, leave zoom once and clear the flag; step the
                    // zoom down by three; tween to the hiding point over one second; then mark
                    // both this script and levelScript as hiding.
                    if (!isHide)
                    {
                        if (hideZoomer)
                        {
                            gunHanddle.Zoom();
                            hideZoomer = false;
                        }
                        gunHanddle.ZoomAdjust(-3);

                        iTween.MoveTo(PlayerN.gameObject, iTween.Hash("x", playerPos2.x, "y", playerPos2.y, "z", playerPos2.z, "time", 1, "delay", 0));
                        isHide = true;
                        levelScript.isHiding = true;
                        
                    }
                    else
                    {
                        // Coming out of hiding only tweens back and clears both flags. The zoom is
                        // not restored.
                        isHide = false;
                        levelScript.isHiding = false;
                        iTween.MoveTo(PlayerN.gameObject, iTween.Hash("x", playerPos1.x, "y", playerPos1.y , "z", playerPos1.z, "time", 1, "delay", 0));
                        
                    }
                    break;
                // Level 2 uses the same toggle with the playerPos1_2 and playerPos2_2 pair.
                case 2:
                    Debug.Log("hide in 2");


                    if (!isHide)
                    {
                        if (hideZoomer)
                        {
                            gunHanddle.Zoom();
                            hideZoomer = false;
                        }
                        gunHanddle.ZoomAdjust(-3);

                        iTween.MoveTo(PlayerN.gameObject, iTween.Hash("x", playerPos2_2.x, "y", playerPos2_2.y, "z", playerPos2_2.z, "time", 1, "delay", 0));
                        isHide = true;
                        levelScript.isHiding = true;
                        
                    }
                    else
                    {
                        isHide = false;
                        levelScript.isHiding = false;
                        iTween.MoveTo(PlayerN.gameObject, iTween.Hash("x", playerPos1_2.x, "y", playerPos1_2.y, "z", playerPos1_2.z, "time", 1, "delay", 0));
                        
                    }
                    break;
                // Level 3 uses the playerPos1_3 and playerPos2_3 pair.
                case 3:
                    Debug.Log("hide in 3");


                    if (!isHide)
                    {
                        if (hideZoomer)
                        {
                            gunHanddle.Zoom();
                            hideZoomer = false;
                        }
                        gunHanddle.ZoomAdjust(-3);

                        iTween.MoveTo(PlayerN.gameObject, iTween.Hash("x", playerPos2_3.x, "y", playerPos2_3.y, "z", playerPos2_3.z, "time", 1, "delay", 0));
                        isHide = true;
                        levelScript.isHiding = true;
                        
                    }
                    else
                    {
                        isHide = false;
                        levelScript.isHiding = false;
                        iTween.MoveTo(PlayerN.gameObject, iTween.Hash("x", playerPos1_3.x, "y", playerPos1_3.y , "z", playerPos1_3.z, "time", 1, "delay", 0));
                        
                    }
                    break;


                case 4:
                    Debug.Log("hide in 4");


                    if (!isHide)
                    {
                        if (hideZoomer)
                        {
                            gunHanddle.Zoom();
                            hideZoomer = false;
                        }
                        gunHanddle.ZoomAdjust(-3);

                        iTween.MoveTo(PlayerN.gameObject, iTween.Hash("x", playerPos2_4.x, "y", playerPos2_4.y, "z", playerPos2_4.z, "time", 1, "delay", 0));
                        isHide = true;
                        levelScript.isHiding = true;
                        
                    }
                    else
                    {
                        isHide = false;
                        levelScript.isHiding = false;
                        iTween.MoveTo(PlayerN.gameObject, iTween.Hash("x", playerPos1_4.x, "y", playerPos1_4.y , "z", playerPos1_4.z, "time", 1, "delay", 0));
                        
                    }
                    break;
                // Levels 4, 5, 8 and 10 all share the same coordinates, but each reads its own
                // fields.
                case 5:
                    Debug.Log("hide in 5");


                    if (!isHide)
                    {
                        if (hideZoomer)
                        {
                            gunHanddle.Zoom();
                            hideZoomer = false;
                        }
                        gunHanddle.ZoomAdjust(-3);

                        iTween.MoveTo(PlayerN.gameObject, iTween.Hash("x", playerPos2_5.x, "y", playerPos2_5.y, "z", playerPos2_5.z, "time", 1, "delay", 0));
                        isHide = true;
                        levelScript.isHiding = true;
                        
                    }
                    else
                    {
                        isHide = false;
                        levelScript.isHiding = false;
                        iTween.MoveTo(PlayerN.gameObject, iTween.Hash("x", playerPos1_5.x, "y", playerPos1_5.y , "z", playerPos1_5.z, "time", 1, "delay", 0));
                        
                    }
                    break;
                case 6:
                    Debug.Log("hide in 6");


                    if (!isHide)
                    {
                        if (hideZoomer)
                        {
                            gunHanddle.Zoom();
                            hideZoomer = false;
                        }
                        gunHanddle.ZoomAdjust(-3);

                        iTween.MoveTo(PlayerN.gameObject, iTween.Hash("x", playerPos2_6.x, "y", playerPos2_6.y, "z", playerPos2_6.z, "time", 1, "delay", 0));
                        isHide = true;
                        levelScript.isHiding = true;
                        
                    }
                    else
                    {
                        isHide = false;
                        levelScript.isHiding = false;
                        iTween.MoveTo(PlayerN.gameObject, iTween.Hash("x", playerPos1_6.x, "y", playerPos1_6.y, "z", playerPos1_6.z, "time", 1, "delay", 0));
                        
                    }
                    break;
                case 7:
                    Debug.Log("hide in 7");


                    if (!isHide)
                    {
                        if (hideZoomer)
                        {
                            gunHanddle.Zoom();
                            hideZoomer = false;
                        }
                        gunHanddle.ZoomAdjust(-3);

                        iTween.MoveTo(PlayerN.gameObject, iTween.Hash("x", playerPos2_7.x, "y", playerPos2_7.y, "z", playerPos2_7.z, "time", 1, "delay", 0));
                        isHide = true;
                        levelScript.isHiding = true;
                        
                    }
                    else
                    {
                        isHide = false;
                        levelScript.isHiding = false;
                        iTween.MoveTo(PlayerN.gameObject, iTween.Hash("x", playerPos1_7.x, "y", playerPos1_7.y , "z", playerPos1_7.z, "time", 1, "delay", 0));
                        
                    }
                    break;
                case 8:
                    Debug.Log("hide in 8");


                    if (!isHide)
                    {
                        if (hideZoomer)
                        {
                            gunHanddle.Zoom();
                            hideZoomer = false;
                        }
                        gunHanddle.ZoomAdjust(-3);

                        iTween.MoveTo(PlayerN.gameObject, iTween.Hash("x", playerPos2_8.x, "y", playerPos2_8.y, "z", playerPos2_8.z, "time", 1, "delay", 0));
                        isHide = true;
                        levelScript.isHiding = true;
                        
                    }
                    else
                    {
                        isHide = false;
                        levelScript.isHiding = false;
                        iTween.MoveTo(PlayerN.gameObject, iTween.Hash("x", playerPos1_8.x, "y", playerPos1_8.y , "z", playerPos1_8.z, "time", 1, "delay", 0));
                        
                    }
                    break;
                // Level 9 uses the same coordinates as levels 3 and 6.
                case 9:
                    Debug.Log("hide in 9");


                    if (!isHide)
                    {
                        if (hideZoomer)
                        {
                            gunHanddle.Zoom();
                            hideZoomer = false;
                        }
                        gunHanddle.ZoomAdjust(-3);

                        iTween.MoveTo(PlayerN.gameObject, iTween.Hash("x", playerPos2_9.x, "y", playerPos2_9.y, "z", playerPos2_9.z, "time", 1, "delay", 0));
                        isHide = true;
                        levelScript.isHiding = true;
                        
                    }
                    else
                    {
                        isHide = false;
                        levelScript.isHiding = false;
                        iTween.MoveTo(PlayerN.gameObject, iTween.Hash("x", playerPos1_9.x, "y", playerPos1_9.y, "z", playerPos1_9.z, "time", 1, "delay", 0));
                        
                    }
                    break;
                case 10:
                    Debug.Log("hide in 10");


                    if (!isHide)
                    {
                        if (hideZoomer)
                        {
                            gunHanddle.Zoom();
                            hideZoomer = false;
                        }
                        gunHanddle.ZoomAdjust(-3);

                        iTween.MoveTo(PlayerN.gameObject, iTween.Hash("x", playerPos2_10.x, "y", playerPos2_10.y, "z", playerPos2_10.z, "time", 1, "delay", 0));
                        isHide = true;
                        levelScript.isHiding = true;
                        
                    }
                    else
                    {
                        isHide = false;
                        levelScript.isHiding = false;
                        iTween.MoveTo(PlayerN.gameObject, iTween.Hash("x", playerPos1_10.x, "y", playerPos1_10.y , "z", playerPos1_10.z, "time", 1, "delay", 0));
                        
                    }
                    break;
            }

        }
            
        // Gun switching is also reachable by mouse, still gated on having more than one gun. A touch
        // already switched in Update's touch loop, so a tap does not switch twice.
        if (GunChangeBtn.GetScreenRect().Contains(position) && SelectGun.Guncount > 1 && Input.touchCount == 0)
        {gunHanddle.SwitchGun();}


        // Close works only while paused. It hides the page, restores the controls and GunView, and
        // sets timeScale back to 1 so Update and the timer resume.
        if (CloseBtn.GetScreenRect().Contains(position) && Gamepause)
        {
            PausePage.gameObject.SetActive(false);
            mobileControls.SetActive(true);
            
            Time.timeScale = 1;
            Gamepause = false;
            GunView.SetActive(true);
        }

        // Requiring not-paused keeps this check from firing on the same click as the close check
        // above. GunView and mobileControls are hidden so only the pause page takes input.
        if (PuaseButton.GetScreenRect().Contains(position) && !Gamepause)  //pause btn
        {
            PausePage.gameObject.SetActive(true);
            Time.timeScale = 0; 
            mobileControls.SetActive(false);    
            Gamepause = true;
            GunView.SetActive(false);
            print("PuaseButton..");
        }
        // Time and the flags are restored before loading, because timeScale is global and would
        // otherwise stay at 0 in the reloaded scene. For level 3 the Loading scene is given
        // "LEVEL3" to load.
        if (Reset.GetScreenRect().Contains(position) && Gamepause)  //reste btn
        {
            PausePage.gameObject.SetActive(false);
            mobileControls.SetActive(true);
            Time.timeScale = 1;
            Gamepause = false;
            GunView.SetActive(true);
            Loading.levelName = "LEVEL" + SelectLevel.LevelNum;
            Application.LoadLevel("Loading");
        }

        // timeScale is set back to 1 before loading the menu, because timeScale is global and
        // would otherwise stay at 0 there.
        if (Home_BT.GetScreenRect().Contains(position) && Gamepause)   //home btn
        {   Time.timeScale = 1;
            Gamepause = false;
            Application.LoadLevel("Menu");
            print("Home_BTButton..");
			camAnimScript.bgPlaying = false;
        }
    }
}
