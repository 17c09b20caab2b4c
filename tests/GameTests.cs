// One short test for each part of the game (menus, plane select, set-up, flight, combat, victory), played
// through the example's scenes as the players tap.
// The stand-in is one static game: the tests stay in this one class, which xunit runs one test at a time.
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests {
	// speed, health, maxhealth, turn rate and bullet type of plane types 1-4
	static readonly float[][] Stats = { null, new[] { 3f, 100, 100, 2, 1 }, new[] { 2f, 100, 100, 4, 2 }, new[] { 2f, 140, 140, 3, 3 }, new[] { 3.5f, 60, 60, 2, 4 } };

	static void Play(params string[] lines) {
		foreach (var line in lines) Example.Play(line);
	}

	/// <summary>
	/// The object must be in the scene, or this throws.
	/// </summary>
	static T Script<T>(string name) => GameObject.Find(name).GetComponent<T>();

	static float Z(string name) => GameObject.Find(name).transform.position.z;

	// From the title to the battle's first frame, the players having chosen plane types one and two.
	static void Battle(int one, int two) {
		Example.Start();
		Play("tap start");
		for (int i = 1; i < one; i++) Play("tap next1");
		// Player two's choice starts at 2 and steps 2, 3, 4, 1, so two = 1 takes three taps of
		// next2.
		for (int i = 2; i != two; i = i % 4 + 1) Play("tap next2");
		Play("tap ready1", "tap ready2", "wait 1");
	}

	[Fact]
	public void TitleMenuOpensCreditsAndSelectAndBackLeadsHome() {
		Example.Start();
		Play("tap credits", "wait 1");
		Assert.Equal("credits", Engine.sceneName);
		Assert.Null(GameObject.Find("temp"));
		Play("tap back");
		Assert.Equal("title", Engine.sceneName);
		Play("tap start");
		Assert.Equal("char", Engine.sceneName);
		Play("tap back");
		Assert.Equal("title", Engine.sceneName);
	}

	[Fact]
	public void PlaneSelectCarriesBothChoicesIntoTheBattle() {
		Example.Start();
		Play("tap start", "tap next1", "tap next1", "tap next2", "tap next2", "tap next2", "tap ready1");
		// Two taps move player one from 1 to 3, and three move player two from 2 to 1. The chosen
		// slot sits at z 0 and the others at 1.
		Assert.Equal(new[] { 1f, 1f, 0f, 1f }, new[] { Z("PlayerOneSlot1"), Z("PlayerOneSlot2"), Z("PlayerOneSlot3"), Z("PlayerOneSlot4") });
		Assert.Equal(new[] { 0f, 1f, 1f, 1f }, new[] { Z("PlayerTwoSlot1"), Z("PlayerTwoSlot2"), Z("PlayerTwoSlot3"), Z("PlayerTwoSlot4") });
		// With only player one ready, player one's mark is at z -1 and player two's at 3.
		Assert.Equal((-1f, 3f), (Z("PlayerOneReadyMark"), Z("PlayerTwoReadyMark")));
		Assert.Equal("char", Engine.sceneName);
		Play("tap ready2", "wait 1");
		Assert.Equal("Scene1", Engine.sceneName);
		var selection = Script<GameManager>("GameManager").Selection;
		Assert.Equal((3, 1), (selection.tempindex1, selection.tempindex2));
		Assert.Null(GameObject.Find("temp"));
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void BattleSetUpFollowsEachPlayersPlaneType(int type) {
		// type % 4 + 1 pairs 4 with 1, so each type is tried in both seats.
		int other = type % 4 + 1;
		Battle(type, other);
		var one = Script<plane>("plane1");
		var two = Script<plane2>("plane2");
		Assert.Equal(Stats[type], new[] { one.speed, one.health, one.maxhealth, one.rotationz, one.bullettype });
		Assert.Equal(Stats[other], new[] { two.speed2, two.health2, two.maxhealth2, two.rotationz2, two.bullettype });
		for (int i = 1; i <= 4; i++) {
			Assert.Equal(i == type, GameObject.Find("plane1_p" + i) != null && GameObject.Find("PlaneOneIcon" + i) != null);
			Assert.Equal(i == other, GameObject.Find("plane2_p" + i) != null && GameObject.Find("PlaneTwoIcon" + i) != null);
		}
	}

	[Fact]
	public void PlanesWaitForTheCountdownThenFlyTurnAndWrap() {
		Battle(1, 2);
		var one = GameObject.Find("plane1").transform;
		var two = GameObject.Find("plane2").transform;
		// The planes hold still for 298 frames, then take one step: 3/60 up for type 1 and 2/60
		// down for type 2.
		Play("wait 298");
		Assert.Equal((-2f, 2f), (one.position.y, two.position.y));
		Play("wait 1");
		Assert.Equal(-2f + 3f / 60, one.position.y, 4);
		Assert.Equal(2f - 2f / 60, two.position.y, 4);
		// Holding right1 for ten frames at turn rate 2 gives -20 degrees, and one pressed frame of
		// left2 at rate 4 gives 184; the release frames add no turn.
		Play("press right1", "wait 9", "release right1", "press left2", "release left2");
		Assert.Equal(-20f, one.rotation.angle);
		Assert.Equal(184f, two.rotation.angle);
		float x = one.position.x;
		Play("wait 1");
		// With up = (-sin a, cos a) and a = -20, x grows by sin 20° times 3/60 each frame.
		Assert.Equal(3f / 60 * MathF.Sin(20 * MathF.PI / 180), one.position.x - x, 4);
		one.position = new Vector3(3.05f, 0);
		two.position = new Vector3(0, -3.75f);
		Play("wait 1");
		Assert.True(one.position.x < -2.9f && two.position.y > 3.6f);
	}

	[Fact]
	public void BulletsOfTheOtherPlayerHitAndOwnBulletsDoNot() {
		Battle(1, 3);
		var one = Script<plane>("plane1");
		Play("wait 318");
		var shot = GameObject.Find("p1bullet1(Clone)");
		Assert.Equal("bullet1", shot.tag);
		// Plane one faces up, so its shot moves at bulletspeed 8 along y.
		Assert.Equal(8f, shot.GetComponent<Rigidbody2D>().velocity.y, 4);
		Assert.NotNull(GameObject.Find("p2bullet3(Clone)"));
		Assert.Equal((100f, 140f), (one.health, Script<plane2>("plane2").health2));
		// This waits up to 100 frames for player two's bullet to reach plane one.
		for (int i = 0; i < 100 && one.health == 100; i++) Play("wait 1");
		// One hit takes damage 10 from 100, destroys the bullet and sets the flash to 1.
		Assert.Equal(90f, one.health);
		Assert.Null(GameObject.Find("p2bullet3(Clone)"));
		Assert.Equal(1f, one.flash.Alpha);
		Play("wait 1");
		// A frame later the bar shows 90/100, and the flash has faded by 0.05.
		Assert.Equal(0.9f, Script<Image>("healthbar1").fillAmount, 4);
		Assert.Equal(0.95f, Script<Image>("flash1").color.a, 4);
		Play("wait 8");
		// The explosion clone is still there nine frames after the hit and gone on the tenth.
		Assert.NotNull(GameObject.Find("explosion(Clone)"));
		Play("wait 1");
		Assert.Null(GameObject.Find("explosion(Clone)"));
	}

	[Fact]
	public void ABattleLeftToRunEndsInTheWinnersColourThenTheTitle() {
		// Type 4 has 60 health against type 3's 140, so player two wins and the banners are green.
		Battle(4, 3);
		var manager = Script<GameManager>("GameManager");
		for (int i = 0; i < 3000 && manager.win == 0; i++) Play("wait 1");
		Assert.Equal(2, manager.win);
		foreach (var banner in new[] { "greenwin1(Clone)", "greenwin2(Clone)", "greenwin3(Clone)" }) Assert.NotNull(GameObject.Find(banner));
		Assert.Null(GameObject.Find("redwin1(Clone)"));
		Assert.NotEqual(Vector3.forward * -12, manager.camera.transform.position);
		var plane = GameObject.Find("plane1").transform.position;
		Play("wait 10");
		// Plane one no longer moves once the battle is won.
		Assert.Equal(plane, GameObject.Find("plane1").transform.position);
		var overlay = Script<Image>("overlay").color;
		Assert.Equal((0f, 1f, 0f), (overlay.r, overlay.g, overlay.b));
		Assert.True(overlay.a > 0.5f);
		// After 210 more frames the game is back at the title.
		Play("wait 210");
		Assert.Equal("title", Engine.sceneName);
	}
}
