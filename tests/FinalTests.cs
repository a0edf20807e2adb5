/*
 * Plays level 4 and checks that its buttons grow in one after another and then wobble. It also
 * checks that home, replay and rate reach LoadLevel 0, LoadLevel 1 and RateUs.
 */
using Xunit;

public class FinalTests : Scene {
	public FinalTests () : base(4) { }

	[Fact]
	public void ButtonsGrowInOneAfterAnotherAndWobble () {
		Do("wait 3.2");
		Assert.Equal(4.8f, Find("tk2dCamera").localPosition.x, 2);
		Assert.True(Find("home").localScale.x > Find("replay").localScale.x);
		Assert.Equal(0f, Find("rate").localScale.x);
		Assert.False(Said("particles finalstars"));
		Do("wait 2.8");
		Assert.True(Said("particles finalstars") && Said("sound finalstars") && Said("ads ShowChartboost"));
		foreach (var name in new[] { "home", "replay", "rate" }) Assert.InRange(Find(name).localScale.x, 0.9f, 1.1f);
		var wobble = Find("home").localScale.x;
		Do("wait 0.3");
		Assert.NotEqual(wobble, Find("home").localScale.x);
	}

	[Fact]
	public void HomeReplayAndRate () {
		Do("wait 6", "press rate", "release rate");
		Assert.True(Said("ads RateUs"));
		Do("press home");
		Assert.True(Said("level 0"));
		Do("press replay");
		Assert.True(Said("level 1"));
		Do("wait 0.1");
		// Scenes.Load ignores level 1, so the scene stays as it was.
		Assert.NotNull(Find("s4_Final"));
	}
}
