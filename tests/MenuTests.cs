/*
 * Walks the menu scene's views and panels by tapping. The store starts empty or seeded through
 * PlayerPrefs. Each test checks which camera is current, which objects are active, what was
 * logged, and how saved guns and levels change what the menu offers. The ToStarting, ToMenu,
 * ToBoard and ToShop steps from Game are chained, and each later step adds one tap and one wait to
 * the step before.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Game {
	[Fact]
	public void SplashDrawsUntilTheMenuAndTheLoaderGoes() {
		Application.LoadLevel(0);
		Play.Frames(2);
		Assert.True(Drawn("texture splash"));
		Assert.Equal("menu", Application.loadedLevelName);
		Play.Frames(2);
		Assert.False(Drawn("splash"));
		Assert.Null(Obj("splash"));
	}

	[Fact]
	public void ViewsFollowTheTaps() {
		// Saving GunNumber3 as "true" unlocks index 2 of SelectGun.UnlockGuns: the saved names
		// count from 1 and the array counts from 0.
		PlayerPrefs.SetString(gameEnum.GunNumber3, "true");
		ToMenu();
		Assert.True(SelectGun.UnlockGuns[2]);
		Assert.Equal("cam1", Camera.main.name);
		Play.Tap(266, 298);
		Assert.True(Logged("OpenURL market://"));
		Play.Tap(266, 485);
		Assert.Equal("cam2", Camera.main.name);
		Play.Tap(266, 173);
		Assert.Equal("cam5", Camera.main.name);
		Play.Tap(640, 485);
		Assert.Equal("cam3", Camera.main.name);
		Play.Tap(328, 173);
		Assert.Equal("cam6", Camera.main.name);
		// currentScene stays "menu" through these camera changes and turns to "levelSelection"
		// when gun selection is left at 141,609.
		Assert.Equal("menu", camAnimScript.currentScene);
		Play.Tap(640, 485);
		Play.Tap(952, 173);
		Play.Wait(4);
		Assert.True(Active("gunSelUI"));
		Play.Tap(141, 609);
		Assert.False(Active("gunSelUI"));
		Assert.Equal("cam7", Camera.main.name);
		Assert.Equal("levelSelection", camAnimScript.currentScene);
		Play.Wait(1.5f);
		Assert.True(GameObject.Find("Directional light").GetComponent<Light>().intensity >= 1.44f);
	}

	[Fact]
	public void BackgroundSoundFollowsGunSelection() {
		ToShop();
		AudioSource music = Obj("BGsound").GetComponent<AudioSource>();
		Assert.True(music.isPlaying);
		// Leaving gun selection stops the music that played while it was open.
		Play.Tap(141, 609);
		Assert.False(music.isPlaying);
	}

	[Fact]
	public void MuteButtonTogglesTheSound() {
		ToMenu();
		Play.Tap(266, 485);
		// The first tap sets the listener volume to 0 and swaps the button to unMuteTex; the
		// second tap restores both.
		Play.Tap(1014, 360);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("unMuteTex", Obj("mute").renderer.material.mainTexture.name);
		Play.Tap(1014, 360);
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("muteTex", Obj("mute").renderer.material.mainTexture.name);
	}

	[Fact]
	public void StorePanelAsksBillingForEachProductAndGrantsNothing() {
		ToMenu();
		Play.Tap(1014, 485);
		Assert.True(Active("storePurchase"));
		Play.Tap(200, 140);
		Play.Tap(600, 140);
		Play.Tap(1000, 140);
		Assert.True(Logged("GoogleIAB: com.cyrivo.snipershooting.noads was asked for and not bought"));
		Assert.True(Logged("GoogleIAB: com.cyrivo.snipershooting.unlockallguns was asked for"));
		Assert.True(Logged("GoogleIAB: com.cyrivo.snipershooting.unlockallmissionsguns was asked for"));
		// Asking billing grants nothing, so only the first gun stays unlocked, as in a fresh
		// store.
		Assert.Equal(new[] { true, false, false, false, false }, SelectGun.UnlockGuns);
		Play.Tap(1180, 640);
		Assert.False(Active("storePurchase"));
	}

	[Fact]
	public void StoreHidesOwnedOffersAndItsButtonsAnswer() {
		for (int i = 1; i <= 5; i++) PlayerPrefs.SetString("GunNumber" + i, "true");
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 10);
		ToMenu();
		// Owning all five guns and ten levels hides both unlock offers, while the store's first
		// button still logs its click.
		Assert.False(Obj("unlockguns").activeSelf);
		Assert.False(Obj("unlockgunslevels").activeSelf);
		Play.Tap(1014, 485);
		Play.Tap(200, 140);
		Assert.True(Logged("Btn Click1"));
	}

	/// <summary>
	/// All five guns with 9 levels shows only the all-levels offer. Clearing gun 5 and saving 10
	/// levels brings back both offers, so that offer hides only when every gun and ten levels are
	/// owned together.
	/// </summary>
	[Fact]
	public void AllLevelsOfferNeedsEveryGunAndTenLevels() {
		for (int i = 1; i <= 5; i++) PlayerPrefs.SetString("GunNumber" + i, "true");
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 9);
		ToStarting();
		Assert.False(Obj("unlockguns").activeSelf);
		Assert.True(Obj("unlockgunslevels").activeSelf);
		PlayerPrefs.SetString(gameEnum.GunNumber5, "");
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 10);
		Load("menu");
		Assert.True(Obj("unlockguns").activeSelf);
		Assert.True(Obj("unlockgunslevels").activeSelf);
	}

	[Fact]
	public void BoardShowsLevel1AndPickingItLoadsIt() {
		ToBoard();
		Assert.True(Active("Level1"));
		Assert.False(Active("Level2"));
		Play.Tap(266, 422);
		Assert.Equal(1, SelectLevel.LevelNum);
		Assert.Equal("LevelTarget", Application.loadedLevelName);
		Assert.Equal(-3.4f, GameObject.Find("PlayerN").transform.position.x, 2);
	}

	[Fact]
	public void SavedProgressShowsOneMoreLevelOnTwoPages() {
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 5);
		ToBoard();
		Assert.True(Active("Level6"));
		Assert.False(Active("Level7"));
		Play.Tap(1150, 50);
		Play.Wait(1.2f);
		Assert.Equal(-568, GameObject.Find("LevelBg").transform.position.x, 1);
		Assert.True(Active("Prev"));
		Assert.False(Active("Next"));
		Play.Tap(150, 50);
		Play.Wait(1.2f);
		Assert.Equal(0, GameObject.Find("LevelBg").transform.position.x, 1);
		Play.Tap(30, 30);
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void SecondPageStaysShutAtFourLevels() {
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 4);
		ToStarting();
		Assert.True(Active("Level5"));
		Assert.False(Active("Level6"));
		Assert.False(Active("Next"));
	}

	[Fact]
	public void NativeAlertsShowEveryThirdVisit() {
		// With levelshowtimes at 1, a plain menu load shows no alert. Returning from LevelComplete
		// shows ShowAlert1 and zeroes that count, and gunsshowtimes at 2 brings the other alert
		// 4.1 seconds later. Assert.Contains needs an exact list entry, which tells ShowAlert
		// apart from ShowAlert1.
		NativeAlertExample.levelshowtimes = 1;
		ToStarting();
		Assert.False(Logged("ShowAlert1"));
		NativeAlertExample.gunsshowtimes = 2;
		LevelComplete.fromLevelComplete = true;
		Load("menu");
		Assert.True(Logged("NativeAlert: ShowAlert1"));
		Assert.Equal(0, NativeAlertExample.levelshowtimes);
		Play.Wait(4.1f);
		Assert.Contains("NativeAlert: ShowAlert", log);
		Assert.Equal(0, NativeAlertExample.gunsshowtimes);
	}

	[Fact]
	public void LoadingLoadsTheNamedLevel() {
		// Loading reads the static Loading.levelName to choose the scene it loads.
		Loading.levelName = "LEVEL4";
		Load("Loading");
		Assert.Equal("LEVEL4", Application.loadedLevelName);
	}
}
