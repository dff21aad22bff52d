/*
 * Drives the levels and the LevelComplete scene through the Game base. Each test loads a scene or
 * builds objects, then advances the engine with Play waits, frames, taps and drags at screen
 * coordinates. It then checks the time scale, active objects, the camera's field of view, drawn
 * text, log lines and stored values. Several tests start from InLevel, which closes the briefing;
 * the briefing test loads by hand so it can catch the pause itself. Static fields set before a
 * load, such as SelectLevel.LevelNum or SelectGun.Guncount, decide what the loaded scene builds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Game {
	/// <summary>
	/// The first tap comes before the briefing pauses and must log no error. At 1.8 seconds time
	/// still runs; at 2.2 seconds it is stopped and the gun view is hidden. The next tap at the
	/// same spot resumes time and shows the gun view.
	/// </summary>
	[Fact]
	public void BriefingPausesAfterTwoSecondsAndCloseResumes() {
		SelectLevel.LevelNum = 1;
		Load("LEVEL1");
		Play.Wait(1);
		Play.Tap(620, 480);
		Assert.False(Logged("Error"));
		Play.Wait(0.8f);
		Assert.Equal(1, Time.timeScale);
		Play.Wait(0.4f);
		Assert.Equal(0, Time.timeScale);
		Assert.False(Active("GunView"));
		Play.Tap(620, 480);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Active("GunView"));
		Assert.False(Active("SetTarget"));
	}

	[Fact]
	public void ControlsStandZoomSwitchHideAndShoot() {
		SelectGun.Guncount = 2;
		InLevel(3);
		Transform player = GameObject.Find("PlayerN").transform;
		Assert.Equal(32.17f, player.position.x, 2);
		Assert.Equal(1.77f, player.position.y, 2);
		Play.Tap(1000, 80);
		Assert.True(FPSInputController.hideZoomer);
		// The zoom button sets a 30 degree view, and the two taps below step it to 20 and back to
		// 30.
		Assert.Equal(30, Camera.main.fieldOfView, 1);
		Play.Tap(860, 160);
		Assert.Equal(20, Camera.main.fieldOfView, 1);
		Play.Tap(860, 50);
		Assert.Equal(30, Camera.main.fieldOfView, 1);
		Play.Tap(1170, 300);
		Assert.False(Active("gun1"));
		Assert.True(Active("gun2"));
		// A second finger elsewhere does not press the held button again.
		Play.Tap2(1170, 300, 640, 360);
		Assert.True(Active("gun1"));
		// Hiding lowers the player from 1.77 to 0.99 and widens the view to 60 within 1.1 seconds;
		// the same tap stands the player back up.
		Play.Tap(60, 300);
		Play.Wait(1.1f);
		Assert.Equal(0.99f, player.position.y, 2);
		Assert.True(levelScript.isHiding);
		Assert.Equal(60, Camera.main.fieldOfView, 1);
		Play.Tap(60, 300);
		Play.Wait(1.1f);
		Assert.Equal(1.77f, player.position.y, 2);
		Assert.False(levelScript.isHiding);
		// The shot must reach the enemy and leave Hit_Body.zombieCount at 2.
		Play.Tap(1190, 100);
		Assert.True(Logged("Shot hits Enemy"));
		Assert.Equal(2, Hit_Body.zombieCount);
	}

	[Fact]
	public void GunSwitchNeedsMoreThanOneGun() {
		SelectGun.Guncount = 1;
		InLevel(1);
		Play.Tap(1170, 300);
		Assert.True(Active("gun1"));
		Assert.False(Active("gun2"));
	}

	[Fact]
	public void PauseCloseResetAndHome() {
		InLevel(1);
		// The first finger is held elsewhere, yet the pause button still answers as the second
		// touch.
		Play.Tap2(300, 300, 60, 650);
		Assert.True(FPSInputController.Gamepause);
		Play.Tap(930, 420);
		Assert.Equal(1, Time.timeScale);
		Play.Tap(60, 650);
		Assert.True(FPSInputController.Gamepause);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Active("PausePage"));
		Assert.False(Active("MobileControlls"));
		Assert.False(Active("GunView"));
		Play.Tap(930, 420);
		Assert.False(FPSInputController.Gamepause);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Active("PausePage"));
		Assert.True(Active("MobileControlls"));
		Assert.True(Active("GunView"));
		// Pausing and then tapping 480,300 reloads LEVEL1, so its load line appears twice in the
		// log. Each way out of the pause page leaves a time scale of 1.
		Play.Tap(60, 650);
		Play.Tap(480, 300);
		Play.Frames(1);
		Assert.Equal(2, log.Count(l => l == "-- scene LEVEL1 loaded"));
		Assert.Equal(1, Time.timeScale);
		Play.Tap(60, 650);
		Play.Tap(800, 300);
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void CountdownDrawsTheTimeLeftAndFailsAtZero() {
		InLevel(2);
		Assert.True(Drawn("\"00:58\""));
		// Runs at most 4000 frames and stops as soon as the fail screen shows; the clock must read
		// 00:00 by then.
		for (int i = 0; i < 4000 && !Active("LevelFail"); i++) Play.Frames(1);
		Assert.True(Drawn("\"00:00\""));
		Assert.True(LevelFail.islevelfail);
		Play.Wait(3.5f);
		Play.Tap(620, 190);
		Assert.Equal("SelectGun", Application.loadedLevelName);
	}

	[Fact]
	public void MineBlastFailsTheLevelAndHomeLeaves() {
		InLevel(2);
		// The drag sets off a mine. The fail screen is not shown at once but is shown within 1.6
		// seconds.
		Play.Drag(300, 300, 300, 400);
		Assert.False(Active("LevelFail"));
		Play.Wait(1.6f);
		Assert.True(Active("LevelFail"));
		Play.Wait(4.1f);
		Assert.True(Logged("jdoe add in level fail"));
		Play.Tap(340, 190);
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void ShotRunsTheKillCameraWhichReturnsThenLevelComplete() {
		InLevel(1);
		GameObject killCam = GameObject.Find("KillCam");
		Vector3 rest = killCam.transform.position;
		Play.Tap(1190, 100);
		Play.Wait(1);
		Assert.True(killCam.camera.enabled);
		// Positions are compared as printed strings. The kill camera counts as returned when its
		// printed position matches the one read before the shot.
		Assert.NotEqual(rest.ToString(), killCam.transform.position.ToString());
		Play.Wait(1.2f);
		Assert.False(killCam.camera.enabled);
		Assert.False(killCam.GetComponent<camermovement>().enabled);
		Assert.Equal(rest.ToString(), killCam.transform.position.ToString());
		Assert.Equal(1, DinoTarget.dinokilled);
		Assert.Equal(0.01f, GameObject.Find("GunView").camera.nearClipPlane);
		Play.Wait(2.1f);
		Assert.Equal("LevelComplete", Application.loadedLevelName);
	}

	[Fact]
	public void LevelTwoAlsoNeedsHeadKills() {
		SelectLevel.LevelNum = 2;
		// No scene is loaded, so loadedLevelName stays null until DinoTarget loads LevelComplete.
		// With one body kill and one head kill required, the body kill alone must not finish level
		// 2.
		DinoTarget target = new GameObject("GameManager").AddComponent<DinoTarget>();
		target.BodyHitDie = 1;
		target.HeadHitDie = 1;
		Play.Frames(1);
		DinoTarget.dinokilled = 1;
		Play.Wait(2.2f);
		Assert.Null(Application.loadedLevelName);
		DinoTarget.DinoHeadDieCount = 1;
		Play.Wait(2.2f);
		Assert.Equal("LevelComplete", Application.loadedLevelName);
	}

	[Fact]
	public void FirstWinSavesTheLevelAddsCoinsAndNextOpensGunSelection() {
		SelectLevel.LevelNum = 3;
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 2);
		PlayerPrefs.SetInt(gameEnum.totmoney, 100);
		PlayerPrefs.SetInt("FirstLoad", 1);
		Load("LevelComplete");
		// The 600 matches the 100 saved coins plus the 500 level score, with the time bonus added
		// on top.
		int coins = 600 + Menu.TimeScore;
		Assert.Equal(3, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(coins, PlayerPrefs.GetInt(gameEnum.totmoney));
		Assert.True(Drawn("Level Score :  500"));
		Assert.True(Drawn("Time Bonus  :  " + Menu.TimeScore));
		Assert.True(Drawn("\"" + coins + "\""));
		Play.Wait(2);
		// The first tap leaves the level number at 3. The tap at 1000,320 moves it to 4 and opens
		// gun selection, which settles in its own view after two more waits.
		Play.Tap(640, 500);
		Assert.Equal(3, SelectLevel.LevelNum);
		Play.Tap(1000, 320);
		Assert.Equal(4, SelectLevel.LevelNum);
		Assert.Equal("SelectGun", Application.loadedLevelName);
		Play.Wait(4.2f);
		Assert.True(Active("gunSelUI"));
		Play.Wait(5);
		Assert.Equal("gunSelection", camAnimScript.currentScene);
		Play.Tap(600, 80);
		Play.Frames(1);
		Assert.Equal("LEVEL4", Application.loadedLevelName);
	}

	[Fact]
	public void HomeFromLevelCompleteOpensTheMenuAtTheStart() {
		// The flag is set as though the game came from LevelComplete. It is cleared on the way
		// home, and the menu opens at its starting view.
		LevelComplete.fromLevelComplete = true;
		PlayerPrefs.SetInt("FirstLoad", 1);
		Load("LevelComplete");
		Play.Wait(2);
		Play.Tap(60, 60);
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.False(LevelComplete.fromLevelComplete);
		Assert.Equal("starting", camAnimScript.currentScene);
	}

	[Fact]
	public void ReplayKeepsProgressAndLevelsPastTenScoreAsTheLast() {
		// Replaying level 1 with 3 levels saved leaves the save at 3. Level 12 then draws a level
		// score of 1500.
		SelectLevel.LevelNum = 1;
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 3);
		Load("LevelComplete");
		Assert.Equal(3, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal(1, SelectLevel.LevelNum);
		Assert.True(Drawn("Level Score :  500"));
		SelectLevel.LevelNum = 12;
		Load("LevelComplete");
		Assert.True(Drawn("Level Score :  1500"));
	}
}
