/*
 * Runs the main menu as a string-driven state machine in which each screen is a camera object plus
 * a UI panel. Update raycasts from the main camera on each frame and, on a mouse-down frame, acts
 * on the name of the object under the pointer that matches currentScene. Clicks switch cameras at
 * once and use Invoke to reveal the matching panel seconds later. The store overlay is tested
 * separately against GUITexture screen rectangles. Gun selection also toggles the SelectGun
 * component, the background sound and a fade of the directional light.
 */
using UnityEngine;
using System.Collections;

public class camAnimScript : MonoBehaviour
{

    public GameObject storePurchase;
    public GUITexture storeBg;
    public GUITexture blackBg;
    public GUITexture[] buyStoreBtns;
    public GUITexture closeBtn;

    public static bool bgPlaying = false;

    /// <summary>
    /// switchCam indexes this array with values from 0 to 7, so it needs at least eight entries.
    /// </summary>
    public GameObject[] cams;

    private int camIndex;

    /// <summary>
    /// Update compares this against the exact strings "starting", "menu", "settings",
    /// "levelSelection" and "gunSelection", so any other value disables every click branch.
    /// </summary>
    public static string currentScene;

    GUITexture lvlSelContinue;

    GameObject MenuUI, SettingsUI, StartingUI, LevelSelUI, GunSelUI;

    /// <summary>
    /// Being static, the count keeps its value across scene reloads, growing by one on each Start.
    /// </summary>
    public static int showedtime;

    void Awake()
    {
        // Stays disabled until showGunSelection enables it and is disabled again by
        // hideGunSelection.
        GameObject.Find("script").GetComponent<SelectGun>().enabled = false;

        // A gun counts as unlocked only when its key holds the exact string "true"; these checks
        // only set flags, never clear them.
        if (PlayerPrefs.GetString(gameEnum.GunNumber1) == "true")
        {
            SelectGun.UnlockGuns[0] = true;

        }
        if (PlayerPrefs.GetString(gameEnum.GunNumber2) == "true")
        {
            SelectGun.UnlockGuns[1] = true;

        }
        if (PlayerPrefs.GetString(gameEnum.GunNumber3) == "true")
        {
            SelectGun.UnlockGuns[2] = true;

        }
        if (PlayerPrefs.GetString(gameEnum.GunNumber4) == "true")
        {
            SelectGun.UnlockGuns[3] = true;

        }
        if (PlayerPrefs.GetString(gameEnum.GunNumber5) == "true")
        {
            SelectGun.UnlockGuns[4] = true;

        }


    }

    // Use this for initialization
    void Start()
    {
        // GetInt returns 0 for a missing key, so this branch runs once per install and reloads the
        // current level.
        if (PlayerPrefs.GetInt("FirstLoad") == 0)
        {
            PlayerPrefs.SetInt("FirstLoad", 1);
            Debug.Log("First Load");
            Application.LoadLevel(Application.loadedLevel);
        }

        showedtime++;
        storePurchase.SetActive(false);
        // Sizes are fractions of the screen, so a 1920x1080 screen gives a 1843.2x972 store
        // background and 288x97.2 buy buttons.
        storeBg.pixelInset = new Rect(0, 0, Screen.width * 0.96f, Screen.height * 0.9f);
        blackBg.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
        closeBtn.pixelInset = new Rect(0, 0, Screen.width * 0.06f, Screen.height * 0.09f);

        for (int i = 0; i < buyStoreBtns.Length; i++)
            buyStoreBtns[i].pixelInset = new Rect(0, 0, Screen.width * 0.15f, Screen.height * 0.09f);

        // After a finished level the menu skips straight to camera 4 and the gun panel after 4
        // seconds; otherwise it plays the intro camera and shows the starting panel after 5
        // seconds.
        if (LevelComplete.fromLevelComplete)
        {
            Invoke("showGunSelection", 4);
            currentScene = "gunSelection";
            camIndex = 4;
            switchCam();

        }
        else
        {
            camIndex = 0;
            switchCam();
            currentScene = "starting";
            // The starting UI appears after five seconds.
            Invoke("showstarting", 5);
        }

        // GameObject.Find only returns active objects, so these panels must be active when the
        // scene loads; two are hidden right after, and the rest are referenced before any delayed
        // show call fires.
        MenuUI = GameObject.Find("MenuUI");
        SettingsUI = GameObject.Find("SettingsUI");
        StartingUI = GameObject.Find("StartingUI");
        LevelSelUI = GameObject.Find("LevelSelUI");
        GunSelUI = GameObject.Find("gunSelUI");

        GunSelUI.SetActive(false);
        StartingUI.SetActive(false);



    }

    void foraddCom()
    {
    }

    void switchCam()
    {
        // Leaves exactly one camera object active, the one at camIndex.
        for (int i = 0; i < cams.Length; i++)
        {
            cams[i].SetActive(false);
            cams[camIndex].SetActive(true);

        }
    }
    // Update is called once per frame
    void Update()
    {
        // Store clicks go through rectangle tests rather than the raycast, so they work even when
        // nothing is hit.
        if (Input.GetMouseButtonDown(0))
            MovementControl(Input.mousePosition);

        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        if (Physics.Raycast(ray, out hit))
        {
            if (currentScene == "starting")
            {
                if (hit.collider.gameObject.name == "tapToContinue")
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        Debug.Log("Tap to Continue");
                        camIndex = 1;
                        switchCam();
                        // The state changes at once, but the menu panel only appears when showMenu
                        // runs 4 seconds later.
                        currentScene = "menu";
                        Invoke("showMenu", 4);


                    }

                }
            }

            if (currentScene == "menu")
            {

                if (hit.collider.gameObject.name == "playBtn")
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        currentScene = "levelSelection";

                        Invoke("foraddCom", 4.2f);
                        camIndex = 3;
                        switchCam();


                    }
                }


                if (hit.collider.gameObject.name == "settingsBtn")
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        currentScene = "settings";
                        camIndex = 2;
                        switchCam();


                    }
                }

                if (hit.collider.gameObject.name == "moreGame")
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        Debug.Log("MOreGame Click");
                        Application.OpenURL("market://search?q=pub:Sample Studio");

                    }
                }

                if (hit.collider.gameObject.name == "leaderboard")
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        Debug.Log("Leader Board");


                    }
                }

                if (hit.collider.gameObject.name == "achivement")
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        Debug.Log("Achivement");


                    }
                }

                // Opens the overlay; closing it and buying happen in MovementControl.
                if (hit.collider.gameObject.name == "storeBtn")
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        storePurchase.SetActive(true);
                    }
                }
            }

            if (currentScene == "settings")
            {
                if (hit.collider.gameObject.name == "settingBackBtn")
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        currentScene = "menu";
                        // Cameras 5, 6 and 7 are the return transitions back to the menu or the
                        // level screen.
                        camIndex = 5;
                        switchCam();

                    }
                }
                if (hit.collider.gameObject.name == "moreGame")
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        Debug.Log("MOreGame Click");
                        Application.OpenURL("market://search?q=pub:Sample Studio");

                    }
                }


            }


            if (currentScene == "levelSelection")
            {
                if (hit.collider.gameObject.name == "lvlContinue")
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        lvlToGun();
                    }

                }

                if (hit.collider.gameObject.name == "lvlBack")
                {
                    if (Input.GetMouseButtonDown(0))
                    {
                        currentScene = "menu";
                        camIndex = 6;
                        switchCam();
                    }

                }
            }

            if (currentScene == "gunSelection")
            {
                if (hit.collider.gameObject.name == "gunSelBack")
                {

                    if (Input.GetMouseButtonDown(0))
                    {

                        hideGunSelection();
                        currentScene = "levelSelection";
                        camIndex = 7;
                        switchCam();

                        // Stores the sound choice before asking the BGsound object to switch, then
                        // fades the light back up.
                        PlayerPrefs.SetInt("BGsound", 0);
                        GameObject.Find("BGsound").SendMessage("SwitchSound");
                        StartCoroutine("changeIntensityMax");


                    }
                }
            }


        }


    }

    /// <summary>
    /// Repeats the gunSelBack click steps for callers outside Update.
    /// </summary>
    public void GunTolvl()
    {

        hideGunSelection();
        currentScene = "levelSelection";
        camIndex = 7;
        switchCam();
        PlayerPrefs.SetInt("BGsound", 0);
        GameObject.Find("BGsound").SendMessage("SwitchSound");
        StartCoroutine("changeIntensityMax");

    }

    /// <summary>
    /// Dims the light, switches the sound and moves to camera 4; the gun panel appears after 3.6
    /// seconds.
    /// </summary>
    public void lvlToGun()

    {
        StartCoroutine("changeIntensity");
        PlayerPrefs.SetInt("BGsound", 1);
        GameObject.Find("BGsound").SendMessage("SwitchSound");
        Invoke("showGunSelection", 3.6f);
        currentScene = "gunSelection";
        camIndex = 4;
        switchCam();

    }

    void MovementControl(Vector2 position)
    {
        // Each test also requires the overlay to be active, so hidden buttons ignore clicks;
        // buttons 0 to 2 buy allSkus 0 to 2, which needs at least three of each.
        if (closeBtn.GetScreenRect().Contains(position) && storePurchase.activeInHierarchy)
        {
            storePurchase.SetActive(false);
        }


        if (buyStoreBtns[0].GetScreenRect().Contains(position) && storePurchase.activeInHierarchy)
        {
            print("btn1");
            GoogleIAB.purchaseProduct(IGamesInApps.Instance.allSkus[0]);
        }
        if (buyStoreBtns[1].GetScreenRect().Contains(position) && storePurchase.activeInHierarchy)
        {
            print("btn2");
            GoogleIAB.purchaseProduct(IGamesInApps.Instance.allSkus[1]);
        }
        if (buyStoreBtns[2].GetScreenRect().Contains(position) && storePurchase.activeInHierarchy)
        {
            print("btn3");
            GoogleIAB.purchaseProduct(IGamesInApps.Instance.allSkus[2]);
        }

    }
    void showstarting()
    {
        StartingUI.SetActive(true);
        currentScene = "starting";
    }
    void hideStarting()
    {
        StartingUI.SetActive(false);
    }

    void showMenu()
    {
        currentScene = "menu";
        MenuUI.SetActive(true);

    }

    void hidemenu()
    {
        MenuUI.SetActive(false);

    }

    void showSettings()
    {
        currentScene = "settings";
        SettingsUI.SetActive(true);
    }

    void hideSettings()
    {
        SettingsUI.SetActive(false);
    }

    void showLevelSel()
    {
        Debug.Log("levelsc");
        currentScene = "levelSelection";
        LevelSelUI.SetActive(true);
    }

    void hideLevelSel()
    {
        LevelSelUI.SetActive(false);
    }

    /// <summary>
    /// Subtracts 0.02 per frame until the intensity is no longer above 0; starting from 1.44 this
    /// takes 72 frames.
    /// </summary>
    IEnumerator changeIntensity()
    {
        float _ligInt;
        // Reads the starting value once and then writes back its own running value, so other
        // changes to the light during the fade are overwritten.
        _ligInt = GameObject.Find("Directional light").GetComponent<Light>().intensity;

        while (_ligInt > 0f)
        {
            _ligInt -= 0.02f;
            GameObject.Find("Directional light").GetComponent<Light>().intensity = _ligInt;
            yield return null;
        }
    }


    /// <summary>
    /// Adds 0.02 per frame until 1.44 is reached; starting from 0 this takes 72 frames.
    /// </summary>
    IEnumerator changeIntensityMax()
    {
        float _ligIntMax;
        _ligIntMax = GameObject.Find("Directional light").GetComponent<Light>().intensity;

        while (_ligIntMax < 1.44f)
        {
            _ligIntMax += 0.02f;
            GameObject.Find("Directional light").GetComponent<Light>().intensity = _ligIntMax;
            yield return null;
        }
    }

    void showGunSelection()
    {
        Debug.Log("Show gun selection");
        NativeAlertExample.gunsshowtimes++;
        // The counter is static on NativeAlertExample, so the alert shows on every third opening
        // of gun selection, after which the count starts again from zero.
        if (NativeAlertExample.gunsshowtimes >= 3)
        {

            NativeAlertExample.ShowAlert();

            NativeAlertExample.gunsshowtimes = 0;
        }
        StartCoroutine("changeIntensity");
        currentScene = "gunSelection";
        GunSelUI.SetActive(true);
        // Enabling SelectGun here lets it handle gun choices only while the gun panel is visible.
        GameObject.Find("script").GetComponent<SelectGun>().enabled = true;
    }

    void hideGunSelection()
    {
        GunSelUI.SetActive(false);
        GameObject.Find("script").GetComponent<SelectGun>().enabled = false;
    }
}
