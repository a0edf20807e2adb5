/*
 * Plays level 2 through commands and checks s2_Dig stage by stage: the truck's arrival, the arm
 * buttons lighting in turn, the three loads, the building items and the move to level 3. Load
 * holds down, right and left for 1.1 s each, taps up and then waits 6 s; one run of it puts one
 * load of dust on truck2.
 */
using Xunit;

public class DigTests : Scene {
	static readonly string[] Load = {
		"press down", "wait 1.1", "release down", "press right", "wait 1.1", "release right",
		"press left", "wait 1.1", "release left", "press up", "release up", "wait 6" };

	/// <summary>
	/// xUnit makes a new instance for each test, so each test starts from a freshly built level 2
	/// at frame 0.
	/// </summary>
	public DigTests () : base(2) { }

	void ThreeLoads () {
		Do("wait 5.2");
		for (int i = 0; i < 3; i++) Do(Load);
		Do("wait 15");
	}

	[Fact]
	public void TruckArrivesThenDownLights () {
		Do("wait 3.9");
		Assert.True(Said("sound trucksound") && Said("ads InitializeAdmobInterstitial"));
		// At 3.9 s truck2 is still short of x 6.38; 0.2 s later it has stopped there and its sound
		// is off.
		Assert.True(Find("truck2").localPosition.x < 6.38f);
		Do("wait 0.2");
		Assert.Equal(6.38f, Find("truck2").localPosition.x, 2);
		Assert.False(Playing("trucksound"));
		var turn = Find("tire1").localRotation.eulerAngles.z;
		Assert.False(On("down") || Said("particles shine"));
		Do("wait 1.2");
		Assert.Equal(turn, Find("tire1").localRotation.eulerAngles.z);
		Assert.Equal(-2.12f, Find("controller").localPosition.y, 2);
		Assert.True(On("down") && Alpha("down") == 1f && Said("particles shine") && Said("sound voice"));
	}

	[Fact]
	public void ArmsMoveOnlyWhileHeldAndOnlyFromLitButtons () {
		// Right and up are still unlit, so tk2dButton.Press sends nothing and neither arm2 nor the
		// bucket may turn.
		Do("wait 5.2", "press right", "press up", "wait 1");
		Assert.Equal(-69.71f, Find("arm2").localRotation.eulerAngles.z, 2);
		Assert.Equal(0f, Find("bucket").localRotation.eulerAngles.z);
		Do("press down", "wait 0.5", "release down", "wait 1");
		var arm = Find("arm1").localRotation.eulerAngles.z;
		// Half a second of down turns arm1 part of the way from 19.17, and after release it holds
		// that angle.
		Assert.InRange(arm, 1f, 18f);
		Assert.False(On("right"));
		Do("press down", "wait 1.1");
		Assert.Equal(0f, Find("arm1").localRotation.eulerAngles.z, 2);
		Assert.True(On("right") && !On("down"));
	}

	[Fact]
	public void OneLoadGoesIntoTheTruck () {
		Do("wait 5.2");
		Do(Load);
		// One load takes the hole from scale 0 to 0.334, and three loads take it to 1.002.
		Assert.Equal(0.334f, Find("hole").localScale.x, 3);
		Assert.Equal(0.334f, Find("hole").localScale.y, 3);
		Assert.Equal(1f, Find("dust1").localScale.x, 2);
		Assert.Same(Find("truck2"), Find("dust1").parent);
		Assert.Equal(-0.86f, Find("dust1").localPosition.x, 2);
		Assert.Equal(0f, Find("bucket").localRotation.eulerAngles.z);
		Assert.True(On("down") && !On("up"));
	}

	[Fact]
	public void ThreeLoadsSendTheTruckAwayAndShowTheItems () {
		ThreeLoads();
		Assert.Equal(1.002f, Find("hole").localScale.x, 3);
		Assert.False(On("down"));
		Assert.Equal(12.45f, Find("truck2").localPosition.x, 2);
		Assert.All(new[] { "dust1", "dust2", "dust3" }, dust => Assert.Same(Find("truck2"), Find(dust).parent));
		Assert.Equal(-14f, Find("crane").localPosition.x, 2);
		Assert.Equal(-3.1f, Find("tk2dCamera").localPosition.x, 2);
		Assert.Equal(-6.98f, Find("dialog").localPosition.x, 2);
		Assert.True(On("item1") && !On("item2") && !On("item3"));
		Assert.InRange(Find("item3").localScale.x, 0.99f, 1.01f);
	}

	[Fact]
	public void PiecesDroppedOnTheirPlacesBuildTheHouse () {
		ThreeLoads();
		// wood1 dropped at (0,-3) is about 5.7 from fence at (-4,1), beyond the 2-unit reach, so
		// it stays unparented.
		Do("press item2", "press item1", "wait 2.5", "drag wood1 0 -3", "wait 0.1");
		Assert.Null(Find("wood1").parent);
		Assert.False(On("item2"));
		// The point (-4,1.5) is 0.5 from fence, so each wood joins it.
		for (int i = 1; i <= 5; i++) Do("drag wood" + i + " -4 1.5");
		Do("wait 0.1");
		Assert.Equal(5, Find("fence").childCount);
		Assert.Equal(1.5f, Find("wood1").position.y, 2);
		var size = Find("wood1").localScale.x;
		Do("wait 0.1");
		Assert.Equal(size, Find("wood1").localScale.x);
		Assert.True(On("item2") && !On("item3"));
		Do("press item2", "wait 3.2");
		for (int i = 1; i <= 11; i++) Do("drag brick" + i + " -1 1.3");
		Do("wait 0.1");
		Assert.True(On("item3"));
		Assert.False(Said("log end"));
		Do("press item3", "wait 1.5", "drag structure -1 0", "wait 2");
		// The 11 bricks plus the structure make 12 children.
		Assert.Equal(12, Find("bricks").childCount);
		Assert.True(Said("log end") && Said("particles finalstars"));
		Assert.Equal(-2.29f, Find("next").localPosition.y, 2);
	}

	[Fact]
	public void NextLoadsTheFixScene () {
		// No frame has run yet, so no behaviour has had Start and next keeps its default enabled
		// state.
		Do("press next", "wait 0.1");
		Assert.True(Said("level 3"));
		Assert.NotNull(Find("s3_Fix"));
	}
}
