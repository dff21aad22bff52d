// The game's scenes, in build order, as code: each creates the objects that its scripts look up by
// name or tag and fills their inspector fields, with blank textures, sounds and prefabs for the art.
// GUITextures sit at screen fractions with their size in pixels; each view's colliders sit at z 0 in
// front of its camera.
using UnityEngine;

public static class Scenes {
	/// <summary>
	/// The order of these AddScene calls is the build order that Application.LoadLevel(int) counts
	/// in: splash is 0, menu 1, Loading 2, LEVEL1 to LEVEL10 are 3 to 12, LevelComplete 13, Upgrade
	/// 14, SelectGun 15 and LevelTarget 16; Engine.LoadLevel(string) matches these names without
	/// regard to case.
	/// </summary>
	public static void Register() {
		Engine.AddScene("splash", SplashScene);
		Engine.AddScene("menu", MenuScene);
		Engine.AddScene("Loading", () => new GameObject("Loading").AddComponent<Loading>());
		for (int i = 1; i <= 10; i++) {
			// The copy gives each lambda its own number; a for loop's i is one variable shared by
			// every pass, so capturing it would make all ten scenes build level 11.
			int n = i;
			Engine.AddScene("LEVEL" + n, () => LevelScene(n));
		}
		Engine.AddScene("LevelComplete", CompleteScene);
		Engine.AddScene("Upgrade", UpgradeScene);
		// SelectGun builds the very same objects as the menu scene.
		Engine.AddScene("SelectGun", MenuScene);
		// SelectLevel.LevelNum is read when the scene is built, not when it is registered, so the
		// level built is whatever number that field holds at load time.
		Engine.AddScene("LevelTarget", () => LevelScene(SelectLevel.LevelNum));
	}

	/// <summary>
	/// The object is parented first, then placed, so the position given is its world position.
	/// </summary>
	static GameObject Go(string name, GameObject parent, float x, float y, float z) {
		var o = new GameObject(name);
		if (parent) o.transform.parent = parent.transform;
		o.transform.position = new Vector3(x, y, z);
		return o;
	}
	/// <summary>
	/// Every texture is 2 by 2 with no art; only its name counts, which Play.Screen prints.
	/// </summary>
	static Texture2D Blank(string name) { return new Texture2D(2, 2) { name = name }; }
	/// <summary>
	/// The texture takes the object's own name, so Play.Screen prints a texture name after a
	/// GUITexture only once a script has put a differently named one in its place.
	/// </summary>
	static GUITexture Tex(string name, GameObject parent, float x, float y, float width, float height) {
		var t = Go(name, parent, x, y, 0).AddComponent<GUITexture>();
		t.pixelInset = new Rect(0, 0, width, height);
		t.texture = Blank(name);
		return t;
	}
	static GUIText Text(string name, GameObject parent, float x, float y, string text) {
		var t = Go(name, parent, x, y, 0).AddComponent<GUIText>();
		t.text = text;
		return t;
	}
	/// <summary>
	/// A cube collider of the given edge: Engine.MouseEvents sends it OnMouseDown and OnMouseUp
	/// when a press's ray from the main camera hits it, and Play.Screen lists it with the pixel
	/// that taps it.
	/// </summary>
	static GameObject Box(string name, GameObject parent, float x, float y, float z, float size) {
		var o = Go(name, parent, x, y, z);
		o.AddComponent<Collider>().size = new Vector3(size, size, size);
		return o;
	}
	// A coin effect that shows where it is made.
	static GameObject Coin() { return Engine.Prefab(Tex("coineffect", null, 0, 0, 64, 64).gameObject); }
	/// <summary>
	/// The MainCamera tag is what lets Camera.main return a camera; an untagged one is never
	/// returned.
	/// </summary>
	static Camera Cam(string name, GameObject parent, Vector3 at, string tag) {
		var o = Go(name, parent, at.x, at.y, at.z);
		o.tag = tag;
		return o.AddComponent<Camera>();
	}

	static void SplashScene() {
		var loader = new GameObject("splash");
		loader.AddComponent<InitLevelManager>().splash = Blank("splash");
		loader.AddComponent<firstLoad>();
		Tex("loadingBg", null, 0, 0, 1, 1);
	}

	static void MenuScene() {
		// The store panel comes first, so that Store finds its offers before camAnimScript hides it.
		var panel = Go("storePurchase", null, 0, 0, 0);
		// As children of panel, these backgrounds and the close button are shown and hidden with
		// it.
		GUITexture black = Tex("blackBg", panel, 0, 0, 1, 1), back = Tex("storeBg", panel, 0.02f, 0.05f, 1, 1), close = Tex("closeBtn", panel, 0.9f, 0.85f, 1, 1);
		// The same three buy buttons go to Store one by one and to camAnimScript as an array.
		GUITexture[] buy = { Tex("buy1", panel, 0.11f, 0.15f, 1, 1), Tex("buy2", panel, 0.42f, 0.15f, 1, 1), Tex("buy3", panel, 0.71f, 0.15f, 1, 1) };
		Tex("unlockguns", panel, 0.36f, 0.3f, 250, 300);
		Tex("unlockgunslevels", panel, 0.66f, 0.3f, 250, 300);
		var store = new GameObject("Store").AddComponent<Store>();
		store.btn1 = buy[0];
		store.btn2 = buy[1];
		store.btn3 = buy[2];
		store.storeObj = panel;

		var script = new GameObject("script");
		var menu = script.AddComponent<camAnimScript>();
		menu.storePurchase = panel;
		menu.storeBg = back;
		menu.blackBg = black;
		menu.buyStoreBtns = buy;
		menu.closeBtn = close;
		// The views: starting, menu, settings, level selection, gun selection, and three ways back.
		float[] views = { 100, 200, 300, 0, 400, 200, 200, 0 };
		// Eight cameras at x 0 and z -10, each at the height its entry gives; cam5 and cam6 share
		// y 200 with cam1, and cam7 shares y 0 with cam3, so two views look from each of those
		// spots.
		menu.cams = new GameObject[views.Length];
		for (int i = 0; i < views.Length; i++) menu.cams[i] = Cam("cam" + i, null, new Vector3(0, views[i], -10), "MainCamera").gameObject;
		// Each view's buttons lie within a few units of its camera's height, such as tapToContinue
		// at y 97 for cam0 at y 100 and playBtn at y 202 for cam1 at y 200.
		Box("tapToContinue", null, 0, 97, 0, 1);
		Box("playBtn", null, 0, 202, 0, 1);
		Box("settingsBtn", null, -6, 202, 0, 1);
		Box("storeBtn", null, 6, 202, 0, 1);
		Box("moreGame", null, -6, 199, 0, 1);
		Box("leaderboard", null, 0, 199, 0, 1);
		Box("achivement", null, 6, 199, 0, 1);
		Box("settingBackBtn", null, -6, 297, 0, 1);
		// A second object named moreGame, at y 300 for the settings view; the one at y 199 belongs
		// to the menu view.
		Box("moreGame", null, 0, 300, 0, 1);
		var muteBtn = Box("mute", null, 6, 300, 0, 1);
		// The Renderer gives the mute button a material, whose main texture Play.Screen prints
		// beside its tap point.
		muteBtn.AddComponent<Renderer>();
		var sound = muteBtn.AddComponent<mute>();
		sound.muteTex = Blank("muteTex");
		sound.unMuteTex = Blank("unMuteTex");
		var board = Go("LevelBg", null, 0, 0, 0);
		// The x runs -6, -3, 0, 3, 6 for levels 1 to 5 and 562 to 574 for levels 6 to 10, 568 to
		// the right; as children of board, all ten move with it.
		for (int i = 0; i < 10; i++) Box("Level" + (i + 1), board, i % 5 * 3 - 6 + (i < 5 ? 0 : 568), 1, 0, 1.5f);
		Box("lvlContinue", null, 5, -3, 0, 1);
		Box("lvlBack", null, -5, -3, 0, 1);
		Box("gunSelBack", null, -8, 404, 0, 1);

		// Empty roots with no components, there to be found by name.
		Go("MenuUI", null, 0, 0, 0);
		Go("SettingsUI", null, 0, 0, 0);
		Go("StartingUI", null, 0, 0, 0);
		var levels = Go("LevelSelUI", null, 0, 0, 0);
		levels.AddComponent<SelectLevel>().LevelBg = board;
		Tex("Next", levels, 0.88f, 0.03f, 70, 60);
		Tex("Prev", levels, 0.1f, 0.03f, 70, 60);
		Tex("Home", levels, 0.01f, 0.01f, 60, 60);
		Tex("Region", levels, 0.3f, 0.9f, 500, 60);

		var gunUI = Go("gunSelUI", null, 0, 0, 0);
		var shop = script.AddComponent<SelectGun>();
		shop.guiStyle = new GUIStyle();
		// The coin effect is a prefab, so it is not in the scene: Play.Screen never lists it and
		// GameObject.Find cannot reach it.
		shop.coineffect = Coin();
		shop.GUNTEXT = Go("GUNTEXT", gunUI, 0.5f, 0.9f, 0);
		shop.store1 = Tex("store1", gunUI, 0.8f, 0.8f, 1, 1);
		shop.MoneyTxt = Text("MoneyTxt", gunUI, 0.8f, 0.8f, "");
		Tex("prev", gunUI, 0.02f, 0.45f, 1, 1);
		Tex("next", gunUI, 0.92f, 0.45f, 1, 1);
		Tex("back", gunUI, 0.02f, 0.92f, 1, 1);
		Tex("store", gunUI, 0.8f, 0.92f, 1, 1);
		Tex("availMoney", gunUI, 0.72f, 0.72f, 1, 1);
		Tex("hover", gunUI, 0, 0.2f, 1, 1);
		Tex("Buybtn", gunUI, 0.385f, 0.07f, 1, 1);
		Tex("notmoney", gunUI, 0.35f, 0.4f, 1, 1);
		var models = Go("Guns", gunUI, 0, 0, 0);
		shop.gunBox = new GUITexture[5];
		shop.gunDetails = new GUITexture[5];
		shop.gunCostText = new GUIText[5];
		string[] costs = { "Owned", "$ 1500", "$ 10000", "$ 15000", "$ 20000" };
		for (int i = 0; i < 5; i++) {
			string n = (i + 1).ToString();
			// The five name texts, gn images, details and cost texts each share one spot, while
			// gunBox steps by a fifth of the screen, from x 0 for gunBox1 to x 0.8 for gunBox5.
			Text("gunName" + n, gunUI, 0.4f, 0.85f, "Gun " + n);
			Tex("gn" + n, gunUI, 0.45f, 0.75f, 60, 40);
			shop.gunBox[i] = Tex("gunBox" + n, gunUI, 0.2f * i, 0.2f, 1, 1);
			shop.gunDetails[i] = Tex("gunDetails" + n, gunUI, 0.25f, 0.6f, 1, 1);
			shop.gunCostText[i] = Text("gunCost" + n, gunUI, 0.45f, 0.35f, costs[i]);
			// Every model sits at y 400, in front of cam4 with the gunSelBack button.
			Go("gunModel" + n, models, 0, 400, 0);
		}
		// Each model name is made once in this scene, so each Find returns the model the loop just
		// made.
		shop.gunModel1 = GameObject.Find("gunModel1");
		shop.gunModel2 = GameObject.Find("gunModel2");
		shop.gunModel3 = GameObject.Find("gunModel3");
		shop.gunModel4 = GameObject.Find("gunModel4");
		shop.gunModel5 = GameObject.Find("gunModel5");

		var music = new GameObject("BGsound");
		// BGsound's SwitchSound plays or stops this source by the saved BGsound value; while it
		// plays, Play.Screen shows it as sound BGsound music.
		music.AddComponent<AudioSource>().clip = new AudioClip { name = "music" };
		music.AddComponent<BGsound>();
		new GameObject("Directional light").AddComponent<Light>().intensity = 1.44f;
	}

	static void LevelScene(int n) {
		// The player's standing spot, where FPSInputController places it for the level.
		Vector3 spot = n == 1 || n == 7 ? new Vector3(-3.4f, 2.5f, -36.3f) : n % 3 == 0 ? new Vector3(32.17f, 1.77f, -4.49f) : new Vector3(70.83f, 0.71f, 0);
		var player = Go("PlayerN", null, spot.x, spot.y, spot.z);
		player.AddComponent<Collider>().size = new Vector3(1, 2, 1);
		player.AddComponent<Rigidbody>();
		// GunHanddle's Awake looks for Gun children; it runs only after the whole scene is built,
		// so it finds gun1 and gun2 made below and leaves only gun1 active.
		player.AddComponent<GunHanddle>();
		player.AddComponent<FPSInputController>().ShootingBt = Blank("ShootingBt");
		// Both cameras stand at the player's spot as its children; only Main Camera is tagged, so
		// Shoot aims from it and View zooms it.
		Cam("Main Camera", player, spot, "MainCamera");
		Cam("GunView", player, spot, "Untagged");
		Go("gun1", player, spot.x, spot.y, spot.z).AddComponent<Gun>();
		// gun2 zooms up to 12 times and gun1 up to the default 8; both keep the default minimum of
		// 2.
		Go("gun2", player, spot.x, spot.y, spot.z).AddComponent<Gun>().zoomMax = 12;

		var controls = Go("MobileControlls", null, 0, 0, 0);
		Tex("BulletReloadBtn", controls, 0.5f, 0.05f, 100, 100);
		Tex("GunChangeBtn", controls, 0.88f, 0.35f, 100, 100);
		GUITexture shoot = Tex("ShootingBtn", controls, 0.88f, 0.05f, 128, 128);
		Tex("ZommingBtn", controls, 0.75f, 0.05f, 100, 100);
		Tex("zP", controls, 0.66f, 0.2f, 1, 1);
		Tex("zM", controls, 0.66f, 0.05f, 1, 1);
		Tex("hideMe", controls, 0.02f, 0.35f, 1, 1);
		Tex("PuaseButton", controls, 0.02f, 0.85f, 1, 1);
		Tex("Blackpatch", controls, 0.35f, 0.9f, 300, 60);
		Tex("timerpatch", controls, 0.42f, 0.88f, 200, 60);
		var pause = Go("PausePage", null, 0, 0, 0);
		Tex("Pause_BG", pause, 0.25f, 0.3f, 1, 1);
		Tex("CloseBtn", pause, 0.7f, 0.55f, 1, 1);
		Tex("Reset", pause, 0.3f, 0.4f, 1, 1);
		Tex("Home_BT", pause, 0.55f, 0.4f, 1, 1);
		Tex("More_BT", pause, 0.42f, 0.32f, 150, 40);

		// The fail panel's parts wait below the screen until they slide in.
		var fail = Go("LevelFail", null, 0, 0, 0);
		fail.AddComponent<LevelFail>().levelfailsound = new AudioClip { name = "levelfail" };
		// A y of -1 puts each part a full screen height below the bottom edge.
		Tex("LevelFailBg", fail, 0.18f, -1, 800, 400);
		Tex("home", fail, 0.21f, -1, 150, 100);
		Tex("tryagain", fail, 0.43f, -1, 150, 100);
		Tex("moregames", fail, 0.67f, -1, 150, 100);
		Text("LevelFailText", fail, 0.4f, 0.6f, "LEVEL FAILED");
		Go("Target", fail, 0, 0, 0).AddComponent<AudioSource>();

		var manager = Go("GameManager", null, 0, 0, 0);
		manager.tag = "GameManager";
		manager.AddComponent<levelScript>().shootingBtn = shoot.gameObject;
		// LevelTarget's Start copies the 60-second limit into LevelTarget.TargetTime.
		manager.AddComponent<DinoTarget>().BodyHitDie = 1;
		manager.AddComponent<LevelTarget>().timeLimit = 60;

		// The enemy stands in the player's line of sight; the kill camera waits beside it.
		Vector3 e = spot + new Vector3(0, 0, 20);
		var killCam = Go("KillCam", null, spot.x + 4, spot.y + 2, spot.z + 10);
		// The Camera and camermovement start disabled; Hit_Body's OnHit enables both, and the
		// engine runs neither Start nor Update of a disabled behaviour, so camermovement first
		// starts on that hit.
		killCam.AddComponent<Camera>().enabled = false;
		killCam.AddComponent<Status>();
		var movement = killCam.AddComponent<camermovement>();
		movement.enabled = false;
		Go("DieCam", null, e.x, e.y + 3, e.z - 4);
		Go("introSlowCam", null, e.x + 3, e.y + 1, e.z - 5);
		Text("HeadShotTxt", null, 0.4f, 0.7f, "");
		// A cube of edge 2 centred 20 units straight ahead at the player's height, so the centre
		// of the unturned starting view falls on it.
		var enemy = Box("Enemy", null, e.x, e.y, e.z, 2);
		enemy.tag = "Enemy";
		// SendMessage OnHit from Shoot reaches Hit_Body, which raises zombieCount and turns this
		// camera on.
		enemy.AddComponent<Hit_Body>().killCam = movement;
		Go("head", enemy, e.x, e.y + 1, e.z).tag = "charecter1";

		var briefing = Go("SetTarget", null, 0, 0, 0);
		briefing.AddComponent<SetTarget>();
		Tex("closeButton", briefing, 0.45f, 0.6f, 100, 100);

		// A mine a step ahead of the player, below the line of sight.
		var mine = Box("Mine", null, spot.x, spot.y - 1, spot.z + 1.2f, 1);
		// The mine's box, edge 1 centred at spot.y - 1, spans spot.y - 1.5 to spot.y - 0.5, so a
		// level ray from the player's camera passes over it; the blast starts inactive at the
		// mine's centre.
		var blast = Go("blastEffect", mine, spot.x, spot.y - 1, spot.z + 1.2f);
		blast.AddComponent<ParticleSystem>();
		blast.SetActive(false);
		var landmine = mine.AddComponent<Landmite>();
		landmine.blastEffect = blast.transform;
		landmine.blastClip = new AudioClip { name = "blast" };
	}

	static void CompleteScene() {
		new GameObject("LevelComplete").AddComponent<LevelComplete>().guiStyle = new GUIStyle();
		// The buttons wait off the screen until they slide in.
		Tex("Home", null, 0, -1, 150, 80);
		Tex("More_BT", null, 0.88f, -1, 150, 80);
		// Nextbtn waits right of the screen at x 1.5 and Title above it at y 1.5, while the others
		// wait below.
		Tex("Nextbtn", null, 1.5f, 0.4f, 200, 80);
		Tex("Title", null, 0.31f, 1.5f, 500, 80);
		Tex("Ach", null, 0.35f, -1, 80, 80);
		Tex("Lb", null, 0.5f, -1, 80, 80);
		Tex("Fb", null, 0.65f, -1, 80, 80);
		// Only the two coin images start on the screen.
		Tex("Coinsimg", null, 0.1f, 0.5f, 80, 80);
		Tex("TotCoinsimg", null, 0.8f, 0.9f, 80, 60);
	}

	static void UpgradeScene() {
		// Each Coin call makes a new prefab, so Upgrade gets its own, separate from the menu's.
		new GameObject("Upgrade").AddComponent<Upgrade>().coineffect = Coin();
		Tex("dummyBg", null, 0, 0, 1280, 720);
		Tex("MenuBg", null, 0, 0, 1280, 720);
		// The two play buttons wait past the right and left edges, Buybtn below and Title above
		// the screen.
		Tex("playBtn", null, 1.2f, 0.09f, 200, 80);
		Tex("playBtn1", null, -0.3f, 0.1f, 200, 80);
		Tex("Buybtn", null, 0.385f, -0.5f, 256, 65);
		Tex("Gun", null, 0.3f, 0.4f, 500, 200);
		Tex("Title", null, 0.38f, 1.2f, 300, 80);
		// The shadow starts grey with an alpha of 0.
		Tex("shadow", null, 0.3f, 0.28f, 500, 60).color = new Color(0.5f, 0.5f, 0.5f, 0);
	}
}
