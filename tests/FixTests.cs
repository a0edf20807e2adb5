/*
 * Plays level 3 and checks s3_Fix step by step. It covers the tool carrying cement to the two
 * arrows, the tiles set at tiles, the water truck and the valve filling the pool, and the crane
 * setting three frames into their outlines, then the move to level 4. Patches and Pool are the
 * command runs that finish the first two stages.
 */
using Xunit;

public class FixTests : Scene {
	static readonly string[] Patches = {
		"wait 1.2", "drag tool -3 -1", "drag tool 9 -2", "wait 1.2", "drag tool -3 -1", "drag tool 9 -2.6", "wait 2" };
	static readonly string[] Pool = { "drag tile1 4 1", "drag tile2 4 1", "wait 5", "press valve", "wait 20" };

	public FixTests () : base(3) { }

	void Frame (int n, params string[] moves) {
		// Lights the frame with item n, lowers it, plays any side moves, then raises it and waits
		// for the click.
		Do("press item" + n, "wait 2.2", "press down", "wait 1.1", "release down");
		Do(moves);
		Do("press up", "wait 1.1", "release up", "wait 0.5");
	}

	[Fact]
	public void ToolTakesCementAndLeavesTwoPatches () {
		Do("wait 1.2", "drag tool -3 -1", "wait 0.6");
		Assert.Equal(0.8f, Find("cmt1").localScale.x, 2);
		Assert.Equal(0.8f, Find("cement").localScale.x, 2);
		Do("drag tool 9 -2", "wait 1.2");
		Assert.Same(Find("s3_Fix"), Find("cmt1").parent);
		Assert.Equal(0.94f, Find("tool").localPosition.x, 2);
		Do("drag tool -3 -1", "drag tool 9 -2.6", "wait 2");
		Assert.Same(Find("s3_Fix"), Find("cmt2").parent);
		Assert.Equal(0.4f, Find("cement").localScale.x, 2);
		Assert.Equal(0f, Alpha("arrw1"));
		Assert.Equal(-4.63f, Find("tool").localPosition.y, 2);
		var pulse = Find("tile1").localScale.x;
		Do("wait 0.1");
		Assert.NotEqual(pulse, Find("tile1").localScale.x);
	}

	[Fact]
	public void ToolAndTilesDroppedAwayChangeNothing () {
		// The first drag reaches arrw1 before any cement is taken, so nothing happens, and (5,5)
		// is near nothing.
		Do("wait 1.2", "drag tool 9 -2", "drag tool 5 5", "wait 0.6");
		Assert.Equal(0f, Find("cmt1").localScale.x);
		Assert.Equal(1.2f, Find("cement").localScale.x, 2);
		// The point (-3.5,-1) is 0.5 from cement, but the first take has already cleared rect1, so
		// cement shrinks only once, from 1.2 to 0.8.
		Do("drag tool -3 -1", "drag tool -3.5 -1", "drag tool 0 3", "wait 1");
		Assert.Same(Find("tool"), Find("cmt1").parent);
		Assert.Equal(0.8f, Find("cement").localScale.x, 2);
		// tile1 at (0,0) is about 4.1 from tiles at (4,1), beyond the 2-unit reach, so it stays
		// unparented and the truck never comes.
		Do("drag tool 9 -2", "wait 1.2", "drag tool -3 -1", "drag tool 9 -2.6", "wait 2", "drag tile1 0 0", "drag tile2 4 1", "wait 2");
		Assert.Null(Find("tile1").parent);
		Assert.False(Said("sound trucksound"));
	}

	[Fact]
	public void TilesBringTheWaterTruck () {
		Do(Patches);
		Do("drag tile1 4 1", "drag tile2 4 1", "wait 1.2");
		Assert.True(Said("sound trucksound"));
		Assert.False(On("valve"));
		Do("wait 4");
		Assert.Equal(0.36f, Find("truck").localPosition.x, 2);
		Assert.Equal(1f, Alpha("arrw3"));
		Assert.True(On("valve"));
	}

	[Fact]
	public void ValveFillsThePoolThenTheItemsCome () {
		Do(Patches);
		Do(Pool);
		// -1080 is three full turns back, kept unwrapped by the stub's Quaternion.
		Assert.Equal(-1080f, Find("valve").localRotation.eulerAngles.z, 2);
		Assert.True(Said("sound watersound") && Said("particles water") && Said("particles shine"));
		Assert.True(Alpha("waterlayer") >= 1f);
		Assert.False(Playing("watersound"));
		Do("wait 10");
		Assert.Equal(-14f, Find("truck").localPosition.x, 2);
		Assert.Equal(-4.8f, Find("tk2dCamera").localPosition.x, 2);
		Assert.True(On("item1") && !On("item2") && !On("item3"));
	}

	[Fact]
	public void FramesClickIntoTheirOutlines () {
		Do(Patches);
		Do(Pool);
		Do("wait 10", "press item1", "wait 2.2");
		Assert.True(On("right") && On("left") && On("up") && On("down"));
		Do("press right", "wait 0.5", "release right", "wait 0.5");
		var crane = Find("crane").localPosition.x;
		// Half a second of right moves the crane only slightly from -6.1, and it stays put once
		// released.
		Assert.InRange(crane, -6.09f, -5.95f);
		Do("wait 1");
		Assert.Equal(crane, Find("crane").localPosition.x);
		Do("press down", "wait 1.1", "release down", "press left", "wait 1.5", "release left");
		Assert.Same(Find("hook"), Find("frame1").parent);
		Assert.False(Said("sound click"));
		Do("press up", "wait 1.1", "release up");
		Assert.True(Said("sound click") && Said("particles shine1"));
		Assert.Equal(1f, Alpha("frame1a"));
		Assert.Equal(-6.1f, Find("crane").localPosition.x, 2);
		Assert.True(On("item2"));
		// Frames 2 and 3 go in with no left or right move between down and up.
		Frame(2);
		Frame(3);
		Assert.False(On("right"));
		Do("wait 8");
		Assert.Equal(-14.36f, Find("crane").localPosition.x, 2);
		Assert.Equal(-2.4f, Find("next").localPosition.y, 2);
		Assert.True(Said("particles finalstars") && Said("ads ShowUnityAd"));
	}

	[Fact]
	public void NextLoadsTheClosingScene () {
		// No frame has run yet, so next still has its default enabled state.
		Do("press next", "wait 0.1");
		Assert.True(Said("level 4"));
		Assert.NotNull(Find("s4_Final"));
	}
}
