/*
 * Checks the gun selection panel reached through Game.ToShop. The tests cover which of the five
 * guns is shown, which button texture it offers, how buying and equipping change the store, and
 * how arrows and swipes move between guns.
 */
using UnityEngine;
using Xunit;

public class ShopTests : Game {
	/// <summary>
	/// A gun counts as shown only when its model is active and its name text is enabled.
	/// </summary>
	static bool Shows(int gun) { return Active("gunModel" + gun) && GameObject.Find("gunName" + gun).guiText.enabled; }

	[Fact]
	public void EachWayOfChoosingAGunShowsItWithItsButton() {
		// Gun 1 starts owned and gun 5 is saved, so both offer Enquip_BT, while the unowned guns
		// offer Buy_BT.
		PlayerPrefs.SetString(gameEnum.GunNumber5, "true");
		ToShop();
		Assert.True(Shows(1));
		Assert.Equal("Enquip_BT", Texture("Buybtn"));
		Play.Tap(1200, 360);
		Assert.True(Shows(2));
		Assert.Equal("Buy_BT", Texture("Buybtn"));
		Play.Tap(1150, 200);
		Assert.True(Shows(5));
		Assert.Equal("Enquip_BT", Texture("Buybtn"));
		Play.Drag(500, 500, 800, 500);
		Assert.True(Shows(4));
		Assert.Equal("Buy_BT", Texture("Buybtn"));
		Play.Tap(60, 360);
		Assert.True(Shows(3));
	}

	[Fact]
	public void BuyingTakesThePriceOrShowsTheNotice() {
		PlayerPrefs.SetInt(gameEnum.totmoney, 2000);
		ToShop();
		Assert.True(Drawn("$ 2000"));
		Play.Tap(1200, 360);
		// Buying gun 2 takes 2000 down to 500, a price of 1500. Gun 3 then costs more than what is
		// left, so the notice shows and nothing is spent.
		Play.Tap(600, 80);
		Assert.True(SelectGun.UnlockGuns[1]);
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.GunNumber2));
		Assert.Equal(500, PlayerPrefs.GetInt(gameEnum.totmoney));
		Assert.Equal("Enquip_BT", Texture("Buybtn"));
		Play.Tap(1200, 360);
		Play.Tap(600, 80);
		Assert.True(Active("notmoney"));
		Assert.False(SelectGun.UnlockGuns[2]);
		Assert.Equal(500, PlayerPrefs.GetInt(gameEnum.totmoney));
	}

	[Fact]
	public void EquipArmsTheShownOwnedGunAndLoadsTheLevel() {
		PlayerPrefs.SetString(gameEnum.GunNumber3, "true");
		PlayerPrefs.SetInt(gameEnum.totmoney, 20000);
		SelectLevel.LevelNum = 5;
		ToShop();
		Play.Tap(600, 200);
		Play.Tap(600, 80);
		// Equipping spends nothing, and the level loads on the next frame.
		Assert.Equal(2, SelectGun.Guncount);
		Assert.Equal(20000, PlayerPrefs.GetInt(gameEnum.totmoney));
		Play.Frames(1);
		Assert.Equal("LEVEL5", Application.loadedLevelName);
	}

	[Fact]
	public void BackReturnsToTheLevelView() {
		ToShop();
		Play.Tap(100, 680);
		Assert.False(Active("gunSelUI"));
		Assert.Equal("levelSelection", camAnimScript.currentScene);
	}

	[Fact]
	public void ArrowsStopAtTheEndsAndSwipesWrap() {
		ToShop();
		// Arrows stop at guns 1 and 5. A right swipe from gun 1 wraps to gun 5, and a left swipe
		// from gun 5 wraps back to gun 1.
		Play.Tap(60, 360);
		Assert.True(Shows(1));
		Play.Drag(500, 500, 800, 500);
		Assert.True(Shows(5));
		Assert.Equal("Buy_BT", Texture("Buybtn"));
		Play.Tap(1200, 360);
		Assert.True(Shows(5));
		Play.Drag(800, 500, 500, 500);
		Assert.True(Shows(1));
		Assert.Equal("Enquip_BT", Texture("Buybtn"));
	}
}
