/*
 * Exercises the small scripts one at a time on objects built in code instead of loaded from a
 * scene. Each test advances frames or seconds, then checks positions, static flags, the log or the
 * store. Solid puts a collider, with an optional Rigidbody, on the z axis so contact and raycast
 * tests can place objects at set distances.
 */
using UnityEngine;
using Xunit;

// The smaller scripts, each on objects made as a scene would make them.
public class ScriptTests : Game {
	static GameObject Solid(string name, float z, bool body = false) {
		var o = new GameObject(name);
		o.AddComponent<Collider>();
		if (body) o.AddComponent<Rigidbody>();
		o.transform.position = new Vector3(0, 0, z);
		return o;
	}

	[Fact]
	public void CamactionFollowsTheEnemyThenTurnsToTheDyingView() {
		new GameObject("Enemy") { tag = "Enemy" }.transform.position = new Vector3(0, 0, 10);
		var view = new GameObject("view");
		view.AddComponent<camaction>();
		Play.Frames(600);
		Assert.Equal(2, view.transform.position.y, 1);
		Assert.Equal(0.2f, Time.timeScale);
		Hit_Body.zombieCount = 3;
		new GameObject("DieCam").transform.position = new Vector3(5, 5, 5);
		new GameObject("NewDino_dead(Clone)");
		Play.Frames(900);
		Assert.Equal(5, view.transform.position.x, 0);
	}

	[Fact]
	public void EscapeLatchesNearTheCapsule() {
		new GameObject("Capsule").transform.position = new Vector3(0, 0, 30);
		var runner = new GameObject("runner");
		runner.AddComponent<escape>();
		Play.Frames(2);
		Assert.False(escape.escapenow);
		// The capsule is 30 away at first and 20 away after this move. Only the nearer distance
		// sets escapenow, and moving far off afterwards does not clear it.
		runner.transform.position = new Vector3(0, 0, 10);
		Play.Frames(1);
		Assert.True(escape.escapenow);
		runner.transform.position = new Vector3(0, 0, -100);
		Play.Frames(1);
		Assert.True(escape.escapenow);
	}

	[Fact]
	public void UpgradeBuySpawnsACoinEffectForHalfASecond() {
		Load("Upgrade");
		Play.Wait(2.5f);
		Play.Tap(600, 80);
		Assert.True(Active("coineffect(Clone)"));
		Play.Wait(0.6f);
		Assert.False(Active("coineffect(Clone)"));
	}

	[Fact]
	public void GearSwipesRightToParkAndUpToLeaveTheGear() {
		// A camera 10 back from a 10 by 10 lever puts the screen centre on the lever's collider,
		// so drags from 600,360 begin on it. A right drag parks the lever and moves the gear to
		// half the gearset width. A left drag followed by an upward drag leaves park and clears
		// swipegear.
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
		GameObject lever = Solid("lever", 0);
		lever.GetComponent<Collider>().size = new Vector3(10, 10, 1);
		swipe1 gear = lever.AddComponent<swipe1>();
		gear.gear = new GameObject("gear").AddComponent<GUITexture>();
		gear.gearset = new GameObject("gearset").AddComponent<GUITexture>();
		Play.Drag(600, 360, 700, 360);
		Play.Frames(1);
		Assert.True(swipe1.park);
		Assert.Equal(gear.gearset.pixelInset.width / 2, gear.gear.pixelInset.x);
		Play.Drag(700, 360, 600, 360);
		Play.Drag(600, 300, 600, 400);
		Play.Frames(1);
		Assert.False(swipe1.park);
		Assert.False(swipe1.swipegear);
	}

	[Fact]
	public void WheelHangsAtFullTravelOrSitsOnTheGround() {
		var axle = new GameObject("axle");
		// With the axle at height 2 and nothing beneath it, the wheel hangs at 1.9; ground at
		// height 1 lifts it to 2.
		axle.transform.position = new Vector3(0, 2, 0);
		WheelCollider suspension = axle.AddComponent<WheelCollider>();
		var wheel = new GameObject("wheel");
		wheel.AddComponent<wheelalign>().corresponding = suspension;
		Play.Frames(2);
		Assert.Equal(1.9f, wheel.transform.position.y, 2);
		GameObject ground = Solid("ground", 0);
		ground.transform.position = new Vector3(0, 1, 0);
		Play.Frames(1);
		Assert.Equal(2, wheel.transform.position.y, 2);
	}

	[Fact]
	public void TriggerFiresOnceForTheColliderAndItsSceneStartsAgainUnfired() {
		// The collider starts 3 behind the trigger at 6 per second, so it arrives in about half a
		// second, well inside the one-second wait. Reloading the scene must clear startnow5 again.
		Engine.AddScene("road", () => {
			var trigger = new GameObject("trigger5");
			trigger.AddComponent<Collider>().isTrigger = true;
			trigger.AddComponent<moveCarNow>();
			Solid("COLLIDER", -3, true).GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 6);
		});
		Load("road");
		Play.Wait(1);
		Assert.True(moveCarNow.startnow5);
		Assert.False(Active("trigger5"));
		Load("road");
		Assert.False(moveCarNow.startnow5);
	}

	[Fact]
	public void LifeSpanEndsAfterTwoSeconds() {
		// Assert.True on the object uses UnityEngine.Object's bool conversion, which turns false
		// once the object is destroyed. After 1.9 seconds it is kept; after 2.1 seconds it is
		// gone.
		var spark = new GameObject("spark");
		spark.AddComponent<lifeSpan>();
		Play.Wait(1.9f);
		Assert.True(spark);
		Play.Wait(0.2f);
		Assert.False(spark);
	}

	[Fact]
	public void TestTimerCountsSeconds() {
		new GameObject("timer").AddComponent<TestTimer>();
		// A value of 63 after three seconds means time1 counts on from 60; the next test shows
		// that after ResetTimer it counts from 0.
		Play.Wait(3.05f);
		Assert.Equal(63, TestTimer.time1);
	}

	[Fact]
	public void TestTimerResetCountsFromZeroOnce() {
		new GameObject("timer").AddComponent<TestTimer>();
		Play.Wait(0.5f);
		TestTimer.instance.ResetTimer();
		Play.Wait(2.05f);
		Assert.Equal(2, TestTimer.time1);
	}

	[Fact]
	public void FireShootsAProjectileBackAndSeesWhatIsAhead() {
		// The shell is registered as a prefab so that Fire1 can clone it. The clone reaches about
		// z -8 in a second and is gone after 2.1 seconds. A wall placed at z 10 is then reported
		// ahead.
		Rigidbody shell = Engine.Prefab(new GameObject("shell")).AddComponent<Rigidbody>();
		new GameObject("gun").AddComponent<testScript>().projectile = shell;
		Play.Key("Fire1");
		GameObject clone = GameObject.Find("shell(Clone)");
		Play.Wait(1);
		Assert.Equal(-8, clone.transform.position.z, 0);
		Assert.False(Logged("There is something in front"));
		Play.Wait(1.1f);
		Assert.False(clone);
		Solid("wall", 10);
		Play.Frames(1);
		Assert.True(Logged("There is something in front of the object!"));
	}

	[Fact]
	public void BstatusCountsOnlyBullets() {
		Solid("target", 0).AddComponent<bstatus>();
		// The rock overlaps the target with a body but carries no tag, so no exact "hit" entry is
		// logged; only the Bullet-tagged body adds one.
		Solid("rock", 0.5f, true);
		Play.Frames(1);
		Assert.DoesNotContain("hit", log);
		Solid("bullet", -0.5f, true).tag = "Bullet";
		Play.Frames(1);
		Assert.Contains("hit", log);
	}

	[Fact]
	public void DinoAttackHidesUntilCalled() {
		// Blood1 is made first so DinoAttack can find it. The script hides its own object in the
		// first frame, and DinoAttack.mee.activeanim shows it again.
		new GameObject("Blood1").AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 10, 10);
		var attack = new GameObject("attack");
		attack.AddComponent<DinoAttack>();
		Play.Frames(1);
		Assert.False(attack.activeSelf);
		DinoAttack.mee.activeanim();
		Assert.True(attack.activeSelf);
	}

	[Fact]
	public void ActiverunWakesTheAiOnSpace() {
		var dino = new GameObject("dino");
		dino.AddComponent<FreeAI>();
		dino.AddComponent<DistanceActive>();
		dino.AddComponent<AICount>();
		dino.AddComponent<activerun>();
		Play.Frames(1);
		// All three AI components are off after the first frame, and all three come back on the
		// Space key.
		Assert.False(dino.GetComponent<FreeAI>().enabled || dino.GetComponent<DistanceActive>().enabled || dino.GetComponent<AICount>().enabled);
		Play.Key("Space");
		Assert.True(dino.GetComponent<FreeAI>().enabled && dino.GetComponent<DistanceActive>().enabled && dino.GetComponent<AICount>().enabled);
	}

	[Fact]
	public void DeleteallWipesTheSavedValues() {
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 4);
		new GameObject("wipe").AddComponent<deleteall>();
		Play.Frames(1);
		Assert.Equal(0, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void GuiControlReducesToPageOverHeight() {
		// Arguments 200, 100, 1000 and 500 must give a zval of 10, checked to three decimal
		// places.
		guiControl.buttoncalculations(200, 100, 1000, 500);
		Assert.Equal(10, guiControl.zval, 3);
	}

	[Fact]
	public void FindAndFitScalesTheInsetToTheScreenWidth() {
		// A 1920-wide screen is 1.5 times 1280, so the 128 by 64 inset becomes 192 by 96 and its
		// 5,5 offset is reset to 0,0.
		Screen.width = 1920;
		new GameObject("button").AddComponent<GUITexture>().pixelInset = new Rect(5, 5, 128, 64);
		Assert.Equal("0,0 192x96", GUIUtils.FindAndFit("button").pixelInset.ToString());
	}
}
